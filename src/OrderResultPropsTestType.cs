/*
 * Dialog that offers only the test types not already in the caller's list and returns the chosen
 * id in result. The constructor loads all types from the database helper, filters them against
 * existedTest and fills the image combo box. If nothing is left, it warns and closes with Cancel.
 * Pressing OK copies the selected item's id into result before the button's OK dialog result
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel
{
    /// <summary>
    /// окошко для ручного ввода типа испытаний пробы
    /// </summary>
    public class OrderResultPropsTestType : XtraForm
    {
        MainDBHelper _dbhelper;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        /// <summary>
        /// Chosen test type id. It stays -1 when the dialog is cancelled, or when OK is pressed
        /// with no selection.
        /// </summary>
        public int result = -1;

        public OrderResultPropsTestType(MainDBHelper dbHelper, List<int> existedTest)
        {
            InitializeComponent();

            _dbhelper = dbHelper;
            InitCombo(existedTest);
        }

        void InitCombo(List<int> existedTest)
        {
            var dbResult = _dbhelper.GetTestTypes();

            bool newValues = false;

            foreach (System.Data.DataRow dr in dbResult.Rows)
            {
                int val = Convert.ToInt32(dr["clt_id"]);

                // Skips ids already present. For example, database types 1, 2 and 3 with
                // existedTest [2] yield items 1 and 3, with text from clt_name and values from
                // clt_id.
                if (!existedTest.Contains(val))
                {
                    ImageComboBoxItem it = new ImageComboBoxItem();
                    it.Description = dr["clt_name"].ToString();
                    it.Value = val;

                    cmbTestType.Properties.Items.Add(it);
                    newValues = true;
                }
            }

            // Reached when every database type is already in existedTest or the query returns no
            // rows. The combo stays empty and the form closes with Cancel from within the
            // constructor.
            if (!newValues)
            {
                ShowMessage.ShowWarning("Все возможные значения типов испытаний уже добавлены!");
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            // Preselects the first remaining item, so OK returns a value without the user opening
            // the list.
            cmbTestType.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbTestType.SelectedItem != null)
            {
                // Value was stored as a boxed int in InitCombo, so the unboxing cast matches that
                // type.
                result = (int)(cmbTestType.SelectedItem as ImageComboBoxItem).Value;
            }
        }

        #region Код, автоматически созданный конструктором Windows Forms

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmbTestType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTestType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(79, 47);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 18);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 18);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            // 
            // cmbTestType
            // 
            this.cmbTestType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTestType.EditValue = "";
            this.cmbTestType.Location = new System.Drawing.Point(5, 9);
            this.cmbTestType.Name = "cmbTestType";
            this.cmbTestType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cmbTestType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cmbTestType.Properties.MaxLength = 500;
            this.cmbTestType.Properties.PopupSizeable = true;
            this.cmbTestType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbTestType.Size = new System.Drawing.Size(282, 20);
            this.cmbTestType.TabIndex = 3;
            // 
            // OrderResultPropsTestType
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 71);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbTestType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderResultPropsTestType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавить тип испытаний";
            ((System.ComponentModel.ISupportInitialize)(this.cmbTestType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbTestType;

    }
}
