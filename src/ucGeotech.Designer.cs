namespace GarveVel
{
    partial class ucGeotech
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridGeotech = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewGeotech = new DRARARO_Utils.GridEx.GridViewEx();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGB_NAME = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGeoindexPopup = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridGeoindex = new DevExpress.XtraGrid.GridControl();
            this.viewGeoIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGeoindexTexture = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgListPatterns = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSD_TEXTMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGeotechSoilTexture = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGeotechAdjTexture = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgListPatternsBore = new System.Windows.Forms.ImageList(this.components);
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGeotechColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.repSoilDescrGridLookup = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucSoilDescription1 = new GarveVel.ucSoilDescription();
            this.repGeoIndex = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintGeotech = new DevExpress.XtraEditors.SimpleButton();
            this.btnGeotechBhList = new DevExpress.XtraEditors.SimpleButton();
            this.btnReports = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowGeoLabs = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpCopyToAll = new DevExpress.XtraEditors.GroupControl();
            this.btnCopyAllGbToAllBh = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopySingleGbToAllBh = new DevExpress.XtraEditors.SimpleButton();
            this.grpCopyToSingle = new DevExpress.XtraEditors.GroupControl();
            this.btnCopyAllGbToSingleBh = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopySingleGbToSingleBh = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeotech)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGeotech)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGB_NAME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoindexPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).BeginInit();
            this.popupContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeoindex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGeoIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoindexTexture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSD_TEXTMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechSoilTexture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechAdjTexture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSoilDescrGridLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCopyToAll)).BeginInit();
            this.grpCopyToAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCopyToSingle)).BeginInit();
            this.grpCopyToSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridGeotech
            // 
            this.gridGeotech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridGeotech.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGeotech.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridGeotech.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridGeotech_EmbeddedNavigator_ButtonClick);
            this.gridGeotech.Location = new System.Drawing.Point(0, 0);
            this.gridGeotech.MainView = this.viewGeotech;
            this.gridGeotech.MenuManager = this.barManager1;
            this.gridGeotech.Name = "gridGeotech";
            this.gridGeotech.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repSoilDescrGridLookup,
            this.repGeotechSoilTexture,
            this.repGeotechAdjTexture,
            this.repGeotechColor,
            this.repGeoindexPopup,
            this.repGeoIndex,
            this.repGB_NAME,
            this.repSD_TEXTMemo});
            this.gridGeotech.Size = new System.Drawing.Size(652, 403);
            this.gridGeotech.TabIndex = 6;
            this.gridGeotech.UseEmbeddedNavigator = true;
            this.gridGeotech.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewGeotech});
            // 
            // viewGeotech
            // 
            this.viewGeotech.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewGeotech.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewGeotech.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewGeotech.Appearance.Row.Options.UseTextOptions = true;
            this.viewGeotech.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.viewGeotech.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.viewGeotech.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewGeotech.ColumnPanelRowHeight = 40;
            this.viewGeotech.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn14,
            this.gridColumn9,
            this.gridColumn30,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19});
            this.viewGeotech.GridControl = this.gridGeotech;
            this.viewGeotech.Name = "viewGeotech";
            this.viewGeotech.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.viewGeotech.OptionsDetail.AllowZoomDetail = false;
            this.viewGeotech.OptionsDetail.EnableMasterViewMode = false;
            this.viewGeotech.OptionsDetail.ShowDetailTabs = false;
            this.viewGeotech.OptionsView.RowAutoHeight = true;
            this.viewGeotech.OptionsView.ShowDetailButtons = false;
            this.viewGeotech.OptionsView.ShowGroupPanel = false;
            this.viewGeotech.OptionsView.ShowViewCaption = true;
            this.viewGeotech.ViewCaption = "Инженерно-геологические элементы";
            this.viewGeotech.CancelUpdateCurrentRowEx += new System.EventHandler(this.viewGeotech_CancelUpdateCurrentRowEx);
            this.viewGeotech.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.viewGeotech_CustomRowCellEditForEditing);
            this.viewGeotech.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewGeotech_InitNewRow);
            this.viewGeotech.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewGeotech_FocusedRowChanged);
            this.viewGeotech.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewGeotech_ValidateRow);
            this.viewGeotech.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewGeotech_RowUpdated);
            this.viewGeotech.RowCountChanged += new System.EventHandler(this.viewGeotech_RowCountChanged);
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "GB_ID";
            this.gridColumn11.FieldName = "GB_ID";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "SD_ID";
            this.gridColumn12.FieldName = "SD_ID";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "OR_ID";
            this.gridColumn6.FieldName = "OR_ID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "GI_ID";
            this.gridColumn7.FieldName = "GI_ID";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "№ п/п";
            this.gridColumn14.FieldName = "GB_NMB";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.OptionsColumn.AllowFocus = false;
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.OptionsColumn.ReadOnly = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            this.gridColumn14.Width = 47;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Г.Э.";
            this.gridColumn9.ColumnEdit = this.repGB_NAME;
            this.gridColumn9.FieldName = "GB_NAME";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 39;
            // 
            // repGB_NAME
            // 
            this.repGB_NAME.AutoHeight = false;
            this.repGB_NAME.MaxLength = 3;
            this.repGB_NAME.Name = "repGB_NAME";
            // 
            // gridColumn30
            // 
            this.gridColumn30.AppearanceCell.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridColumn30.AppearanceCell.Options.UseFont = true;
            this.gridColumn30.Caption = "Геоиндекс";
            this.gridColumn30.ColumnEdit = this.repGeoindexPopup;
            this.gridColumn30.FieldName = "GI_CODE";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 2;
            this.gridColumn30.Width = 61;
            // 
            // repGeoindexPopup
            // 
            this.repGeoindexPopup.AutoHeight = false;
            this.repGeoindexPopup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repGeoindexPopup.CloseOnLostFocus = false;
            this.repGeoindexPopup.CloseOnOuterMouseClick = false;
            this.repGeoindexPopup.Name = "repGeoindexPopup";
            this.repGeoindexPopup.PopupControl = this.popupContainerControl2;
            this.repGeoindexPopup.PopupFormMinSize = new System.Drawing.Size(350, 200);
            this.repGeoindexPopup.PopupFormSize = new System.Drawing.Size(450, 330);
            // 
            // popupContainerControl2
            // 
            this.popupContainerControl2.Controls.Add(this.gridGeoindex);
            this.popupContainerControl2.Location = new System.Drawing.Point(210, 23);
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.popupContainerControl2.Size = new System.Drawing.Size(436, 351);
            this.popupContainerControl2.TabIndex = 8;
            // 
            // gridGeoindex
            // 
            this.gridGeoindex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGeoindex.Location = new System.Drawing.Point(0, 0);
            this.gridGeoindex.MainView = this.viewGeoIndex;
            this.gridGeoindex.MenuManager = this.barManager1;
            this.gridGeoindex.Name = "gridGeoindex";
            this.gridGeoindex.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit1,
            this.repositoryItemRichTextEdit1,
            this.repGeoindexTexture});
            this.gridGeoindex.Size = new System.Drawing.Size(436, 351);
            this.gridGeoindex.TabIndex = 0;
            this.gridGeoindex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewGeoIndex});
            this.gridGeoindex.Enter += new System.EventHandler(this.gridGeoindex_Enter);
            // 
            // viewGeoIndex
            // 
            this.viewGeoIndex.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewGeoIndex.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewGeoIndex.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn8});
            this.viewGeoIndex.GridControl = this.gridGeoindex;
            this.viewGeoIndex.Name = "viewGeoIndex";
            this.viewGeoIndex.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewGeoIndex.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewGeoIndex.OptionsBehavior.Editable = false;
            this.viewGeoIndex.OptionsBehavior.ReadOnly = true;
            this.viewGeoIndex.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewGeoIndex.OptionsView.ShowGroupPanel = false;
            this.viewGeoIndex.DoubleClick += new System.EventHandler(this.viewGeoIndex_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn15";
            this.gridColumn1.FieldName = "GI_ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridColumn2.AppearanceCell.Options.UseFont = true;
            this.gridColumn2.Caption = "Шифр";
            this.gridColumn2.FieldName = "GI_CODE";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 81;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Наименование";
            this.gridColumn3.FieldName = "GI_NAME";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 127;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Цвет";
            this.gridColumn4.ColumnEdit = this.repositoryItemColorEdit1;
            this.gridColumn4.FieldName = "GI_COLOR";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 58;
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Примечание";
            this.gridColumn5.FieldName = "GI_NOTE";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 118;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Штриховка";
            this.gridColumn8.ColumnEdit = this.repGeoindexTexture;
            this.gridColumn8.FieldName = "CLT_ID";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            // 
            // repGeoindexTexture
            // 
            this.repGeoindexTexture.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repGeoindexTexture.LargeImages = this.imgListPatterns;
            this.repGeoindexTexture.Name = "repGeoindexTexture";
            this.repGeoindexTexture.SmallImages = this.imgListPatterns;
            // 
            // imgListPatterns
            // 
            this.imgListPatterns.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListPatterns.ImageSize = new System.Drawing.Size(32, 32);
            this.imgListPatterns.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(780, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 403);
            this.barDockControlBottom.Size = new System.Drawing.Size(780, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 403);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(780, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 403);
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Rtf;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gridColumn16.AppearanceCell.Options.UseFont = true;
            this.gridColumn16.Caption = "Описание";
            this.gridColumn16.ColumnEdit = this.repSD_TEXTMemo;
            this.gridColumn16.FieldName = "SD_TEXT";
            this.gridColumn16.MinWidth = 200;
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 3;
            this.gridColumn16.Width = 200;
            // 
            // repSD_TEXTMemo
            // 
            this.repSD_TEXTMemo.Name = "repSD_TEXTMemo";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Штриховка грунта";
            this.gridColumn17.ColumnEdit = this.repGeotechSoilTexture;
            this.gridColumn17.FieldName = "CLT_ID";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 4;
            this.gridColumn17.Width = 82;
            // 
            // repGeotechSoilTexture
            // 
            this.repGeotechSoilTexture.Appearance.Options.UseTextOptions = true;
            this.repGeotechSoilTexture.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repGeotechSoilTexture.AutoHeight = false;
            this.repGeotechSoilTexture.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repGeotechSoilTexture.LargeImages = this.imgListPatterns;
            this.repGeotechSoilTexture.Name = "repGeotechSoilTexture";
            this.repGeotechSoilTexture.PopupFormSize = new System.Drawing.Size(250, 0);
            this.repGeotechSoilTexture.SmallImages = this.imgListPatterns;
            this.repGeotechSoilTexture.SelectedIndexChanged += new System.EventHandler(this.repGeotechSoilTexture_SelectedIndexChanged);
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Штриховка уточнения";
            this.gridColumn18.ColumnEdit = this.repGeotechAdjTexture;
            this.gridColumn18.FieldName = "CLT_ADJ_ID";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 5;
            this.gridColumn18.Width = 106;
            // 
            // repGeotechAdjTexture
            // 
            this.repGeotechAdjTexture.Appearance.Options.UseTextOptions = true;
            this.repGeotechAdjTexture.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repGeotechAdjTexture.AutoHeight = false;
            this.repGeotechAdjTexture.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repGeotechAdjTexture.LargeImages = this.imgListPatternsBore;
            this.repGeotechAdjTexture.Name = "repGeotechAdjTexture";
            this.repGeotechAdjTexture.PopupFormSize = new System.Drawing.Size(250, 0);
            this.repGeotechAdjTexture.SmallImages = this.imgListPatternsBore;
            // 
            // imgListPatternsBore
            // 
            this.imgListPatternsBore.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListPatternsBore.ImageSize = new System.Drawing.Size(32, 32);
            this.imgListPatternsBore.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Цвет";
            this.gridColumn19.ColumnEdit = this.repGeotechColor;
            this.gridColumn19.FieldName = "SD_COLOR";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 6;
            this.gridColumn19.Width = 84;
            // 
            // repGeotechColor
            // 
            this.repGeotechColor.AutoHeight = false;
            this.repGeotechColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repGeotechColor.Name = "repGeotechColor";
            this.repGeotechColor.StoreColorAsInteger = true;
            this.repGeotechColor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // repSoilDescrGridLookup
            // 
            this.repSoilDescrGridLookup.AutoHeight = false;
            this.repSoilDescrGridLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repSoilDescrGridLookup.CloseOnLostFocus = false;
            this.repSoilDescrGridLookup.CloseOnOuterMouseClick = false;
            this.repSoilDescrGridLookup.Name = "repSoilDescrGridLookup";
            this.repSoilDescrGridLookup.NullText = " ";
            this.repSoilDescrGridLookup.PopupControl = this.popupContainerControl1;
            this.repSoilDescrGridLookup.PopupSizeable = false;
            this.repSoilDescrGridLookup.ShowPopupCloseButton = false;
            this.repSoilDescrGridLookup.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repSoilDescrGridLookup_QueryResultValue);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.ucSoilDescription1);
            this.popupContainerControl1.Location = new System.Drawing.Point(1, 1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(459, 370);
            this.popupContainerControl1.TabIndex = 9;
            // 
            // ucSoilDescription1
            // 
            this.ucSoilDescription1.BackColor = System.Drawing.Color.Transparent;
            this.ucSoilDescription1.BS_ID = 0;
            this.ucSoilDescription1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSoilDescription1.GB_ID = 0;
            this.ucSoilDescription1.Location = new System.Drawing.Point(0, 0);
            this.ucSoilDescription1.Name = "ucSoilDescription1";
            this.ucSoilDescription1.Size = new System.Drawing.Size(459, 370);
            this.ucSoilDescription1.TabIndex = 0;
            this.ucSoilDescription1.ucBS_WATER_LEVEL = null;
            this.ucSoilDescription1.ucSD_ID = null;
            this.ucSoilDescription1.ucTextUser = "";
            this.ucSoilDescription1.ucClickOK += new System.EventHandler(this.ucSoilDescription1_ucClickOK);
            // 
            // repGeoIndex
            // 
            this.repGeoIndex.Appearance.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.repGeoIndex.Appearance.Options.UseFont = true;
            this.repGeoIndex.Name = "repGeoIndex";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.popupContainerControl2);
            this.panelControl1.Controls.Add(this.gridGeotech);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(780, 403);
            this.panelControl1.TabIndex = 9;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrintGeotech);
            this.panelControl2.Controls.Add(this.btnGeotechBhList);
            this.panelControl2.Controls.Add(this.btnReports);
            this.panelControl2.Controls.Add(this.btnShowGeoLabs);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.grpCopyToAll);
            this.panelControl2.Controls.Add(this.grpCopyToSingle);
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(652, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(128, 403);
            this.panelControl2.TabIndex = 9;
            // 
            // btnPrintGeotech
            // 
            this.btnPrintGeotech.Location = new System.Drawing.Point(14, 370);
            this.btnPrintGeotech.Name = "btnPrintGeotech";
            this.btnPrintGeotech.Size = new System.Drawing.Size(100, 23);
            this.btnPrintGeotech.TabIndex = 9;
            this.btnPrintGeotech.Text = "Печать";
            this.btnPrintGeotech.Click += new System.EventHandler(this.btnPrintGeotech_Click);
            // 
            // btnGeotechBhList
            // 
            this.btnGeotechBhList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGeotechBhList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGeotechBhList.Location = new System.Drawing.Point(14, 274);
            this.btnGeotechBhList.Name = "btnGeotechBhList";
            this.btnGeotechBhList.Size = new System.Drawing.Size(100, 23);
            this.btnGeotechBhList.TabIndex = 8;
            this.btnGeotechBhList.Text = "Список скважин";
            this.btnGeotechBhList.Click += new System.EventHandler(this.btnGeotechBhList_Click);
            // 
            // btnReports
            // 
            this.btnReports.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReports.Location = new System.Drawing.Point(14, 340);
            this.btnReports.Name = "btnReports";
            this.btnReports.Size = new System.Drawing.Size(100, 23);
            this.btnReports.TabIndex = 7;
            this.btnReports.Text = "Отчеты";
            this.btnReports.Visible = false;
            this.btnReports.Click += new System.EventHandler(this.btnReports_Click);
            // 
            // btnShowGeoLabs
            // 
            this.btnShowGeoLabs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShowGeoLabs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowGeoLabs.Location = new System.Drawing.Point(14, 307);
            this.btnShowGeoLabs.Name = "btnShowGeoLabs";
            this.btnShowGeoLabs.Size = new System.Drawing.Size(100, 23);
            this.btnShowGeoLabs.TabIndex = 7;
            this.btnShowGeoLabs.Text = "Cтат.анализ";
            this.btnShowGeoLabs.Click += new System.EventHandler(this.btnShowGeoLabs_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.Location = new System.Drawing.Point(4, 205);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Переместить ИГЭ";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(5, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(119, 26);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Копировать                  во все скважины";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(119, 26);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Копировать                  в текущую скважину";
            // 
            // grpCopyToAll
            // 
            this.grpCopyToAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpCopyToAll.Controls.Add(this.btnCopyAllGbToAllBh);
            this.grpCopyToAll.Controls.Add(this.btnCopySingleGbToAllBh);
            this.grpCopyToAll.Location = new System.Drawing.Point(4, 131);
            this.grpCopyToAll.Name = "grpCopyToAll";
            this.grpCopyToAll.ShowCaption = false;
            this.grpCopyToAll.Size = new System.Drawing.Size(120, 63);
            this.grpCopyToAll.TabIndex = 5;
            this.grpCopyToAll.Text = "Переместить ИГЭ";
            // 
            // btnCopyAllGbToAllBh
            // 
            this.btnCopyAllGbToAllBh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopyAllGbToAllBh.Location = new System.Drawing.Point(10, 34);
            this.btnCopyAllGbToAllBh.Name = "btnCopyAllGbToAllBh";
            this.btnCopyAllGbToAllBh.Size = new System.Drawing.Size(100, 23);
            this.btnCopyAllGbToAllBh.TabIndex = 0;
            this.btnCopyAllGbToAllBh.Text = "все ИГЭ";
            this.btnCopyAllGbToAllBh.Click += new System.EventHandler(this.btnCopyAllGbToAllBh_Click);
            // 
            // btnCopySingleGbToAllBh
            // 
            this.btnCopySingleGbToAllBh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopySingleGbToAllBh.Location = new System.Drawing.Point(10, 6);
            this.btnCopySingleGbToAllBh.Name = "btnCopySingleGbToAllBh";
            this.btnCopySingleGbToAllBh.Size = new System.Drawing.Size(100, 23);
            this.btnCopySingleGbToAllBh.TabIndex = 0;
            this.btnCopySingleGbToAllBh.Text = "выбранный ИГЭ";
            this.btnCopySingleGbToAllBh.Click += new System.EventHandler(this.btnCopySingleGbToAllBh_Click);
            // 
            // grpCopyToSingle
            // 
            this.grpCopyToSingle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpCopyToSingle.Controls.Add(this.btnCopyAllGbToSingleBh);
            this.grpCopyToSingle.Controls.Add(this.btnCopySingleGbToSingleBh);
            this.grpCopyToSingle.Location = new System.Drawing.Point(4, 33);
            this.grpCopyToSingle.Name = "grpCopyToSingle";
            this.grpCopyToSingle.ShowCaption = false;
            this.grpCopyToSingle.Size = new System.Drawing.Size(120, 63);
            this.grpCopyToSingle.TabIndex = 5;
            this.grpCopyToSingle.Text = "Копировать в скважину";
            // 
            // btnCopyAllGbToSingleBh
            // 
            this.btnCopyAllGbToSingleBh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopyAllGbToSingleBh.Location = new System.Drawing.Point(10, 33);
            this.btnCopyAllGbToSingleBh.Name = "btnCopyAllGbToSingleBh";
            this.btnCopyAllGbToSingleBh.Size = new System.Drawing.Size(100, 23);
            this.btnCopyAllGbToSingleBh.TabIndex = 0;
            this.btnCopyAllGbToSingleBh.Text = "все ИГЭ";
            this.btnCopyAllGbToSingleBh.Click += new System.EventHandler(this.btnCopyAllGbToSingleBh_Click);
            // 
            // btnCopySingleGbToSingleBh
            // 
            this.btnCopySingleGbToSingleBh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopySingleGbToSingleBh.Location = new System.Drawing.Point(10, 5);
            this.btnCopySingleGbToSingleBh.Name = "btnCopySingleGbToSingleBh";
            this.btnCopySingleGbToSingleBh.Size = new System.Drawing.Size(100, 23);
            this.btnCopySingleGbToSingleBh.TabIndex = 0;
            this.btnCopySingleGbToSingleBh.Text = "выбранный ИГЭ";
            this.btnCopySingleGbToSingleBh.Click += new System.EventHandler(this.btnCopySingleGbToSingleBh_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupControl1.Controls.Add(this.btnUp);
            this.groupControl1.Controls.Add(this.btnDown);
            this.groupControl1.Location = new System.Drawing.Point(4, 225);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(120, 35);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Переместить ИГЭ";
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnUp.Location = new System.Drawing.Point(67, 7);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(40, 23);
            this.btnUp.TabIndex = 2;
            this.btnUp.ToolTip = "вверх";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDown.Location = new System.Drawing.Point(13, 7);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(40, 23);
            this.btnDown.TabIndex = 1;
            this.btnDown.ToolTip = "вниз";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // ucGeotech
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(0, 320);
            this.Name = "ucGeotech";
            this.Size = new System.Drawing.Size(780, 403);
            ((System.ComponentModel.ISupportInitialize)(this.gridGeotech)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGeotech)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGB_NAME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoindexPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).EndInit();
            this.popupContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGeoindex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGeoIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoindexTexture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSD_TEXTMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechSoilTexture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechAdjTexture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSoilDescrGridLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repGeoIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCopyToAll)).EndInit();
            this.grpCopyToAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCopyToSingle)).EndInit();
            this.grpCopyToSingle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DRARARO_Utils.GridEx.GridViewEx viewGeotech;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repSoilDescrGridLookup;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repGeotechSoilTexture;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repGeotechAdjTexture;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repGeotechColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repGeoindexPopup;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridGeoindex;
        private DevExpress.XtraGrid.Views.Grid.GridView viewGeoIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private ucSoilDescription ucSoilDescription1;
        private System.Windows.Forms.ImageList imgListPatternsBore;
        private System.Windows.Forms.ImageList imgListPatterns;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repGeoIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DRARARO_Utils.GridEx.GridControlEx gridGeotech;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repGB_NAME;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl grpCopyToSingle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl grpCopyToAll;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnCopyAllGbToSingleBh;
        private DevExpress.XtraEditors.SimpleButton btnCopySingleGbToSingleBh;
        private DevExpress.XtraEditors.SimpleButton btnCopyAllGbToAllBh;
        private DevExpress.XtraEditors.SimpleButton btnCopySingleGbToAllBh;
        public DevExpress.XtraEditors.SimpleButton btnShowGeoLabs;
        private DevExpress.XtraEditors.SimpleButton btnGeotechBhList;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repSD_TEXTMemo;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repGeoindexTexture;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.XtraEditors.SimpleButton btnReports;
        private DevExpress.XtraEditors.SimpleButton btnPrintGeotech;
    }
}
