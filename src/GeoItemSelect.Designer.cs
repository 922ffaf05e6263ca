namespace GarveVel
{
    partial class GeoItemSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridGeoItems;
        private DevExpress.XtraGrid.Views.Grid.GridView viewGeoItems;
        private DevExpress.XtraGrid.Columns.GridColumn colGeo1;
        private DevExpress.XtraGrid.Columns.GridColumn colGeo2;
        private DevExpress.XtraGrid.Columns.GridColumn colGeo3;
        private DevExpress.XtraGrid.Columns.GridColumn colGeo4;
        private DevExpress.XtraGrid.Columns.GridColumn colGeo5;
        private DevExpress.XtraGrid.Columns.GridColumn colGeo6;
        private DevExpress.XtraGrid.Columns.GridColumn colGeo7;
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
            this.gridGeoItems = new DevExpress.XtraGrid.GridControl();
            this.viewGeoItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGeo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeo3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeo4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeo5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeo6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeo7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeoItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGeoItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridGeoItems
            // 
            this.gridGeoItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGeoItems.Location = new System.Drawing.Point(0, 0);
            this.gridGeoItems.MainView = this.viewGeoItems;
            this.gridGeoItems.Name = "gridGeoItems";
            this.gridGeoItems.Size = new System.Drawing.Size(834, 481);
            this.gridGeoItems.TabIndex = 0;
            this.gridGeoItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewGeoItems});
            // 
            // viewGeoItems
            // 
            this.viewGeoItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGeo1,
            this.colGeo2,
            this.colGeo3,
            this.colGeo4,
            this.colGeo5,
            this.colGeo6,
            this.colGeo7});
            this.viewGeoItems.GridControl = this.gridGeoItems;
            this.viewGeoItems.Name = "viewGeoItems";
            this.viewGeoItems.OptionsBehavior.Editable = false;
            this.viewGeoItems.OptionsView.ShowAutoFilterRow = true;
            this.viewGeoItems.OptionsView.ShowGroupPanel = false;
            // 
            // colGeo1
            // 
            this.colGeo1.Caption = "Номер";
            this.colGeo1.FieldName = "GNM_NUM";
            this.colGeo1.Name = "colGeo1";
            this.colGeo1.Visible = true;
            this.colGeo1.VisibleIndex = 0;
            this.colGeo1.Width = 90;
            // 
            // colGeo2
            // 
            this.colGeo2.Caption = "Наименование";
            this.colGeo2.FieldName = "GNM_NAME";
            this.colGeo2.Name = "colGeo2";
            this.colGeo2.Visible = true;
            this.colGeo2.VisibleIndex = 1;
            this.colGeo2.Width = 180;
            // 
            // colGeo3
            // 
            this.colGeo3.Caption = "Планшет 1:2000";
            this.colGeo3.FieldName = "PL_NUM";
            this.colGeo3.Name = "colGeo3";
            this.colGeo3.Visible = true;
            this.colGeo3.VisibleIndex = 2;
            this.colGeo3.Width = 90;
            // 
            // colGeo4
            // 
            this.colGeo4.Caption = "X";
            this.colGeo4.FieldName = "COORD_2";
            this.colGeo4.DisplayFormat.FormatString = "f3";
            this.colGeo4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGeo4.Name = "colGeo4";
            this.colGeo4.Visible = true;
            this.colGeo4.VisibleIndex = 3;
            this.colGeo4.Width = 90;
            // 
            // colGeo5
            // 
            this.colGeo5.Caption = "Y";
            this.colGeo5.FieldName = "COORD_1";
            this.colGeo5.DisplayFormat.FormatString = "f3";
            this.colGeo5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGeo5.Name = "colGeo5";
            this.colGeo5.Visible = true;
            this.colGeo5.VisibleIndex = 4;
            this.colGeo5.Width = 90;
            // 
            // colGeo6
            // 
            this.colGeo6.Caption = "H";
            this.colGeo6.FieldName = "COORD_3";
            this.colGeo6.DisplayFormat.FormatString = "f3";
            this.colGeo6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGeo6.Name = "colGeo6";
            this.colGeo6.Visible = true;
            this.colGeo6.VisibleIndex = 5;
            this.colGeo6.Width = 70;
            // 
            // colGeo7
            // 
            this.colGeo7.Caption = "Адрес";
            this.colGeo7.FieldName = "ADR_PRINT";
            this.colGeo7.Name = "colGeo7";
            this.colGeo7.Visible = true;
            this.colGeo7.VisibleIndex = 6;
            this.colGeo7.Width = 200;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 481);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(834, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(666, 8);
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
            this.btnCancel.Location = new System.Drawing.Point(747, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            // 
            // GeoItemSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(834, 521);
            this.Controls.Add(this.gridGeoItems);
            this.Controls.Add(this.pnlButtons);
            this.Name = "GeoItemSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор геопунктов";
            ((System.ComponentModel.ISupportInitialize)(this.gridGeoItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGeoItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
