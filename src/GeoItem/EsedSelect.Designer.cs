namespace GarveVel.GeoItem
{
    partial class EsedSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridEsed;
        private DevExpress.XtraGrid.Views.Grid.GridView viewEsed;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed1;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed2;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed3;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed4;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed5;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed6;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed7;
        private DevExpress.XtraGrid.Columns.GridColumn colEsed8;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridEsed = new DevExpress.XtraGrid.GridControl();
            this.viewEsed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEsed1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEsed2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEsed3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEsed4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEsed5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEsed6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEsed7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEsed8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridEsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEsed
            // 
            this.gridEsed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEsed.Location = new System.Drawing.Point(0, 0);
            this.gridEsed.MainView = this.viewEsed;
            this.gridEsed.Name = "gridEsed";
            this.gridEsed.Size = new System.Drawing.Size(884, 421);
            this.gridEsed.TabIndex = 0;
            this.gridEsed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewEsed});
            // 
            // viewEsed
            // 
            this.viewEsed.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEsed1,
            this.colEsed2,
            this.colEsed3,
            this.colEsed4,
            this.colEsed5,
            this.colEsed6,
            this.colEsed7,
            this.colEsed8});
            this.viewEsed.GridControl = this.gridEsed;
            this.viewEsed.Name = "viewEsed";
            this.viewEsed.OptionsBehavior.Editable = false;
            this.viewEsed.OptionsView.ShowAutoFilterRow = true;
            this.viewEsed.OptionsView.ShowGroupPanel = false;
            // 
            // colEsed1
            // 
            this.colEsed1.Caption = "Рег. номер";
            this.colEsed1.FieldName = "REG_NUM";
            this.colEsed1.Name = "colEsed1";
            this.colEsed1.Visible = true;
            this.colEsed1.VisibleIndex = 0;
            this.colEsed1.Width = 90;
            // 
            // colEsed2
            // 
            this.colEsed2.Caption = "Дата регистрации";
            this.colEsed2.FieldName = "REG_DATE";
            this.colEsed2.DisplayFormat.FormatString = "d";
            this.colEsed2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEsed2.Name = "colEsed2";
            this.colEsed2.Visible = true;
            this.colEsed2.VisibleIndex = 1;
            this.colEsed2.Width = 90;
            // 
            // colEsed3
            // 
            this.colEsed3.Caption = "Автор заявки";
            this.colEsed3.FieldName = "CorrespondentName";
            this.colEsed3.Name = "colEsed3";
            this.colEsed3.Visible = true;
            this.colEsed3.VisibleIndex = 2;
            this.colEsed3.Width = 150;
            // 
            // colEsed4
            // 
            this.colEsed4.Caption = "Источник заявки";
            this.colEsed4.FieldName = "CorrespondentFrom";
            this.colEsed4.Name = "colEsed4";
            this.colEsed4.Visible = true;
            this.colEsed4.VisibleIndex = 3;
            this.colEsed4.Width = 150;
            // 
            // colEsed5
            // 
            this.colEsed5.Caption = "Адресат";
            this.colEsed5.FieldName = "RecipientSubject";
            this.colEsed5.Name = "colEsed5";
            this.colEsed5.Visible = true;
            this.colEsed5.VisibleIndex = 4;
            this.colEsed5.Width = 120;
            // 
            // colEsed6
            // 
            this.colEsed6.Caption = "Содержание";
            this.colEsed6.FieldName = "NAME";
            this.colEsed6.Name = "colEsed6";
            this.colEsed6.Visible = true;
            this.colEsed6.VisibleIndex = 5;
            this.colEsed6.Width = 220;
            // 
            // colEsed7
            // 
            this.colEsed7.Caption = "Номер документа";
            this.colEsed7.FieldName = "DOC_NUM";
            this.colEsed7.Name = "colEsed7";
            this.colEsed7.Visible = true;
            this.colEsed7.VisibleIndex = 6;
            this.colEsed7.Width = 90;
            // 
            // colEsed8
            // 
            this.colEsed8.Caption = "Дата документа";
            this.colEsed8.FieldName = "IZD_DATE";
            this.colEsed8.DisplayFormat.FormatString = "d";
            this.colEsed8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEsed8.Name = "colEsed8";
            this.colEsed8.Visible = true;
            this.colEsed8.VisibleIndex = 7;
            this.colEsed8.Width = 90;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 421);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(884, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(716, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Выбрать";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(797, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            // 
            // EsedSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.gridEsed);
            this.Controls.Add(this.pnlButtons);
            this.Name = "EsedSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Поиск заявки в ЕСЭДД";
            ((System.ComponentModel.ISupportInitialize)(this.gridEsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
