namespace GarveVel
{
    partial class OrderProps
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlDataControls = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.ORDER_IS_FUND = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.ORDER_CUST = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.ORDER_TYPE = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.ORDER_PERM_NUM = new DevExpress.XtraEditors.TextEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.CLT_ID_WORK_KIND = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.btnAddObjPurp = new DevExpress.XtraEditors.SimpleButton();
            this.CLT_ID_OBJ_PURP = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.CLT_ID_EXECUTOR = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.viewCLT_ID_EXECUTOR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblCLT_ID_EXECUTOR = new DevExpress.XtraEditors.LabelControl();
            this.lblCLT_ID_OBJ_PURP = new DevExpress.XtraEditors.LabelControl();
            this.lblCLT_ID_WORK_KIND = new DevExpress.XtraEditors.LabelControl();
            this.lblORDER_PERM_NUM = new DevExpress.XtraEditors.LabelControl();
            this.lblORDER_TYPE = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblORDER_CUST = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.ucAddress1 = new ucAddress();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).BeginInit();
            this.pnlDataControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_IS_FUND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_CUST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_TYPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_WORK_KIND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_OBJ_PURP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_EXECUTOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCLT_ID_EXECUTOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(366, 524);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Сохранить";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(456, 524);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlDataControls
            // 
            this.pnlDataControls.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataControls.Appearance.Options.UseBackColor = true;
            this.pnlDataControls.Controls.Add(this.panelControl3);
            this.pnlDataControls.Controls.Add(this.panelControl1);
            this.pnlDataControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataControls.Location = new System.Drawing.Point(2, 2);
            this.pnlDataControls.Name = "pnlDataControls";
            this.pnlDataControls.Size = new System.Drawing.Size(529, 235);
            this.pnlDataControls.TabIndex = 0;
            this.pnlDataControls.Resize += new System.EventHandler(this.pnlDataControls_Resize);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.ORDER_IS_FUND);
            this.panelControl3.Controls.Add(this.panelControl11);
            this.panelControl3.Controls.Add(this.panelControl10);
            this.panelControl3.Controls.Add(this.panelControl7);
            this.panelControl3.Controls.Add(this.panelControl6);
            this.panelControl3.Controls.Add(this.panelControl5);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(168, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl3.Size = new System.Drawing.Size(359, 231);
            this.panelControl3.TabIndex = 5;
            // 
            // ORDER_IS_FUND
            // 
            this.ORDER_IS_FUND.Location = new System.Drawing.Point(7, 205);
            this.ORDER_IS_FUND.Name = "ORDER_IS_FUND";
            this.ORDER_IS_FUND.Properties.Caption = "";
            this.ORDER_IS_FUND.Size = new System.Drawing.Size(21, 19);
            this.ORDER_IS_FUND.TabIndex = 12;
            // 
            // panelControl11
            // 
            this.panelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl11.Controls.Add(this.ORDER_CUST);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(3, 143);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl11.Size = new System.Drawing.Size(353, 56);
            this.panelControl11.TabIndex = 11;
            // 
            // ORDER_CUST
            // 
            this.ORDER_CUST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ORDER_CUST.Location = new System.Drawing.Point(4, 4);
            this.ORDER_CUST.Name = "ORDER_CUST";
            this.ORDER_CUST.Properties.MaxLength = 500;
            this.ORDER_CUST.Size = new System.Drawing.Size(345, 48);
            this.ORDER_CUST.TabIndex = 3;
            this.ORDER_CUST.Leave += new System.EventHandler(this.ORDER_CUST_Leave);
            // 
            // panelControl10
            // 
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.ORDER_TYPE);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl10.Location = new System.Drawing.Point(3, 115);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl10.Size = new System.Drawing.Size(353, 28);
            this.panelControl10.TabIndex = 10;
            // 
            // ORDER_TYPE
            // 
            this.ORDER_TYPE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ORDER_TYPE.Location = new System.Drawing.Point(4, 4);
            this.ORDER_TYPE.Name = "ORDER_TYPE";
            this.ORDER_TYPE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ORDER_TYPE.Size = new System.Drawing.Size(345, 20);
            this.ORDER_TYPE.TabIndex = 0;
            this.ORDER_TYPE.Leave += new System.EventHandler(this.ORDER_TYPE_Leave);
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.ORDER_PERM_NUM);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(3, 87);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl7.Size = new System.Drawing.Size(353, 28);
            this.panelControl7.TabIndex = 7;
            // 
            // ORDER_PERM_NUM
            // 
            this.ORDER_PERM_NUM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ORDER_PERM_NUM.Location = new System.Drawing.Point(4, 4);
            this.ORDER_PERM_NUM.Name = "ORDER_PERM_NUM";
            this.ORDER_PERM_NUM.Properties.MaxLength = 100;
            this.ORDER_PERM_NUM.Size = new System.Drawing.Size(345, 20);
            this.ORDER_PERM_NUM.TabIndex = 1;
            this.ORDER_PERM_NUM.Leave += new System.EventHandler(this.ORDER_PERM_NUM_Leave);
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.CLT_ID_WORK_KIND);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(3, 59);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl6.Size = new System.Drawing.Size(353, 28);
            this.panelControl6.TabIndex = 6;
            // 
            // CLT_ID_WORK_KIND
            // 
            this.CLT_ID_WORK_KIND.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLT_ID_WORK_KIND.Location = new System.Drawing.Point(4, 4);
            this.CLT_ID_WORK_KIND.Name = "CLT_ID_WORK_KIND";
            this.CLT_ID_WORK_KIND.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLT_ID_WORK_KIND.Size = new System.Drawing.Size(345, 20);
            this.CLT_ID_WORK_KIND.TabIndex = 0;
            this.CLT_ID_WORK_KIND.Leave += new System.EventHandler(this.CLT_ID_WORK_KIND_Leave);
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.btnAddObjPurp);
            this.panelControl5.Controls.Add(this.CLT_ID_OBJ_PURP);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(3, 31);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl5.Size = new System.Drawing.Size(353, 28);
            this.panelControl5.TabIndex = 5;
            // 
            // btnAddObjPurp
            // 
            this.btnAddObjPurp.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnAddObjPurp.Appearance.Options.UseFont = true;
            this.btnAddObjPurp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddObjPurp.Location = new System.Drawing.Point(323, 4);
            this.btnAddObjPurp.Name = "btnAddObjPurp";
            this.btnAddObjPurp.Size = new System.Drawing.Size(26, 20);
            this.btnAddObjPurp.TabIndex = 6;
            this.btnAddObjPurp.Text = "+";
            this.btnAddObjPurp.ToolTip = "добавить назначение объекта";
            this.btnAddObjPurp.Click += new System.EventHandler(this.btnAddObjPurp_Click);
            // 
            // CLT_ID_OBJ_PURP
            // 
            this.CLT_ID_OBJ_PURP.Dock = System.Windows.Forms.DockStyle.Left;
            this.CLT_ID_OBJ_PURP.Location = new System.Drawing.Point(4, 4);
            this.CLT_ID_OBJ_PURP.Name = "CLT_ID_OBJ_PURP";
            this.CLT_ID_OBJ_PURP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLT_ID_OBJ_PURP.Size = new System.Drawing.Size(318, 20);
            this.CLT_ID_OBJ_PURP.TabIndex = 0;
            this.CLT_ID_OBJ_PURP.Leave += new System.EventHandler(this.CLT_ID_OBJ_PURP_Leave);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.CLT_ID_EXECUTOR);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(3, 3);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl4.Size = new System.Drawing.Size(353, 28);
            this.panelControl4.TabIndex = 4;
            // 
            // CLT_ID_EXECUTOR
            // 
            this.CLT_ID_EXECUTOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLT_ID_EXECUTOR.Location = new System.Drawing.Point(4, 4);
            this.CLT_ID_EXECUTOR.Name = "CLT_ID_EXECUTOR";
            this.CLT_ID_EXECUTOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLT_ID_EXECUTOR.Properties.DisplayMember = "name";
            this.CLT_ID_EXECUTOR.Properties.NullText = "";
            this.CLT_ID_EXECUTOR.Properties.PopupFormSize = new System.Drawing.Size(420, 0);
            this.CLT_ID_EXECUTOR.Properties.ValueMember = "CLT_ID";
            this.CLT_ID_EXECUTOR.Properties.View = this.viewCLT_ID_EXECUTOR;
            this.CLT_ID_EXECUTOR.Size = new System.Drawing.Size(345, 20);
            this.CLT_ID_EXECUTOR.TabIndex = 0;
            this.CLT_ID_EXECUTOR.Leave += new System.EventHandler(this.CLT_ID_EXECUTOR_Leave);
            // 
            // viewCLT_ID_EXECUTOR
            // 
            this.viewCLT_ID_EXECUTOR.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewCLT_ID_EXECUTOR.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewCLT_ID_EXECUTOR.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewCLT_ID_EXECUTOR.ColumnPanelRowHeight = 40;
            this.viewCLT_ID_EXECUTOR.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.viewCLT_ID_EXECUTOR.Name = "viewCLT_ID_EXECUTOR";
            this.viewCLT_ID_EXECUTOR.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.viewCLT_ID_EXECUTOR.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewCLT_ID_EXECUTOR.OptionsView.ColumnAutoWidth = false;
            this.viewCLT_ID_EXECUTOR.OptionsView.RowAutoHeight = true;
            this.viewCLT_ID_EXECUTOR.OptionsView.ShowAutoFilterRow = true;
            this.viewCLT_ID_EXECUTOR.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblCLT_ID_EXECUTOR);
            this.panelControl1.Controls.Add(this.lblCLT_ID_OBJ_PURP);
            this.panelControl1.Controls.Add(this.lblCLT_ID_WORK_KIND);
            this.panelControl1.Controls.Add(this.lblORDER_PERM_NUM);
            this.panelControl1.Controls.Add(this.lblORDER_TYPE);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.lblORDER_CUST);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(166, 231);
            this.panelControl1.TabIndex = 4;
            // 
            // lblCLT_ID_EXECUTOR
            // 
            this.lblCLT_ID_EXECUTOR.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCLT_ID_EXECUTOR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblCLT_ID_EXECUTOR, "111");
            this.lblCLT_ID_EXECUTOR.Location = new System.Drawing.Point(6, 7);
            this.lblCLT_ID_EXECUTOR.Name = "lblCLT_ID_EXECUTOR";
            this.lblCLT_ID_EXECUTOR.Size = new System.Drawing.Size(140, 20);
            this.lblCLT_ID_EXECUTOR.TabIndex = 0;
            this.lblCLT_ID_EXECUTOR.Text = "Организация исполнитель";
            // 
            // lblCLT_ID_OBJ_PURP
            // 
            this.lblCLT_ID_OBJ_PURP.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCLT_ID_OBJ_PURP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblCLT_ID_OBJ_PURP, "111");
            this.lblCLT_ID_OBJ_PURP.Location = new System.Drawing.Point(6, 35);
            this.lblCLT_ID_OBJ_PURP.Name = "lblCLT_ID_OBJ_PURP";
            this.lblCLT_ID_OBJ_PURP.Size = new System.Drawing.Size(140, 20);
            this.lblCLT_ID_OBJ_PURP.TabIndex = 0;
            this.lblCLT_ID_OBJ_PURP.Text = "Назначение объекта";
            // 
            // lblCLT_ID_WORK_KIND
            // 
            this.lblCLT_ID_WORK_KIND.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCLT_ID_WORK_KIND.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblCLT_ID_WORK_KIND, "111");
            this.lblCLT_ID_WORK_KIND.Location = new System.Drawing.Point(6, 63);
            this.lblCLT_ID_WORK_KIND.Name = "lblCLT_ID_WORK_KIND";
            this.lblCLT_ID_WORK_KIND.Size = new System.Drawing.Size(140, 20);
            this.lblCLT_ID_WORK_KIND.TabIndex = 0;
            this.lblCLT_ID_WORK_KIND.Text = "Вид работ";
            // 
            // lblORDER_PERM_NUM
            // 
            this.lblORDER_PERM_NUM.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblORDER_PERM_NUM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblORDER_PERM_NUM, "111");
            this.lblORDER_PERM_NUM.Location = new System.Drawing.Point(6, 91);
            this.lblORDER_PERM_NUM.Name = "lblORDER_PERM_NUM";
            this.lblORDER_PERM_NUM.Size = new System.Drawing.Size(140, 20);
            this.lblORDER_PERM_NUM.TabIndex = 0;
            this.lblORDER_PERM_NUM.Text = "Номер уведомления";
            // 
            // lblORDER_TYPE
            // 
            this.lblORDER_TYPE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblORDER_TYPE.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblORDER_TYPE, "111");
            this.lblORDER_TYPE.Location = new System.Drawing.Point(6, 119);
            this.lblORDER_TYPE.Name = "lblORDER_TYPE";
            this.lblORDER_TYPE.Size = new System.Drawing.Size(140, 20);
            this.lblORDER_TYPE.TabIndex = 0;
            this.lblORDER_TYPE.Text = "Тип задания";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(6, 205);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(140, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Отчет по Фонду";
            // 
            // lblORDER_CUST
            // 
            this.lblORDER_CUST.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblORDER_CUST.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblORDER_CUST, "111");
            this.lblORDER_CUST.Location = new System.Drawing.Point(8, 162);
            this.lblORDER_CUST.Name = "lblORDER_CUST";
            this.lblORDER_CUST.Size = new System.Drawing.Size(140, 20);
            this.lblORDER_CUST.TabIndex = 0;
            this.lblORDER_CUST.Text = "Заказчик";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.ucAddress1);
            this.panelMain.Controls.Add(this.btnOK);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.pnlDataControls);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(533, 551);
            this.panelMain.TabIndex = 3;
            // 
            // ucAddress1
            // 
            this.ucAddress1.AutoSize = true;
            this.ucAddress1.BackColor = System.Drawing.Color.Transparent;
            this.ucAddress1.Location = new System.Drawing.Point(2, 235);
            this.ucAddress1.MinimumSize = new System.Drawing.Size(390, 255);
            this.ucAddress1.Name = "ucAddress1";
            this.ucAddress1.Size = new System.Drawing.Size(529, 283);
            this.ucAddress1.TabIndex = 1;
            this.ucAddress1.ucADDRESS_ID = null;
            this.ucAddress1.ucPRF_ID = 0;
            this.ucAddress1.ucPRF_NAME = null;
            // 
            // OrderProps
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(533, 551);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderProps";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Свойства задания";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderProps_FormClosing);
            this.Load += new System.EventHandler(this.OrderProps_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).EndInit();
            this.pnlDataControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_IS_FUND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_CUST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_TYPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_WORK_KIND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_OBJ_PURP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_EXECUTOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCLT_ID_EXECUTOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlDataControls;
        private DevExpress.XtraEditors.LabelControl lblCLT_ID_EXECUTOR;
        private DevExpress.XtraEditors.LabelControl lblCLT_ID_WORK_KIND;
        private DevExpress.XtraEditors.LabelControl lblCLT_ID_OBJ_PURP;
        private DevExpress.XtraEditors.LabelControl lblORDER_TYPE;
        private DevExpress.XtraEditors.TextEdit ORDER_PERM_NUM;
        private DevExpress.XtraEditors.LabelControl lblORDER_CUST;
        private DevExpress.XtraEditors.LabelControl lblORDER_PERM_NUM;
        private DevExpress.XtraEditors.MemoEdit ORDER_CUST;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLT_ID_OBJ_PURP;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLT_ID_WORK_KIND;
        private DevExpress.XtraEditors.ImageComboBoxEdit ORDER_TYPE;
        private ucAddress ucAddress1;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private DevExpress.XtraEditors.SimpleButton btnAddObjPurp;
        private DevExpress.XtraEditors.CheckEdit ORDER_IS_FUND;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit CLT_ID_EXECUTOR;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCLT_ID_EXECUTOR;
    }
}
