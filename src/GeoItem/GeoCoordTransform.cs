/*
 * Solves the forward and inverse plane geodetic problems between two points. Point 1 is filled
 * only by LoadData from the database. In forward mode, point 2 is computed from the bearing and
 * distance typed into the two spin editors. In inverse mode, point 2 is picked through a selection
 * dialog, and the bearing and distance are computed from the two points. The radio group switches
 * mode through SetControls1/SetControls2, which flip whether the spin editors are inputs or
 * read-only outputs and clear point 2. btnCalc_Click then reads the coordinate fields' text and
 * writes results either to point 2 or to the spin editors.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DRARARO_Utils;
using DevExpress.XtraEditors.Controls;
using System.Globalization;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Класс формы Прямой и обратной геодезической задачи
    /// </summary>
    public class GeoCoordTransform : XtraForm
    {
        /// <summary>
        /// Point A coordinate and name fields are read-only in the designer, so only LoadData fills
        /// them; point B fields are filled only by the calculation or the selection dialog.
        /// </summary>
        private IContainer components;
        private RadioGroup rgTask;
        private SimpleButton btnCalc;
        private SimpleButton btnClose;
        private GroupControl gcGeo1;
        private TextEdit txtCoordYA;
        private TextEdit txtCoordXA;
        private LabelControl lblCoordYA;
        private LabelControl lblCoordXA;
        private GroupControl gcGeo2;
        private TextEdit txtCoordYB;
        private TextEdit txtCoordXB;
        private LabelControl lblCoordYB;
        private LabelControl lblCoordXB;
        private LabelControl lblDistance;
        private LabelControl lblAngle;
        /// <summary>
        /// seDistance and seAngle are user inputs in forward mode and read-only results in inverse
        /// mode.
        /// </summary>
        private SpinEdit seDistance;
        private SpinEdit seAngle;
        private SimpleButton btnSecondGeoSelect;
        private TextEdit txtNameA;
        private TextEdit txtNumA;
        private LabelControl lblNameA;
        private LabelControl lblNumA;
        private TextEdit txtNameB;
        private TextEdit txtNumB;
        private LabelControl lblNameB;
        private LabelControl lblNumB;

        public GeoCoordTransform()
        {
            InitializeComponent();
            // Starts in the forward-problem state: selection button disabled, point 2 blank, angle
            // and distance editable at zero.
            SetControls1();
        }

        /// <summary>
        /// Current culture's decimal separator, used by the CustomDisplayText handlers so the zero
        /// text matches the culture, e.g. "0,000" where the separator is a comma.
        /// </summary>
        string dot = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// Загрузка данных первого пункта
        /// </summary>
        public void LoadData(int id)
        {
            // Only the first returned row is used; with no rows, the point 1 fields keep their
            // previous contents.
            DataTable dt = geoPointsDBHelper.GetCoords(id.ToString());

            if (dt.Rows.Count > 0)
            {
                // COORD_2 feeds X and COORD_1 feeds Y; a null column clears the field, so
                // btnCalc_Click will later warn that the coordinate is not set.
                if (dt.Rows[0]["COORD_2"] == DBNull.Value)
                {
                    txtCoordXA.EditValue = DBNull.Value;
                }
                else
                {
                    txtCoordXA.EditValue = Convert.ToDouble(dt.Rows[0]["COORD_2"]);
                }

                if (dt.Rows[0]["COORD_1"] == DBNull.Value)
                {
                    txtCoordYA.EditValue = DBNull.Value;
                }
                else
                {
                    txtCoordYA.EditValue = Convert.ToDouble(dt.Rows[0]["COORD_1"]);
                }

                txtNumA.Text = dt.Rows[0]["GNM_NUM"].ToString();
                txtNameA.Text = dt.Rows[0]["GNM_NAME"].ToString();
            }
        }

        /// <summary>
        /// Формат полей отображения координат
        /// </summary>
        private void SetTextEditFormat()
        {
            // "#.000" drops the leading zero, so 0 shows as ".000" and 0.5 as ".500".
            this.txtCoordXA.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXA.Properties.DisplayFormat.FormatString = "#.000";
            this.txtCoordXB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXB.Properties.DisplayFormat.FormatString = "#.000";
            this.txtCoordYA.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYA.Properties.DisplayFormat.FormatString = "#.000";
            this.txtCoordYB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYB.Properties.DisplayFormat.FormatString = "#.000";

            this.txtCoordXA.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXA.Properties.EditFormat.FormatString = "#.000";
            this.txtCoordXB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXB.Properties.EditFormat.FormatString = "#.000";
            this.txtCoordYA.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYA.Properties.EditFormat.FormatString = "#.000";
            this.txtCoordYB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYB.Properties.EditFormat.FormatString = "#.000";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetControls1()
        {
            // Forward mode: point 2 is an output, so the selection button is off and any previous
            // point 2 is cleared.
            btnSecondGeoSelect.Enabled = false;
            txtCoordXB.Text = string.Empty;
            txtCoordYB.Text = string.Empty;
            txtNumB.Text = string.Empty;
            txtNameB.Text = string.Empty;

            seAngle.Properties.ReadOnly = false;
            seDistance.Properties.ReadOnly = false;
            seAngle.Value = 0;
            seDistance.Value = 0;
        }

        private void SetControls2()
        {
            // Inverse mode: angle and distance become outputs, so they are read-only and their
            // text is blanked instead of showing a stale or zero result.
            btnSecondGeoSelect.Enabled = true;
            seAngle.Properties.ReadOnly = true;
            seDistance.Properties.ReadOnly = true;
            seAngle.Value = 0;
            seDistance.Value = 0;
            seAngle.Text = null;
            seDistance.Text = null;
            txtCoordXB.Text = string.Empty;
            txtCoordYB.Text = string.Empty;
            txtNumB.Text = string.Empty;
            txtNameB.Text = string.Empty;
        }

        private void rgTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the forward problem, any other index the inverse one.
            if (rgTask.SelectedIndex == 0)
            {
                SetControls1();
            }
            else
            {
                SetControls2();
            }
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            double x1;

            // Parsing uses the current culture, matching the culture-formatted field text; an
            // empty field fails to parse and aborts with a warning.
            if (double.TryParse(this.txtCoordXA.Text, out x1) == false)
            {
                ShowMessage.ShowWarning("Координата X первого ГеоПункта не задана!");
                return;
            }
            double y1;
            if (double.TryParse(this.txtCoordYA.Text, out y1) == false)
            {
                ShowMessage.ShowWarning("Координата Y первого ГеоПункта не задана!");
                return;
            }
            if (rgTask.SelectedIndex == 0)
            {
                double a;
                double s;
                // Bearing is converted from degrees to radians and measured from the X axis toward
                // Y, so X uses cos and Y uses sin. Example: x1=100, y1=200, 90°, s=10 gives
                // XB=100, YB=210, rounded to 3 places.
                a = Convert.ToDouble(seAngle.Value) * Math.PI / 180; ;
                s = Convert.ToDouble(seDistance.Value);
                txtCoordXB.EditValue = Math.Round((x1 + s * Math.Cos(a)), 3);
                txtCoordYB.EditValue = Math.Round((y1 + s * Math.Sin(a)), 3);
            }
            else
            {
                double x2;
                if (double.TryParse(this.txtCoordXB.Text, out x2) == false)
                {
                    ShowMessage.ShowWarning("Координата X второго ГеоПункта не задана!");
                    return;
                }
                double y2;
                if (double.TryParse(this.txtCoordYB.Text, out y2) == false)
                {
                    ShowMessage.ShowWarning("Координата Y второго ГеоПункта не задана!");
                    return;
                }

                // Euclidean distance rounded to 3 places, e.g. (0,0) to (3,4) gives 5.000.
                seDistance.Value = Convert.ToDecimal(Math.Round(Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)), 3));

                // Atan2 of the absolute differences gives the acute angle to the X axis in 0..90°,
                // rounded to 7 places; the branches below map it into the correct quadrant for a
                // 0..360 bearing.
                decimal ang = Convert.ToDecimal(Math.Round(((Math.Atan2(Math.Abs(y2 - y1), Math.Abs(x2 - x1)) * 180) / Math.PI), 7));

                // Example: dx=-10, dy=10 gives base 45, so 180-45=135; dx=-10, dy=-10 gives 225;
                // dx=10, dy=-10 gives 315; dx and dy both non-negative keep 45. Coincident points
                // give atan2(0,0)=0.
                if (x2 - x1 < 0 && y2 - y1 >= 0)
                {
                    ang = 180 - ang;
                }
                else if (x2 - x1 < 0 && y2 - y1 < 0)
                {
                    ang = 180 + ang;
                }
                else if (x2 - x1 >= 0 && y2 - y1 < 0)
                {
                    ang = 360 - ang;
                }

                seAngle.Value = ang;
            }
        }

        private void btnSecondGeoSelect_Click(object sender, EventArgs e)
        {
            GeoItemSelect formSelect = new GeoItemSelect(string.Empty, false);

            DialogResult result = formSelect.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Only the first selected id is used; an empty selection leaves point 2 unchanged.
                if (formSelect.ListId.Count > 0)
                {
                    int id = formSelect.ListId[0];

                    DataTable dt = geoPointsDBHelper.GetCoords(id.ToString());

                    if (dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0]["COORD_2"] != DBNull.Value)
                        {
                            txtCoordXB.EditValue = Convert.ToDouble(dt.Rows[0]["COORD_2"]);
                        }
                        else
                        {
                            txtCoordXB.EditValue = DBNull.Value;
                        }

                        if (dt.Rows[0]["COORD_1"] != DBNull.Value)
                        {
                            txtCoordYB.EditValue = Convert.ToDouble(dt.Rows[0]["COORD_1"]);
                        }
                        else
                        {
                            txtCoordYB.EditValue = DBNull.Value;
                        }

                        txtNumB.Text = dt.Rows[0]["GNM_NUM"].ToString();
                        txtNameB.Text = dt.Rows[0]["GNM_NAME"].ToString();
                    }
                }

                // Any earlier angle and distance no longer match point 2, so they are blanked;
                // this runs on every OK, even when nothing was selected.
                seAngle.Value = 0;
                seDistance.Value = 0;
                seAngle.Text = null;
                seDistance.Text = null;
            }
        }

        private void seAngle_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // In editable mode, zero is shown as "0" plus separator plus "000", because the
            // "#.0000000" format would otherwise render zero without a leading digit; in read-only
            // mode the normal formatting applies.
            if (Convert.ToDecimal(e.Value) == 0 && seAngle.ReadOnly == false)
            {
                e.DisplayText = "0" + dot + "000";
            }
        }

        private void seDistance_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Tests seAngle's read-only flag, which SetControls1/SetControls2 always toggle
            // together with seDistance's, so it reflects the same mode.
            if (Convert.ToDecimal(e.Value) == 0 && seAngle.ReadOnly == false)
            {
                e.DisplayText = "0" + dot + "000";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rgTask = new DevExpress.XtraEditors.RadioGroup();
            this.btnCalc = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gcGeo1 = new DevExpress.XtraEditors.GroupControl();
            this.txtNameA = new DevExpress.XtraEditors.TextEdit();
            this.txtNumA = new DevExpress.XtraEditors.TextEdit();
            this.lblNameA = new DevExpress.XtraEditors.LabelControl();
            this.lblNumA = new DevExpress.XtraEditors.LabelControl();
            this.txtCoordYA = new DevExpress.XtraEditors.TextEdit();
            this.txtCoordXA = new DevExpress.XtraEditors.TextEdit();
            this.lblCoordYA = new DevExpress.XtraEditors.LabelControl();
            this.lblCoordXA = new DevExpress.XtraEditors.LabelControl();
            this.gcGeo2 = new DevExpress.XtraEditors.GroupControl();
            this.txtNameB = new DevExpress.XtraEditors.TextEdit();
            this.txtNumB = new DevExpress.XtraEditors.TextEdit();
            this.lblNameB = new DevExpress.XtraEditors.LabelControl();
            this.lblNumB = new DevExpress.XtraEditors.LabelControl();
            this.txtCoordYB = new DevExpress.XtraEditors.TextEdit();
            this.txtCoordXB = new DevExpress.XtraEditors.TextEdit();
            this.lblCoordYB = new DevExpress.XtraEditors.LabelControl();
            this.lblCoordXB = new DevExpress.XtraEditors.LabelControl();
            this.lblDistance = new DevExpress.XtraEditors.LabelControl();
            this.lblAngle = new DevExpress.XtraEditors.LabelControl();
            this.seDistance = new DevExpress.XtraEditors.SpinEdit();
            this.seAngle = new DevExpress.XtraEditors.SpinEdit();
            this.btnSecondGeoSelect = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeo1)).BeginInit();
            this.gcGeo1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordYA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordXA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeo2)).BeginInit();
            this.gcGeo2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordYB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordXB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAngle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rgTask
            // 
            this.rgTask.Location = new System.Drawing.Point(12, 12);
            this.rgTask.Name = "rgTask";
            this.rgTask.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Прямая задача"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Обратная задача")});
            this.rgTask.Size = new System.Drawing.Size(202, 75);
            this.rgTask.TabIndex = 0;
            this.rgTask.SelectedIndexChanged += new System.EventHandler(this.rgTask_SelectedIndexChanged);
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(398, 274);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(75, 23);
            this.btnCalc.TabIndex = 1;
            this.btnCalc.Text = "Рассчитать";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(479, 274);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gcGeo1
            // 
            this.gcGeo1.Controls.Add(this.txtNameA);
            this.gcGeo1.Controls.Add(this.txtNumA);
            this.gcGeo1.Controls.Add(this.lblNameA);
            this.gcGeo1.Controls.Add(this.lblNumA);
            this.gcGeo1.Controls.Add(this.txtCoordYA);
            this.gcGeo1.Controls.Add(this.txtCoordXA);
            this.gcGeo1.Controls.Add(this.lblCoordYA);
            this.gcGeo1.Controls.Add(this.lblCoordXA);
            this.gcGeo1.Location = new System.Drawing.Point(12, 127);
            this.gcGeo1.Name = "gcGeo1";
            this.gcGeo1.Size = new System.Drawing.Size(246, 141);
            this.gcGeo1.TabIndex = 3;
            this.gcGeo1.Text = "Пункт 1";
            // 
            // txtNameA
            // 
            this.txtNameA.Location = new System.Drawing.Point(93, 55);
            this.txtNameA.Name = "txtNameA";
            this.txtNameA.Properties.ReadOnly = true;
            this.txtNameA.Size = new System.Drawing.Size(132, 20);
            this.txtNameA.TabIndex = 7;
            // 
            // txtNumA
            // 
            this.txtNumA.Location = new System.Drawing.Point(93, 28);
            this.txtNumA.Name = "txtNumA";
            this.txtNumA.Properties.ReadOnly = true;
            this.txtNumA.Size = new System.Drawing.Size(132, 20);
            this.txtNumA.TabIndex = 6;
            // 
            // lblNameA
            // 
            this.lblNameA.Location = new System.Drawing.Point(5, 58);
            this.lblNameA.Name = "lblNameA";
            this.lblNameA.Size = new System.Drawing.Size(77, 13);
            this.lblNameA.TabIndex = 5;
            this.lblNameA.Text = "Наименование:";
            // 
            // lblNumA
            // 
            this.lblNumA.Location = new System.Drawing.Point(5, 31);
            this.lblNumA.Name = "lblNumA";
            this.lblNumA.Size = new System.Drawing.Size(35, 13);
            this.lblNumA.TabIndex = 4;
            this.lblNumA.Text = "Номер:";
            // 
            // txtCoordYA
            // 
            this.txtCoordYA.Location = new System.Drawing.Point(93, 107);
            this.txtCoordYA.Name = "txtCoordYA";
            this.txtCoordYA.Properties.DisplayFormat.FormatString = "f3";
            this.txtCoordYA.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYA.Properties.EditFormat.FormatString = "f3";
            this.txtCoordYA.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYA.Properties.ReadOnly = true;
            this.txtCoordYA.Size = new System.Drawing.Size(132, 20);
            this.txtCoordYA.TabIndex = 3;
            // 
            // txtCoordXA
            // 
            this.txtCoordXA.Location = new System.Drawing.Point(93, 81);
            this.txtCoordXA.Name = "txtCoordXA";
            this.txtCoordXA.Properties.DisplayFormat.FormatString = "f3";
            this.txtCoordXA.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXA.Properties.EditFormat.FormatString = "f3";
            this.txtCoordXA.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXA.Properties.ReadOnly = true;
            this.txtCoordXA.Size = new System.Drawing.Size(132, 20);
            this.txtCoordXA.TabIndex = 2;
            // 
            // lblCoordYA
            // 
            this.lblCoordYA.Location = new System.Drawing.Point(5, 110);
            this.lblCoordYA.Name = "lblCoordYA";
            this.lblCoordYA.Size = new System.Drawing.Size(75, 13);
            this.lblCoordYA.TabIndex = 1;
            this.lblCoordYA.Text = "Координата Y:";
            // 
            // lblCoordXA
            // 
            this.lblCoordXA.Location = new System.Drawing.Point(5, 84);
            this.lblCoordXA.Name = "lblCoordXA";
            this.lblCoordXA.Size = new System.Drawing.Size(75, 13);
            this.lblCoordXA.TabIndex = 0;
            this.lblCoordXA.Text = "Координата X:";
            // 
            // gcGeo2
            // 
            this.gcGeo2.Controls.Add(this.txtNameB);
            this.gcGeo2.Controls.Add(this.txtNumB);
            this.gcGeo2.Controls.Add(this.lblNameB);
            this.gcGeo2.Controls.Add(this.lblNumB);
            this.gcGeo2.Controls.Add(this.txtCoordYB);
            this.gcGeo2.Controls.Add(this.txtCoordXB);
            this.gcGeo2.Controls.Add(this.lblCoordYB);
            this.gcGeo2.Controls.Add(this.lblCoordXB);
            this.gcGeo2.Location = new System.Drawing.Point(308, 127);
            this.gcGeo2.Name = "gcGeo2";
            this.gcGeo2.Size = new System.Drawing.Size(246, 141);
            this.gcGeo2.TabIndex = 4;
            this.gcGeo2.Text = "Пункт 2";
            // 
            // txtNameB
            // 
            this.txtNameB.Location = new System.Drawing.Point(93, 55);
            this.txtNameB.Name = "txtNameB";
            this.txtNameB.Properties.ReadOnly = true;
            this.txtNameB.Size = new System.Drawing.Size(132, 20);
            this.txtNameB.TabIndex = 11;
            // 
            // txtNumB
            // 
            this.txtNumB.Location = new System.Drawing.Point(93, 28);
            this.txtNumB.Name = "txtNumB";
            this.txtNumB.Properties.ReadOnly = true;
            this.txtNumB.Size = new System.Drawing.Size(132, 20);
            this.txtNumB.TabIndex = 10;
            // 
            // lblNameB
            // 
            this.lblNameB.Location = new System.Drawing.Point(5, 58);
            this.lblNameB.Name = "lblNameB";
            this.lblNameB.Size = new System.Drawing.Size(77, 13);
            this.lblNameB.TabIndex = 9;
            this.lblNameB.Text = "Наименование:";
            // 
            // lblNumB
            // 
            this.lblNumB.Location = new System.Drawing.Point(5, 31);
            this.lblNumB.Name = "lblNumB";
            this.lblNumB.Size = new System.Drawing.Size(35, 13);
            this.lblNumB.TabIndex = 8;
            this.lblNumB.Text = "Номер:";
            // 
            // txtCoordYB
            // 
            this.txtCoordYB.Location = new System.Drawing.Point(93, 107);
            this.txtCoordYB.Name = "txtCoordYB";
            this.txtCoordYB.Properties.DisplayFormat.FormatString = "f3";
            this.txtCoordYB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYB.Properties.EditFormat.FormatString = "f3";
            this.txtCoordYB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordYB.Properties.ReadOnly = true;
            this.txtCoordYB.Size = new System.Drawing.Size(132, 20);
            this.txtCoordYB.TabIndex = 3;
            // 
            // txtCoordXB
            // 
            this.txtCoordXB.Location = new System.Drawing.Point(93, 81);
            this.txtCoordXB.Name = "txtCoordXB";
            this.txtCoordXB.Properties.DisplayFormat.FormatString = "f3";
            this.txtCoordXB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXB.Properties.EditFormat.FormatString = "f3";
            this.txtCoordXB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCoordXB.Properties.ReadOnly = true;
            this.txtCoordXB.Size = new System.Drawing.Size(132, 20);
            this.txtCoordXB.TabIndex = 2;
            // 
            // lblCoordYB
            // 
            this.lblCoordYB.Location = new System.Drawing.Point(5, 110);
            this.lblCoordYB.Name = "lblCoordYB";
            this.lblCoordYB.Size = new System.Drawing.Size(75, 13);
            this.lblCoordYB.TabIndex = 1;
            this.lblCoordYB.Text = "Координата Y:";
            // 
            // lblCoordXB
            // 
            this.lblCoordXB.Location = new System.Drawing.Point(5, 84);
            this.lblCoordXB.Name = "lblCoordXB";
            this.lblCoordXB.Size = new System.Drawing.Size(75, 13);
            this.lblCoordXB.TabIndex = 0;
            this.lblCoordXB.Text = "Координата X:";
            // 
            // lblDistance
            // 
            this.lblDistance.Location = new System.Drawing.Point(366, 21);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(79, 13);
            this.lblDistance.TabIndex = 5;
            this.lblDistance.Text = "Расстояние (м):";
            // 
            // lblAngle
            // 
            this.lblAngle.Location = new System.Drawing.Point(328, 52);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(116, 13);
            this.lblAngle.TabIndex = 6;
            this.lblAngle.Text = "Дирекционый угол (°):";
            // 
            // seDistance
            // 
            this.seDistance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seDistance.Location = new System.Drawing.Point(453, 18);
            this.seDistance.Name = "seDistance";
            this.seDistance.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.seDistance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDistance.Properties.DisplayFormat.FormatString = "f3";
            this.seDistance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seDistance.Properties.EditFormat.FormatString = "f3";
            this.seDistance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seDistance.Properties.Mask.EditMask = "f3";
            this.seDistance.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seDistance.Size = new System.Drawing.Size(100, 20);
            this.seDistance.TabIndex = 7;
            this.seDistance.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.seDistance_CustomDisplayText);
            // 
            // seAngle
            // 
            this.seAngle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seAngle.Location = new System.Drawing.Point(453, 49);
            this.seAngle.Name = "seAngle";
            this.seAngle.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.seAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seAngle.Properties.DisplayFormat.FormatString = "#.0000000";
            this.seAngle.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seAngle.Properties.EditFormat.FormatString = "#.0000000";
            this.seAngle.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seAngle.Properties.Mask.EditMask = "f7";
            this.seAngle.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.seAngle.Size = new System.Drawing.Size(100, 20);
            this.seAngle.TabIndex = 8;
            this.seAngle.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.seAngle_CustomDisplayText);
            // 
            // btnSecondGeoSelect
            // 
            this.btnSecondGeoSelect.Location = new System.Drawing.Point(398, 98);
            this.btnSecondGeoSelect.Name = "btnSecondGeoSelect";
            this.btnSecondGeoSelect.Size = new System.Drawing.Size(155, 23);
            this.btnSecondGeoSelect.TabIndex = 9;
            this.btnSecondGeoSelect.Text = "Выбор второго ГеоПункта";
            this.btnSecondGeoSelect.Click += new System.EventHandler(this.btnSecondGeoSelect_Click);
            // 
            // GeoCoordTransform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 308);
            this.Controls.Add(this.btnSecondGeoSelect);
            this.Controls.Add(this.seAngle);
            this.Controls.Add(this.seDistance);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.gcGeo2);
            this.Controls.Add(this.gcGeo1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.rgTask);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoCoordTransform";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Прямая и обратная задача";            
            ((System.ComponentModel.ISupportInitialize)(this.rgTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeo1)).EndInit();
            this.gcGeo1.ResumeLayout(false);
            this.gcGeo1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordYA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordXA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeo2)).EndInit();
            this.gcGeo2.ResumeLayout(false);
            this.gcGeo2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordYB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoordXB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAngle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
}
