namespace GarveVel
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.gridOR = new DevExpress.XtraGrid.GridControl();
            this.viewOR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colORDER_PERM_NUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colORDER_PERM_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOR_FIELD_NUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOR_INV_NUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOR_STATUS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOR_DATE_CR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOR_DATE_PERF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUSER_EXEC = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOR)).BeginInit();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1000, 24);
            // 
            // gridOR
            // 
            this.gridOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOR.MainView = this.viewOR;
            this.gridOR.Name = "gridOR";
            this.gridOR.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewOR });
            // 
            // viewOR
            // 
            this.viewOR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colORDER_PERM_NUM, this.colORDER_PERM_DATE, this.colOR_FIELD_NUM, this.colOR_INV_NUM,
            this.colOR_STATUS, this.colOR_DATE_CR, this.colOR_DATE_PERF, this.colUSER_EXEC});
            this.viewOR.GridControl = this.gridOR;
            this.viewOR.Name = "viewOR";
            this.viewOR.OptionsBehavior.Editable = false;
            this.viewOR.OptionsView.ShowAutoFilterRow = true;
            this.viewOR.OptionsView.ShowGroupPanel = false;
            this.viewOR.ViewCaption = "Результаты выполнения";
            this.viewOR.OptionsView.ShowViewCaption = true;
            this.viewOR.DoubleClick += new System.EventHandler(this.viewOR_DoubleClick);
            // 
            // columns
            // 
            this.colORDER_PERM_NUM.Caption = "№ уведомления";
            this.colORDER_PERM_NUM.FieldName = "ORDER_PERM_NUM";
            this.colORDER_PERM_NUM.Visible = true;
            this.colORDER_PERM_NUM.VisibleIndex = 0;
            this.colORDER_PERM_DATE.Caption = "Дата уведомления";
            this.colORDER_PERM_DATE.FieldName = "ORDER_PERM_DATE";
            this.colORDER_PERM_DATE.Visible = true;
            this.colORDER_PERM_DATE.VisibleIndex = 1;
            this.colOR_FIELD_NUM.Caption = "Полевой №";
            this.colOR_FIELD_NUM.FieldName = "OR_FIELD_NUM";
            this.colOR_FIELD_NUM.Visible = true;
            this.colOR_FIELD_NUM.VisibleIndex = 2;
            this.colOR_INV_NUM.Caption = "Инв. №";
            this.colOR_INV_NUM.FieldName = "OR_INV_NUM";
            this.colOR_INV_NUM.Visible = true;
            this.colOR_INV_NUM.VisibleIndex = 3;
            this.colOR_STATUS.Caption = "Статус";
            this.colOR_STATUS.FieldName = "OR_STATUS";
            this.colOR_STATUS.Visible = true;
            this.colOR_STATUS.VisibleIndex = 4;
            this.colOR_DATE_CR.Caption = "Создан";
            this.colOR_DATE_CR.FieldName = "OR_DATE_CR";
            this.colOR_DATE_CR.Visible = true;
            this.colOR_DATE_CR.VisibleIndex = 5;
            this.colOR_DATE_PERF.Caption = "Выполнен";
            this.colOR_DATE_PERF.FieldName = "OR_DATE_PERF";
            this.colOR_DATE_PERF.Visible = true;
            this.colOR_DATE_PERF.VisibleIndex = 6;
            this.colUSER_EXEC.Caption = "Исполнитель";
            this.colUSER_EXEC.FieldName = "USER_EXEC";
            this.colUSER_EXEC.Visible = true;
            this.colUSER_EXEC.VisibleIndex = 7;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.gridOR);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.gridOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuMain;
        private DevExpress.XtraGrid.GridControl gridOR;
        private DevExpress.XtraGrid.Views.Grid.GridView viewOR;
        private DevExpress.XtraGrid.Columns.GridColumn colORDER_PERM_NUM;
        private DevExpress.XtraGrid.Columns.GridColumn colORDER_PERM_DATE;
        private DevExpress.XtraGrid.Columns.GridColumn colOR_FIELD_NUM;
        private DevExpress.XtraGrid.Columns.GridColumn colOR_INV_NUM;
        private DevExpress.XtraGrid.Columns.GridColumn colOR_STATUS;
        private DevExpress.XtraGrid.Columns.GridColumn colOR_DATE_CR;
        private DevExpress.XtraGrid.Columns.GridColumn colOR_DATE_PERF;
        private DevExpress.XtraGrid.Columns.GridColumn colUSER_EXEC;
    }
}
