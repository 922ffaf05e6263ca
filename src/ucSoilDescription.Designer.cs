namespace GarveVel
{
    partial class ucSoilDescription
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tabSoilSelect = new DevExpress.XtraTab.XtraTabControl();
            this.pageBase = new DevExpress.XtraTab.XtraTabPage();
            this.btnSuperButton = new DevExpress.XtraEditors.SimpleButton();
            this.memoLabText = new DevExpress.XtraEditors.MemoEdit();
            this.cmbSoilColor = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbBaseKind = new DevExpress.XtraEditors.GridLookUpEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.viewBaseKind = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbBaseADJChecked = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBaseSubkind = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupSelectSubkinds = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridFillSubkind = new DevExpress.XtraGrid.GridControl();
            this.viewFillSubkind = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSelectSubkindCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPopupOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.chkDefineFiller = new DevExpress.XtraEditors.CheckEdit();
            this.pageFiller = new DevExpress.XtraTab.XtraTabPage();
            this.cmbFillerSoilColor = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cmbFillerADJChecked = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbFillKind = new DevExpress.XtraEditors.GridLookUpEdit();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.viewFillKind = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColSC_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSK_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSC_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSK_GROUP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSK_SUBGROUP1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSK_SUBGROUP2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSK_TYPE1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSK_TYPE2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSK_KIND = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColCLT_IMAGE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cmbFillSubkind = new DevExpress.XtraEditors.PopupContainerEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelRes = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.memoActualText = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnCopyText = new DevExpress.XtraEditors.SimpleButton();
            this.memoAutoText = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSoilSelect)).BeginInit();
            this.tabSoilSelect.SuspendLayout();
            this.pageBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoLabText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSoilColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBaseKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBaseKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBaseADJChecked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBaseSubkind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSelectSubkinds)).BeginInit();
            this.popupSelectSubkinds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFillSubkind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFillSubkind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSelectSubkindCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefineFiller.Properties)).BeginInit();
            this.pageFiller.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillerSoilColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillerADJChecked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFillKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillSubkind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRes)).BeginInit();
            this.panelRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoActualText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoAutoText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.Controls.Add(this.tabSoilSelect);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(460, 216);
            this.groupControl1.TabIndex = 2;
            // 
            // tabSoilSelect
            // 
            this.tabSoilSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSoilSelect.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabSoilSelect.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabSoilSelect.Location = new System.Drawing.Point(2, 2);
            this.tabSoilSelect.Name = "tabSoilSelect";
            this.tabSoilSelect.Padding = new System.Windows.Forms.Padding(2);
            this.tabSoilSelect.SelectedTabPage = this.pageBase;
            this.tabSoilSelect.Size = new System.Drawing.Size(458, 214);
            this.tabSoilSelect.TabIndex = 50;
            this.tabSoilSelect.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageBase,
            this.pageFiller});
            this.tabSoilSelect.TabPageWidth = 100;
            this.tabSoilSelect.Tag = "";
            this.tabSoilSelect.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSoilSelect_SelectedPageChanged);
            // 
            // pageBase
            // 
            this.pageBase.Controls.Add(this.btnSuperButton);
            this.pageBase.Controls.Add(this.memoLabText);
            this.pageBase.Controls.Add(this.cmbSoilColor);
            this.pageBase.Controls.Add(this.cmbBaseKind);
            this.pageBase.Controls.Add(this.cmbBaseADJChecked);
            this.pageBase.Controls.Add(this.labelControl9);
            this.pageBase.Controls.Add(this.labelControl1);
            this.pageBase.Controls.Add(this.labelControl5);
            this.pageBase.Controls.Add(this.cmbBaseSubkind);
            this.pageBase.Controls.Add(this.labelControl8);
            this.pageBase.Controls.Add(this.chkDefineFiller);
            this.pageBase.Name = "pageBase";
            this.pageBase.Size = new System.Drawing.Size(456, 192);
            this.pageBase.Tag = "0";
            this.pageBase.Text = "Основа";
            // 
            // btnSuperButton
            // 
            this.btnSuperButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSuperButton.Location = new System.Drawing.Point(206, 49);
            this.btnSuperButton.Name = "btnSuperButton";
            this.btnSuperButton.Size = new System.Drawing.Size(40, 15);
            this.btnSuperButton.TabIndex = 22;
            this.btnSuperButton.Text = "=";
            this.btnSuperButton.ToolTipTitle = "перенести описание";
            this.btnSuperButton.Click += new System.EventHandler(this.btnSuperButton_Click);
            // 
            // memoLabText
            // 
            this.memoLabText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoLabText.Location = new System.Drawing.Point(2, 3);
            this.memoLabText.Name = "memoLabText";
            this.memoLabText.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.memoLabText.Properties.Appearance.Options.UseBackColor = true;
            this.memoLabText.Properties.ReadOnly = true;
            this.memoLabText.Size = new System.Drawing.Size(452, 40);
            this.memoLabText.TabIndex = 21;
            // 
            // cmbSoilColor
            // 
            this.cmbSoilColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSoilColor.Location = new System.Drawing.Point(95, 162);
            this.cmbSoilColor.Name = "cmbSoilColor";
            this.cmbSoilColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSoilColor.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSoilColor_Properties_KeyDown);
            this.cmbSoilColor.Size = new System.Drawing.Size(175, 20);
            this.cmbSoilColor.TabIndex = 4;
            this.cmbSoilColor.EditValueChanged += new System.EventHandler(this.cmbSoilColor_EditValueChanged);
            // 
            // cmbBaseKind
            // 
            this.cmbBaseKind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBaseKind.Location = new System.Drawing.Point(95, 72);
            this.cmbBaseKind.Name = "cmbBaseKind";
            this.cmbBaseKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBaseKind.Properties.DisplayMember = "SK_KIND";
            this.cmbBaseKind.Properties.ImmediatePopup = true;
            this.cmbBaseKind.Properties.NullText = "";
            this.cmbBaseKind.Properties.PopupFormMinSize = new System.Drawing.Size(630, 0);
            this.cmbBaseKind.Properties.PopupFormSize = new System.Drawing.Size(500, 0);
            this.cmbBaseKind.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.cmbBaseKind.Properties.ValueMember = "SK_ID";
            this.cmbBaseKind.Properties.View = this.viewBaseKind;
            this.cmbBaseKind.Size = new System.Drawing.Size(350, 20);
            this.cmbBaseKind.TabIndex = 0;
            this.cmbBaseKind.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cmbBaseKind_QueryPopUp);
            this.cmbBaseKind.EditValueChanged += new System.EventHandler(this.cmbBaseKind_EditValueChanged);
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            // 
            // viewBaseKind
            // 
            this.viewBaseKind.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.viewBaseKind.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.viewBaseKind.GroupCount = 2;
            this.viewBaseKind.Name = "viewBaseKind";
            this.viewBaseKind.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewBaseKind.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewBaseKind.OptionsBehavior.Editable = false;
            this.viewBaseKind.OptionsBehavior.ReadOnly = true;
            this.viewBaseKind.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewBaseKind.OptionsView.EnableAppearanceEvenRow = true;
            this.viewBaseKind.OptionsView.RowAutoHeight = true;
            this.viewBaseKind.OptionsView.ShowAutoFilterRow = true;
            this.viewBaseKind.OptionsView.ShowGroupPanel = false;
            this.viewBaseKind.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn5, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn6, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColSC_ID";
            this.gridColumn3.FieldName = "SC_ID";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "gridColSK_ID";
            this.gridColumn4.FieldName = "SK_ID";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Класс грунта";
            this.gridColumn5.FieldName = "SC_NAME";
            this.gridColumn5.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Группа";
            this.gridColumn6.FieldName = "SK_GROUP";
            this.gridColumn6.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Подгруппа";
            this.gridColumn7.FieldName = "SK_SUBGROUP1";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Подгруппа 2";
            this.gridColumn8.FieldName = "SK_SUBGROUP2";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.ReadOnly = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Тип";
            this.gridColumn9.FieldName = "SK_TYPE1";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Тип 2";
            this.gridColumn10.FieldName = "SK_TYPE2";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.ReadOnly = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Вид";
            this.gridColumn11.FieldName = "SK_KIND";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.OptionsColumn.ReadOnly = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Штриховка";
            this.gridColumn12.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn12.FieldName = "CLT_IMAGE";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.OptionsColumn.ReadOnly = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 5;
            this.gridColumn12.Width = 50;
            // 
            // cmbBaseADJChecked
            // 
            this.cmbBaseADJChecked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBaseADJChecked.EditValue = "";
            this.cmbBaseADJChecked.Location = new System.Drawing.Point(95, 132);
            this.cmbBaseADJChecked.Name = "cmbBaseADJChecked";
            this.cmbBaseADJChecked.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Insert), serializableAppearanceObject1, "добавить новое уточнение", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "изменить порядок уточнений", null, null, true)});
            this.cmbBaseADJChecked.Properties.DisplayMember = "SSA_NAME";
            this.cmbBaseADJChecked.Properties.DropDownRows = 15;
            this.cmbBaseADJChecked.Properties.IncrementalSearch = true;
            this.cmbBaseADJChecked.Properties.SelectAllItemVisible = false;
            this.cmbBaseADJChecked.Properties.SeparatorChar = '!';
            this.cmbBaseADJChecked.Properties.ValueMember = "SSA_ID";
            this.cmbBaseADJChecked.Properties.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbADJChecked_Properties_CloseUp);
            this.cmbBaseADJChecked.Properties.Popup += new System.EventHandler(this.cmbBaseADJChecked_Properties_Popup);
            this.cmbBaseADJChecked.Size = new System.Drawing.Size(350, 20);
            this.cmbBaseADJChecked.TabIndex = 3;
            this.cmbBaseADJChecked.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbADJChecked_ButtonClick);
            this.cmbBaseADJChecked.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cmbBaseADJChecked_CustomDisplayText);
            this.cmbBaseADJChecked.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFillADJChecked_KeyDown);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 165);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(64, 13);
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = "Цвет грунта";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 135);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Уточнение";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 105);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(77, 13);
            this.labelControl5.TabIndex = 18;
            this.labelControl5.Text = "Разновидность";
            // 
            // cmbBaseSubkind
            // 
            this.cmbBaseSubkind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBaseSubkind.Location = new System.Drawing.Point(95, 102);
            this.cmbBaseSubkind.Name = "cmbBaseSubkind";
            this.cmbBaseSubkind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBaseSubkind.Properties.PopupControl = this.popupSelectSubkinds;
            this.cmbBaseSubkind.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.cmbBaseSubkind.Properties.ShowPopupCloseButton = false;
            this.cmbBaseSubkind.Size = new System.Drawing.Size(350, 20);
            this.cmbBaseSubkind.TabIndex = 2;
            this.cmbBaseSubkind.EditValueChanged += new System.EventHandler(this.cmbBaseSubkind_EditValueChanged);
            this.cmbBaseSubkind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBaseSubkind_KeyPress);
            // 
            // popupSelectSubkinds
            // 
            this.popupSelectSubkinds.AutoSize = true;
            this.popupSelectSubkinds.Controls.Add(this.gridFillSubkind);
            this.popupSelectSubkinds.Controls.Add(this.panelControl1);
            this.popupSelectSubkinds.Location = new System.Drawing.Point(4, 408);
            this.popupSelectSubkinds.Name = "popupSelectSubkinds";
            this.popupSelectSubkinds.Size = new System.Drawing.Size(400, 383);
            this.popupSelectSubkinds.TabIndex = 19;
            // 
            // gridFillSubkind
            // 
            this.gridFillSubkind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFillSubkind.Location = new System.Drawing.Point(0, 0);
            this.gridFillSubkind.MainView = this.viewFillSubkind;
            this.gridFillSubkind.Name = "gridFillSubkind";
            this.gridFillSubkind.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repSelectSubkindCheckEdit,
            this.repositoryItemPictureEdit3});
            this.gridFillSubkind.Size = new System.Drawing.Size(400, 351);
            this.gridFillSubkind.TabIndex = 0;
            this.gridFillSubkind.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFillSubkind});
            // 
            // viewFillSubkind
            // 
            this.viewFillSubkind.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewFillSubkind.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17});
            this.viewFillSubkind.GridControl = this.gridFillSubkind;
            this.viewFillSubkind.GroupCount = 1;
            this.viewFillSubkind.Name = "viewFillSubkind";
            this.viewFillSubkind.OptionsBehavior.AutoExpandAllGroups = true;
            this.viewFillSubkind.OptionsView.RowAutoHeight = true;
            this.viewFillSubkind.OptionsView.ShowGroupPanel = false;
            this.viewFillSubkind.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn15, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.viewFillSubkind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewFillSubkind_KeyDown);
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "gridColumn13";
            this.gridColumn13.FieldName = "SS_ID";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = " ";
            this.gridColumn14.ColumnEdit = this.repSelectSubkindCheckEdit;
            this.gridColumn14.FieldName = "SS_CHECK";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            this.gridColumn14.Width = 47;
            // 
            // repSelectSubkindCheckEdit
            // 
            this.repSelectSubkindCheckEdit.AutoHeight = false;
            this.repSelectSubkindCheckEdit.Name = "repSelectSubkindCheckEdit";
            this.repSelectSubkindCheckEdit.ValueChecked = "1";
            this.repSelectSubkindCheckEdit.ValueUnchecked = "0";
            this.repSelectSubkindCheckEdit.EditValueChanged += new System.EventHandler(this.repSelectSubkindCheckEdit_EditValueChanged);
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Группировка";
            this.gridColumn15.FieldName = "GT_NAME";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowEdit = false;
            this.gridColumn15.OptionsColumn.ReadOnly = true;
            this.gridColumn15.Width = 127;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Разновидность";
            this.gridColumn16.FieldName = "SS_NAME";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.OptionsColumn.ReadOnly = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 1;
            this.gridColumn16.Width = 285;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Штриховка";
            this.gridColumn17.ColumnEdit = this.repositoryItemPictureEdit3;
            this.gridColumn17.FieldName = "CLT_IMAGE";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.OptionsColumn.AllowFocus = false;
            this.gridColumn17.OptionsColumn.ReadOnly = true;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 2;
            // 
            // repositoryItemPictureEdit3
            // 
            this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            this.repositoryItemPictureEdit3.NullText = " ";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnPopupOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 351);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(400, 32);
            this.panelControl1.TabIndex = 1;
            // 
            // btnPopupOK
            // 
            this.btnPopupOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPopupOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPopupOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPopupOK.Location = new System.Drawing.Point(322, 5);
            this.btnPopupOK.Name = "btnPopupOK";
            this.btnPopupOK.Size = new System.Drawing.Size(75, 23);
            this.btnPopupOK.TabIndex = 0;
            this.btnPopupOK.Text = "Закрыть";
            this.btnPopupOK.Click += new System.EventHandler(this.btnPopupOK_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 75);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(57, 13);
            this.labelControl8.TabIndex = 19;
            this.labelControl8.Text = "Вид грунта";
            // 
            // chkDefineFiller
            // 
            this.chkDefineFiller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDefineFiller.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkDefineFiller.Location = new System.Drawing.Point(286, 162);
            this.chkDefineFiller.Name = "chkDefineFiller";
            this.chkDefineFiller.Properties.Caption = "Определить заполнитель";
            this.chkDefineFiller.Size = new System.Drawing.Size(159, 19);
            this.chkDefineFiller.TabIndex = 5;
            this.chkDefineFiller.CheckedChanged += new System.EventHandler(this.chkDefineFiller_CheckedChanged);
            this.chkDefineFiller.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.chkDefineFiller_EditValueChanging);
            // 
            // pageFiller
            // 
            this.pageFiller.Controls.Add(this.cmbFillerSoilColor);
            this.pageFiller.Controls.Add(this.labelControl7);
            this.pageFiller.Controls.Add(this.cmbFillerADJChecked);
            this.pageFiller.Controls.Add(this.labelControl3);
            this.pageFiller.Controls.Add(this.cmbFillKind);
            this.pageFiller.Controls.Add(this.labelControl6);
            this.pageFiller.Controls.Add(this.cmbFillSubkind);
            this.pageFiller.Controls.Add(this.labelControl4);
            this.pageFiller.Controls.Add(this.gridControl1);
            this.pageFiller.Name = "pageFiller";
            this.pageFiller.PageEnabled = false;
            this.pageFiller.Size = new System.Drawing.Size(456, 192);
            this.pageFiller.Tag = "1";
            this.pageFiller.Text = "Заполнитель";
            // 
            // cmbFillerSoilColor
            // 
            this.cmbFillerSoilColor.Location = new System.Drawing.Point(95, 100);
            this.cmbFillerSoilColor.Name = "cmbFillerSoilColor";
            this.cmbFillerSoilColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillerSoilColor.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFillerSoilColor_Properties_KeyDown);
            this.cmbFillerSoilColor.Size = new System.Drawing.Size(175, 20);
            this.cmbFillerSoilColor.TabIndex = 23;
            this.cmbFillerSoilColor.EditValueChanged += new System.EventHandler(this.cmbFillerSoilColor_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 103);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(64, 13);
            this.labelControl7.TabIndex = 24;
            this.labelControl7.Text = "Цвет грунта";
            // 
            // cmbFillerADJChecked
            // 
            this.cmbFillerADJChecked.EditValue = "";
            this.cmbFillerADJChecked.Location = new System.Drawing.Point(95, 70);
            this.cmbFillerADJChecked.Name = "cmbFillerADJChecked";
            this.cmbFillerADJChecked.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Insert), serializableAppearanceObject3, "добавить новое уточнение", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "изменить порядок уточнений", null, null, true)});
            this.cmbFillerADJChecked.Properties.DisplayMember = "SSA_NAME";
            this.cmbFillerADJChecked.Properties.DropDownRows = 15;
            this.cmbFillerADJChecked.Properties.IncrementalSearch = true;
            this.cmbFillerADJChecked.Properties.SelectAllItemVisible = false;
            this.cmbFillerADJChecked.Properties.SeparatorChar = '!';
            this.cmbFillerADJChecked.Properties.ValueMember = "SSA_ID";
            this.cmbFillerADJChecked.Properties.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbFillerADJChecked_Properties_CloseUp);
            this.cmbFillerADJChecked.Properties.Popup += new System.EventHandler(this.cmbFillerADJChecked_Properties_Popup);
            this.cmbFillerADJChecked.Size = new System.Drawing.Size(350, 20);
            this.cmbFillerADJChecked.TabIndex = 21;
            this.cmbFillerADJChecked.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbFillerADJChecked_ButtonClick);
            this.cmbFillerADJChecked.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cmbFillerADJChecked_CustomDisplayText);
            this.cmbFillerADJChecked.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFillerADJChecked_KeyDown);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 73);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 13);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Уточнение";
            // 
            // cmbFillKind
            // 
            this.cmbFillKind.Location = new System.Drawing.Point(95, 10);
            this.cmbFillKind.Name = "cmbFillKind";
            this.cmbFillKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillKind.Properties.DisplayMember = "SK_KIND";
            this.cmbFillKind.Properties.ImmediatePopup = true;
            this.cmbFillKind.Properties.NullText = "";
            this.cmbFillKind.Properties.PopupFormMinSize = new System.Drawing.Size(630, 0);
            this.cmbFillKind.Properties.PopupFormSize = new System.Drawing.Size(500, 0);
            this.cmbFillKind.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2});
            this.cmbFillKind.Properties.ValueMember = "SK_ID";
            this.cmbFillKind.Properties.View = this.viewFillKind;
            this.cmbFillKind.Size = new System.Drawing.Size(350, 20);
            this.cmbFillKind.TabIndex = 16;
            this.cmbFillKind.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cmbFillKind_QueryPopUp);
            this.cmbFillKind.EditValueChanged += new System.EventHandler(this.cmbFillKind_EditValueChanged);
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.NullText = " ";
            // 
            // viewFillKind
            // 
            this.viewFillKind.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColSC_ID,
            this.gridColSK_ID,
            this.gridColSC_NAME,
            this.gridColSK_GROUP,
            this.gridColSK_SUBGROUP1,
            this.gridColSK_SUBGROUP2,
            this.gridColSK_TYPE1,
            this.gridColSK_TYPE2,
            this.gridColSK_KIND,
            this.gridColCLT_IMAGE});
            this.viewFillKind.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.viewFillKind.GroupCount = 2;
            this.viewFillKind.Name = "viewFillKind";
            this.viewFillKind.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewFillKind.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewFillKind.OptionsBehavior.Editable = false;
            this.viewFillKind.OptionsBehavior.ReadOnly = true;
            this.viewFillKind.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewFillKind.OptionsView.EnableAppearanceEvenRow = true;
            this.viewFillKind.OptionsView.RowAutoHeight = true;
            this.viewFillKind.OptionsView.ShowAutoFilterRow = true;
            this.viewFillKind.OptionsView.ShowGroupPanel = false;
            this.viewFillKind.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColSC_NAME, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColSK_GROUP, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColSC_ID
            // 
            this.gridColSC_ID.Caption = "gridColSC_ID";
            this.gridColSC_ID.FieldName = "SC_ID";
            this.gridColSC_ID.Name = "gridColSC_ID";
            // 
            // gridColSK_ID
            // 
            this.gridColSK_ID.Caption = "gridColSK_ID";
            this.gridColSK_ID.FieldName = "SK_ID";
            this.gridColSK_ID.Name = "gridColSK_ID";
            // 
            // gridColSC_NAME
            // 
            this.gridColSC_NAME.Caption = "Класс грунта";
            this.gridColSC_NAME.FieldName = "SC_NAME";
            this.gridColSC_NAME.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.gridColSC_NAME.Name = "gridColSC_NAME";
            this.gridColSC_NAME.OptionsColumn.AllowEdit = false;
            this.gridColSC_NAME.OptionsColumn.ReadOnly = true;
            // 
            // gridColSK_GROUP
            // 
            this.gridColSK_GROUP.Caption = "Группа";
            this.gridColSK_GROUP.FieldName = "SK_GROUP";
            this.gridColSK_GROUP.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.gridColSK_GROUP.Name = "gridColSK_GROUP";
            this.gridColSK_GROUP.OptionsColumn.AllowEdit = false;
            this.gridColSK_GROUP.OptionsColumn.ReadOnly = true;
            // 
            // gridColSK_SUBGROUP1
            // 
            this.gridColSK_SUBGROUP1.Caption = "Подгруппа";
            this.gridColSK_SUBGROUP1.FieldName = "SK_SUBGROUP1";
            this.gridColSK_SUBGROUP1.Name = "gridColSK_SUBGROUP1";
            this.gridColSK_SUBGROUP1.OptionsColumn.AllowEdit = false;
            this.gridColSK_SUBGROUP1.OptionsColumn.ReadOnly = true;
            this.gridColSK_SUBGROUP1.Visible = true;
            this.gridColSK_SUBGROUP1.VisibleIndex = 0;
            // 
            // gridColSK_SUBGROUP2
            // 
            this.gridColSK_SUBGROUP2.Caption = "Подгруппа 2";
            this.gridColSK_SUBGROUP2.FieldName = "SK_SUBGROUP2";
            this.gridColSK_SUBGROUP2.Name = "gridColSK_SUBGROUP2";
            this.gridColSK_SUBGROUP2.OptionsColumn.AllowEdit = false;
            this.gridColSK_SUBGROUP2.OptionsColumn.ReadOnly = true;
            this.gridColSK_SUBGROUP2.Visible = true;
            this.gridColSK_SUBGROUP2.VisibleIndex = 1;
            // 
            // gridColSK_TYPE1
            // 
            this.gridColSK_TYPE1.Caption = "Тип";
            this.gridColSK_TYPE1.FieldName = "SK_TYPE1";
            this.gridColSK_TYPE1.Name = "gridColSK_TYPE1";
            this.gridColSK_TYPE1.OptionsColumn.AllowEdit = false;
            this.gridColSK_TYPE1.OptionsColumn.ReadOnly = true;
            this.gridColSK_TYPE1.Visible = true;
            this.gridColSK_TYPE1.VisibleIndex = 2;
            // 
            // gridColSK_TYPE2
            // 
            this.gridColSK_TYPE2.Caption = "Тип 2";
            this.gridColSK_TYPE2.FieldName = "SK_TYPE2";
            this.gridColSK_TYPE2.Name = "gridColSK_TYPE2";
            this.gridColSK_TYPE2.OptionsColumn.AllowEdit = false;
            this.gridColSK_TYPE2.OptionsColumn.ReadOnly = true;
            this.gridColSK_TYPE2.Visible = true;
            this.gridColSK_TYPE2.VisibleIndex = 3;
            // 
            // gridColSK_KIND
            // 
            this.gridColSK_KIND.Caption = "Вид";
            this.gridColSK_KIND.FieldName = "SK_KIND";
            this.gridColSK_KIND.Name = "gridColSK_KIND";
            this.gridColSK_KIND.OptionsColumn.AllowEdit = false;
            this.gridColSK_KIND.OptionsColumn.ReadOnly = true;
            this.gridColSK_KIND.Visible = true;
            this.gridColSK_KIND.VisibleIndex = 4;
            // 
            // gridColCLT_IMAGE
            // 
            this.gridColCLT_IMAGE.Caption = "Штриховка";
            this.gridColCLT_IMAGE.ColumnEdit = this.repositoryItemPictureEdit2;
            this.gridColCLT_IMAGE.FieldName = "CLT_IMAGE";
            this.gridColCLT_IMAGE.Name = "gridColCLT_IMAGE";
            this.gridColCLT_IMAGE.OptionsColumn.AllowEdit = false;
            this.gridColCLT_IMAGE.OptionsColumn.ReadOnly = true;
            this.gridColCLT_IMAGE.Visible = true;
            this.gridColCLT_IMAGE.VisibleIndex = 5;
            this.gridColCLT_IMAGE.Width = 50;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 43);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(77, 13);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "Разновидность";
            // 
            // cmbFillSubkind
            // 
            this.cmbFillSubkind.Location = new System.Drawing.Point(95, 40);
            this.cmbFillSubkind.Name = "cmbFillSubkind";
            this.cmbFillSubkind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillSubkind.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.cmbFillSubkind.Properties.ShowPopupCloseButton = false;
            this.cmbFillSubkind.Size = new System.Drawing.Size(350, 20);
            this.cmbFillSubkind.TabIndex = 17;
            this.cmbFillSubkind.EditValueChanged += new System.EventHandler(this.cmbFillSubkind_EditValueChanged);
            this.cmbFillSubkind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFillSubkind_KeyPress);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 13);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(57, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "Вид грунта";
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.gridControl1.Location = new System.Drawing.Point(15, 260);
            this.gridControl1.MainView = this.gridView5;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3});
            this.gridControl1.Size = new System.Drawing.Size(739, 109);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.UseEmbeddedNavigator = true;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // gridView5
            // 
            this.gridView5.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView5.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView5.Appearance.Row.Options.UseTextOptions = true;
            this.gridView5.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView5.GridControl = this.gridControl1;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsView.RowAutoHeight = true;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            this.gridView5.OptionsView.ShowViewCaption = true;
            this.gridView5.ViewCaption = "Разновидность";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Наименование";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Уточнение";
            this.gridColumn2.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            // 
            // panelRes
            // 
            this.panelRes.Controls.Add(this.btnOK);
            this.panelRes.Controls.Add(this.memoActualText);
            this.panelRes.Controls.Add(this.panelControl2);
            this.panelRes.Controls.Add(this.memoAutoText);
            this.panelRes.Controls.Add(this.labelControl2);
            this.panelRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRes.Location = new System.Drawing.Point(0, 216);
            this.panelRes.Name = "panelRes";
            this.panelRes.Padding = new System.Windows.Forms.Padding(2);
            this.panelRes.Size = new System.Drawing.Size(460, 154);
            this.panelRes.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(193, 131);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 18);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "Закрыть";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // memoActualText
            // 
            this.memoActualText.Dock = System.Windows.Forms.DockStyle.Top;
            this.memoActualText.Location = new System.Drawing.Point(5, 90);
            this.memoActualText.Name = "memoActualText";
            this.memoActualText.Properties.MaxLength = 2000;
            this.memoActualText.Size = new System.Drawing.Size(450, 38);
            this.memoActualText.TabIndex = 8;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnCopyText);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(5, 65);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(450, 25);
            this.panelControl2.TabIndex = 9;
            // 
            // btnCopyText
            // 
            this.btnCopyText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopyText.Location = new System.Drawing.Point(206, 4);
            this.btnCopyText.Name = "btnCopyText";
            this.btnCopyText.Size = new System.Drawing.Size(40, 15);
            this.btnCopyText.TabIndex = 7;
            this.btnCopyText.Text = "=";
            this.btnCopyText.ToolTipTitle = "перенести описание";
            this.btnCopyText.Click += new System.EventHandler(this.btnCopyText_Click);
            // 
            // memoAutoText
            // 
            this.memoAutoText.Dock = System.Windows.Forms.DockStyle.Top;
            this.memoAutoText.Location = new System.Drawing.Point(5, 25);
            this.memoAutoText.Name = "memoAutoText";
            this.memoAutoText.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(253)))), ((int)(((byte)(217)))));
            this.memoAutoText.Properties.Appearance.Options.UseBackColor = true;
            this.memoAutoText.Properties.ReadOnly = true;
            this.memoAutoText.Size = new System.Drawing.Size(450, 40);
            this.memoAutoText.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new System.Drawing.Point(5, 5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelControl2.Size = new System.Drawing.Size(450, 20);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Описание грунта";
            // 
            // ucSoilDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.popupSelectSubkinds);
            this.Controls.Add(this.panelRes);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucSoilDescription";
            this.Size = new System.Drawing.Size(460, 794);
            this.Load += new System.EventHandler(this.ucSoilDescription_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabSoilSelect)).EndInit();
            this.tabSoilSelect.ResumeLayout(false);
            this.pageBase.ResumeLayout(false);
            this.pageBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoLabText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSoilColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBaseKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBaseKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBaseADJChecked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBaseSubkind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSelectSubkinds)).EndInit();
            this.popupSelectSubkinds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFillSubkind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFillSubkind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSelectSubkindCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDefineFiller.Properties)).EndInit();
            this.pageFiller.ResumeLayout(false);
            this.pageFiller.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillerSoilColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillerADJChecked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFillKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillSubkind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRes)).EndInit();
            this.panelRes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoActualText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoAutoText.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabControl tabSoilSelect;
        private DevExpress.XtraTab.XtraTabPage pageBase;
        private DevExpress.XtraTab.XtraTabPage pageFiller;
        private DevExpress.XtraEditors.GridLookUpEdit cmbFillKind;
        private DevExpress.XtraGrid.Views.Grid.GridView viewFillKind;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSC_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSK_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSC_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSK_GROUP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSK_SUBGROUP1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSK_SUBGROUP2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSK_TYPE1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSK_TYPE2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSK_KIND;
        private DevExpress.XtraGrid.Columns.GridColumn gridColCLT_IMAGE;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbBaseADJChecked;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PopupContainerEdit cmbFillSubkind;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.GridControl gridFillSubkind;
        private DevExpress.XtraGrid.Views.Grid.GridView viewFillSubkind;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repSelectSubkindCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.PanelControl panelRes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit memoAutoText;
        private DevExpress.XtraEditors.MemoEdit memoActualText;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnCopyText;
        private DevExpress.XtraEditors.CheckEdit chkDefineFiller;
        private DevExpress.XtraGrid.Views.Grid.GridView viewBaseKind;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PopupContainerEdit cmbBaseSubkind;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbSoilColor;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        public DevExpress.XtraEditors.PopupContainerControl popupSelectSubkinds;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPopupOK;
        public DevExpress.XtraEditors.GridLookUpEdit cmbBaseKind;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFillerSoilColor;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbFillerADJChecked;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnSuperButton;
        private DevExpress.XtraEditors.MemoEdit memoLabText;
    }
}
