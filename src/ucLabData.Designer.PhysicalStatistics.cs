/*
 * Builds the physical-data screen layout: a bottom button bar, a depth popup grid, and 68
 * conditional colour rules on the analytic grid.
 */
namespace GarveVel
{
    public partial class ucLabData 
    {
        /// <summary>
        /// Only assigns properties, so every referenced control must already be constructed.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLabData));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition7 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition8 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition9 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition10 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition11 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition12 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition13 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition14 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition15 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition16 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition17 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition18 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition19 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition20 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition21 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition22 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition23 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition24 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition25 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition26 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition27 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition28 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition29 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition30 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition31 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition32 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition33 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition34 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition35 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition36 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition37 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition38 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition39 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition40 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition41 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition42 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition43 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition44 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition45 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition46 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition47 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition48 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition49 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition50 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition51 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition52 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition53 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition54 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition55 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition56 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition57 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition58 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition59 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition60 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition61 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition62 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition63 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition64 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition65 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition66 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition67 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition68 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition69 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition70 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition71 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition72 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition73 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition74 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.viewPhysical.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewPhysical_RowUpdated);
            this.viewPhysical.ColumnFilterChanged += new System.EventHandler(this.viewPhysical_ColumnFilterChanged);
            this.viewPhysical.RowCountChanged += new System.EventHandler(this.viewPhysical_RowCountChanged);
            this.panelControl11.Controls.Add(this.txtSampleSDText);
            this.panelControl11.Controls.Add(this.lbSampleSoilDescr);
            this.panelControl11.Controls.Add(this.btnPhysicCellIgnore);
            this.panelControl11.Controls.Add(this.btnPhysicRowIgnore);
            this.panelControl11.Controls.Add(this.btnSumCorrect);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl11.Location = new System.Drawing.Point(0, 216);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(944, 31);
            this.panelControl11.TabIndex = 11;
            // 
            // txtSampleSDText
            // 
            this.txtSampleSDText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleSDText.Location = new System.Drawing.Point(163, 5);
            this.txtSampleSDText.MenuManager = this.barManager1;
            this.txtSampleSDText.Name = "txtSampleSDText";
            this.txtSampleSDText.Properties.ReadOnly = true;
            this.txtSampleSDText.Size = new System.Drawing.Size(420, 20);
            this.txtSampleSDText.TabIndex = 4;
            // 
            // lbSampleSoilDescr
            // 
            this.lbSampleSoilDescr.Location = new System.Drawing.Point(6, 9);
            this.lbSampleSoilDescr.Name = "lbSampleSoilDescr";
            this.lbSampleSoilDescr.Size = new System.Drawing.Size(137, 13);
            this.lbSampleSoilDescr.TabIndex = 3;
            this.lbSampleSoilDescr.Text = "Описание грунта (расчет):";
            // 
            // btnPhysicCellIgnore
            // 
            this.btnPhysicCellIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhysicCellIgnore.Location = new System.Drawing.Point(688, 3);
            this.btnPhysicCellIgnore.Name = "btnPhysicCellIgnore";
            this.btnPhysicCellIgnore.Size = new System.Drawing.Size(93, 23);
            this.btnPhysicCellIgnore.TabIndex = 2;
            this.btnPhysicCellIgnore.Text = "Показатель";
            this.btnPhysicCellIgnore.Click += new System.EventHandler(this.btnPhysicCellIgnore_Click);
            // 
            // btnPhysicRowIgnore
            // 
            this.btnPhysicRowIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhysicRowIgnore.Location = new System.Drawing.Point(589, 3);
            this.btnPhysicRowIgnore.Name = "btnPhysicRowIgnore";
            this.btnPhysicRowIgnore.Size = new System.Drawing.Size(93, 23);
            this.btnPhysicRowIgnore.TabIndex = 1;
            this.btnPhysicRowIgnore.Text = "Образец";
            this.btnPhysicRowIgnore.Click += new System.EventHandler(this.btnPhysicRowIgnore_Click);
            // 
            // btnSumCorrect
            // 
            this.btnSumCorrect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSumCorrect.Location = new System.Drawing.Point(797, 3);
            this.btnSumCorrect.Name = "btnSumCorrect";
            this.btnSumCorrect.Size = new System.Drawing.Size(142, 23);
            this.btnSumCorrect.TabIndex = 0;
            this.btnSumCorrect.Text = "Корректировка суммы";
            this.btnSumCorrect.Click += new System.EventHandler(this.btnSumCorrect_Click);
            // 
            // popDeep
            // 
            this.popDeep.AutoSize = true;
            this.popDeep.Controls.Add(this.gridDeep);
            this.popDeep.Location = new System.Drawing.Point(37, 74);
            this.popDeep.Name = "popDeep";
            this.popDeep.Size = new System.Drawing.Size(80, 150);
            this.popDeep.TabIndex = 5;
            // 
            // gridDeep
            // 
            this.gridDeep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridDeep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDeep.Location = new System.Drawing.Point(0, 0);
            this.gridDeep.MainView = this.viewDeep;
            this.gridDeep.Name = "gridDeep";
            this.gridDeep.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.gridDeep.Size = new System.Drawing.Size(80, 150);
            this.gridDeep.TabIndex = 0;
            this.gridDeep.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDeep});
            this.gridDeep.Click += new System.EventHandler(this.gridDeep_Click);
            // 
            // viewDeep
            // 
            this.viewDeep.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn67,
            this.gridColumn68});
            this.viewDeep.GridControl = this.gridDeep;
            this.viewDeep.Name = "viewDeep";
            this.viewDeep.OptionsView.ShowColumnHeaders = false;
            this.viewDeep.OptionsView.ShowGroupPanel = false;
            this.viewDeep.OptionsView.ShowIndicator = false;
            // 
            // gridColumn67
            // 
            this.gridColumn67.Caption = "SS_ID";
            this.gridColumn67.FieldName = "SS_ID";
            this.gridColumn67.Name = "gridColumn67";
            // 
            // gridColumn68
            // 
            this.gridColumn68.Caption = "Глубина";
            this.gridColumn68.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gridColumn68.FieldName = "SS_DEEP";
            this.gridColumn68.Name = "gridColumn68";
            this.gridColumn68.OptionsColumn.AllowEdit = false;
            this.gridColumn68.OptionsColumn.AllowFocus = false;
            this.gridColumn68.OptionsColumn.ReadOnly = true;
            this.gridColumn68.Visible = true;
            this.gridColumn68.VisibleIndex = 0;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(0, 247);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(944, 5);
            this.splitterControl1.TabIndex = 9;
            this.splitterControl1.TabStop = false;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.gridPhysicalAnalytic);
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 252);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(944, 315);
            this.panelControl2.TabIndex = 8;
            // 
            // gridPhysicalAnalytic
            // 
            this.gridPhysicalAnalytic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPhysicalAnalytic.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridPhysicalAnalytic.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridPhysicalAnalytic.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridPhysicalAnalytic.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridPhysicalAnalytic.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridPhysicalAnalytic.Location = new System.Drawing.Point(0, 101);
            this.gridPhysicalAnalytic.MainView = this.viewPhysicalAnalytic;
            this.gridPhysicalAnalytic.MenuManager = this.barManager1;
            this.gridPhysicalAnalytic.Name = "gridPhysicalAnalytic";
            this.gridPhysicalAnalytic.Size = new System.Drawing.Size(944, 214);
            this.gridPhysicalAnalytic.TabIndex = 6;
            this.gridPhysicalAnalytic.UseEmbeddedNavigator = true;
            this.gridPhysicalAnalytic.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPhysicalAnalytic});
            this.gridPhysicalAnalytic.Enter += new System.EventHandler(this.gridPhysicalAnalytic_Enter);
            // 
            // viewPhysicalAnalytic
            // 
            this.viewPhysicalAnalytic.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewPhysicalAnalytic.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewPhysicalAnalytic.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewPhysicalAnalytic.ColumnPanelRowHeight = 60;
            styleFormatCondition7.Appearance.BorderColor = System.Drawing.Color.Lime;
            styleFormatCondition7.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition7.Appearance.Options.UseBorderColor = true;
            styleFormatCondition7.Appearance.Options.UseFont = true;
            styleFormatCondition7.Appearance.Options.UseForeColor = true;
            styleFormatCondition8.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition8.Appearance.Options.UseBackColor = true;
            styleFormatCondition8.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition8.Value1 = 0.0099F;
            styleFormatCondition8.Value2 = 0.0699F;
            styleFormatCondition9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition9.Appearance.Options.UseBackColor = true;
            styleFormatCondition9.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition9.Value1 = 0.0699F;
            styleFormatCondition9.Value2 = 0.1699F;
            styleFormatCondition10.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            styleFormatCondition10.Appearance.Options.UseBackColor = true;
            styleFormatCondition10.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition10.Value1 = 0.1699F;
            styleFormatCondition11.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(222)))), ((int)(((byte)(193)))));
            styleFormatCondition11.Appearance.Options.UseBackColor = true;
            styleFormatCondition11.ApplyToRow = true;
            styleFormatCondition11.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition11.Value1 = 0.001F;
            styleFormatCondition11.Value2 = 0.07F;
            styleFormatCondition12.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(240)))), ((int)(((byte)(193)))));
            styleFormatCondition12.Appearance.Options.UseBackColor = true;
            styleFormatCondition12.ApplyToRow = true;
            styleFormatCondition12.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition12.Value1 = 0.0699F;
            styleFormatCondition12.Value2 = new decimal(new int[] {
            1199,
            0,
            0,
            262144});
            styleFormatCondition13.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(240)))), ((int)(((byte)(145)))));
            styleFormatCondition13.Appearance.Options.UseBackColor = true;
            styleFormatCondition13.ApplyToRow = true;
            styleFormatCondition13.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition13.Value1 = new decimal(new int[] {
            1199,
            0,
            0,
            262144});
            styleFormatCondition13.Value2 = new decimal(new int[] {
            1699,
            0,
            0,
            262144});
            styleFormatCondition14.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(240)))), ((int)(((byte)(227)))));
            styleFormatCondition14.Appearance.Options.UseBackColor = true;
            styleFormatCondition14.ApplyToRow = true;
            styleFormatCondition14.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition14.Value1 = new decimal(new int[] {
            1699,
            0,
            0,
            262144});
            styleFormatCondition14.Value2 = new decimal(new int[] {
            2699,
            0,
            0,
            262144});
            styleFormatCondition15.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(242)))), ((int)(((byte)(213)))));
            styleFormatCondition15.Appearance.Options.UseBackColor = true;
            styleFormatCondition15.ApplyToRow = true;
            styleFormatCondition15.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition15.Value1 = new decimal(new int[] {
            2699,
            0,
            0,
            262144});
            styleFormatCondition16.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition16.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition16.Appearance.Options.UseFont = true;
            styleFormatCondition16.Appearance.Options.UseForeColor = true;
            styleFormatCondition16.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition16.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition16.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition17.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition17.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition17.Appearance.Options.UseFont = true;
            styleFormatCondition17.Appearance.Options.UseForeColor = true;
            styleFormatCondition17.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition17.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition17.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition18.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition18.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition18.Appearance.Options.UseFont = true;
            styleFormatCondition18.Appearance.Options.UseForeColor = true;
            styleFormatCondition18.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition18.Value1 = 0F;
            styleFormatCondition18.Value2 = 0F;
            styleFormatCondition19.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(203)))));
            styleFormatCondition19.Appearance.Options.UseBackColor = true;
            styleFormatCondition19.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition19.Expression = resources.GetString("styleFormatCondition13.Expression");
            styleFormatCondition20.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(236)))), ((int)(((byte)(188)))));
            styleFormatCondition20.Appearance.Options.UseBackColor = true;
            styleFormatCondition20.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition20.Expression = resources.GetString("styleFormatCondition14.Expression");
            styleFormatCondition21.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(221)))), ((int)(((byte)(177)))));
            styleFormatCondition21.Appearance.Options.UseBackColor = true;
            styleFormatCondition21.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition21.Expression = resources.GetString("styleFormatCondition15.Expression");
            styleFormatCondition22.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(209)))), ((int)(((byte)(167)))));
            styleFormatCondition22.Appearance.Options.UseBackColor = true;
            styleFormatCondition22.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition22.Expression = resources.GetString("styleFormatCondition16.Expression");
            styleFormatCondition23.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(198)))), ((int)(((byte)(158)))));
            styleFormatCondition23.Appearance.Options.UseBackColor = true;
            styleFormatCondition23.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition23.Expression = resources.GetString("styleFormatCondition17.Expression");
            styleFormatCondition24.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(188)))), ((int)(((byte)(151)))));
            styleFormatCondition24.Appearance.Options.UseBackColor = true;
            styleFormatCondition24.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition24.Expression = resources.GetString("styleFormatCondition18.Expression");
            styleFormatCondition25.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
            styleFormatCondition25.Appearance.Options.UseBackColor = true;
            styleFormatCondition25.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition25.Expression = resources.GetString("styleFormatCondition19.Expression");
            styleFormatCondition26.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            styleFormatCondition26.Appearance.Options.UseBackColor = true;
            styleFormatCondition26.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition26.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Iif" +
    "(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition27.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            styleFormatCondition27.Appearance.Options.UseBackColor = true;
            styleFormatCondition27.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition27.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0." +
    "001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.169" +
    "9)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition28.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            styleFormatCondition28.Appearance.Options.UseBackColor = true;
            styleFormatCondition28.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition28.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.24" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition29.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            styleFormatCondition29.Appearance.Options.UseBackColor = true;
            styleFormatCondition29.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition29.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499" +
    "))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
    "AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition30.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            styleFormatCondition30.Appearance.Options.UseBackColor = true;
            styleFormatCondition30.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition30.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.74" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition31.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            styleFormatCondition31.Appearance.Options.UseBackColor = true;
            styleFormatCondition31.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition31.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition32.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            styleFormatCondition32.Appearance.Options.UseBackColor = true;
            styleFormatCondition32.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition32.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
    "f(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition33.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
            styleFormatCondition33.Appearance.Options.UseBackColor = true;
            styleFormatCondition33.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition33.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - I" +
    "if(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition34.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(194)))), ((int)(((byte)(188)))));
            styleFormatCondition34.Appearance.Options.UseBackColor = true;
            styleFormatCondition34.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition34.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0." +
    "001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.069" +
    "9)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition35.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(182)))), ((int)(((byte)(177)))));
            styleFormatCondition35.Appearance.Options.UseBackColor = true;
            styleFormatCondition35.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition35.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.24" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition36.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(172)))), ((int)(((byte)(167)))));
            styleFormatCondition36.Appearance.Options.UseBackColor = true;
            styleFormatCondition36.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition36.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499" +
    "))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
    "AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition37.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(163)))), ((int)(((byte)(158)))));
            styleFormatCondition37.Appearance.Options.UseBackColor = true;
            styleFormatCondition37.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition37.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.74" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition38.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(155)))), ((int)(((byte)(151)))));
            styleFormatCondition38.Appearance.Options.UseBackColor = true;
            styleFormatCondition38.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition38.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition39.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(203)))));
            styleFormatCondition39.Appearance.Options.UseBackColor = true;
            styleFormatCondition39.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition39.Expression = resources.GetString("styleFormatCondition33.Expression");
            styleFormatCondition40.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(233)))), ((int)(((byte)(186)))));
            styleFormatCondition40.Appearance.Options.UseBackColor = true;
            styleFormatCondition40.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition40.Expression = resources.GetString("styleFormatCondition34.Expression");
            styleFormatCondition41.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(217)))), ((int)(((byte)(173)))));
            styleFormatCondition41.Appearance.Options.UseBackColor = true;
            styleFormatCondition41.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition41.Expression = resources.GetString("styleFormatCondition35.Expression");
            styleFormatCondition42.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(203)))), ((int)(((byte)(162)))));
            styleFormatCondition42.Appearance.Options.UseBackColor = true;
            styleFormatCondition42.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition42.Expression = resources.GetString("styleFormatCondition36.Expression");
            styleFormatCondition43.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(152)))));
            styleFormatCondition43.Appearance.Options.UseBackColor = true;
            styleFormatCondition43.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition43.Expression = resources.GetString("styleFormatCondition37.Expression");
            styleFormatCondition44.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
            styleFormatCondition44.Appearance.Options.UseBackColor = true;
            styleFormatCondition44.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition44.Expression = resources.GetString("styleFormatCondition38.Expression");
            styleFormatCondition45.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            styleFormatCondition45.Appearance.Options.UseBackColor = true;
            styleFormatCondition45.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition45.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition46.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            styleFormatCondition46.Appearance.Options.UseBackColor = true;
            styleFormatCondition46.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition46.Expression = resources.GetString("styleFormatCondition40.Expression");
            styleFormatCondition47.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            styleFormatCondition47.Appearance.Options.UseBackColor = true;
            styleFormatCondition47.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition47.Expression = resources.GetString("styleFormatCondition41.Expression");
            styleFormatCondition48.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            styleFormatCondition48.Appearance.Options.UseBackColor = true;
            styleFormatCondition48.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition48.Expression = resources.GetString("styleFormatCondition42.Expression");
            styleFormatCondition49.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            styleFormatCondition49.Appearance.Options.UseBackColor = true;
            styleFormatCondition49.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition49.Expression = resources.GetString("styleFormatCondition43.Expression");
            styleFormatCondition50.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            styleFormatCondition50.Appearance.Options.UseBackColor = true;
            styleFormatCondition50.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition50.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) " +
    "- Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition51.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
            styleFormatCondition51.Appearance.Options.UseBackColor = true;
            styleFormatCondition51.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition51.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition52.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(167)))), ((int)(((byte)(162)))));
            styleFormatCondition52.Appearance.Options.HighPriority = true;
            styleFormatCondition52.Appearance.Options.UseBackColor = true;
            styleFormatCondition52.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition52.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND([col171_]<(0.999))AND((Iif(IsNu" +
    "ll([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] " +
    "!= \'коэфф.вариации\')";
            styleFormatCondition53.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
            styleFormatCondition53.Appearance.Options.UseBackColor = true;
            styleFormatCondition53.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition53.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition54.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
            styleFormatCondition54.Appearance.Options.UseBackColor = true;
            styleFormatCondition54.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition54.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
    "f(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition55.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition55.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition55.Appearance.Options.UseFont = true;
            styleFormatCondition55.Appearance.Options.UseForeColor = true;
            styleFormatCondition55.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition55.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition55.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition56.Appearance.BackColor = System.Drawing.Color.White;
            styleFormatCondition56.Appearance.BackColor2 = System.Drawing.Color.White;
            styleFormatCondition56.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition56.Appearance.Options.HighPriority = true;
            styleFormatCondition56.Appearance.Options.UseBackColor = true;
            styleFormatCondition56.Appearance.Options.UseFont = true;
            styleFormatCondition56.ApplyToRow = true;
            styleFormatCondition56.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition56.Expression = "[Par_Type]=\'коэфф.вариации\'";
            styleFormatCondition57.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition57.Appearance.Options.UseForeColor = true;
            styleFormatCondition57.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition57.Expression = "([col21]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition58.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition58.Appearance.Options.UseForeColor = true;
            styleFormatCondition58.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition58.Expression = "([col22]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition59.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition59.Appearance.Options.UseForeColor = true;
            styleFormatCondition59.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition59.Expression = "([col23]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition60.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition60.Appearance.Options.UseForeColor = true;
            styleFormatCondition60.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition60.Expression = "([col24]>0.049)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition61.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition61.Appearance.Options.UseFont = true;
            styleFormatCondition61.ApplyToRow = true;
            styleFormatCondition61.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition61.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition62.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition62.Appearance.Options.UseFont = true;
            styleFormatCondition62.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition62.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition63.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition63.Appearance.Options.UseFont = true;
            styleFormatCondition63.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition63.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition64.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition64.Appearance.Options.UseFont = true;
            styleFormatCondition64.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition64.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition65.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition65.Appearance.Options.UseFont = true;
            styleFormatCondition65.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition65.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition66.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition66.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition66.Appearance.Options.UseFont = true;
            styleFormatCondition66.Appearance.Options.UseForeColor = true;
            styleFormatCondition66.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition66.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition66.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition67.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(234)))), ((int)(((byte)(203)))));
            styleFormatCondition67.Appearance.Options.UseBackColor = true;
            styleFormatCondition67.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition67.Expression = "(Iif(IsNull([col43]),0,[col43])>49.9)AND([Par_Type]!=\'коэфф.вариации\')";
            styleFormatCondition67.Value1 = 49.99F;
            styleFormatCondition68.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(192)))), ((int)(((byte)(167)))));
            styleFormatCondition68.Appearance.Options.UseBackColor = true;
            styleFormatCondition68.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition68.Expression = resources.GetString("styleFormatCondition62.Expression");
            styleFormatCondition69.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(203)))), ((int)(((byte)(177)))));
            styleFormatCondition69.Appearance.Options.UseBackColor = true;
            styleFormatCondition69.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition69.Expression = resources.GetString("styleFormatCondition63.Expression");
            styleFormatCondition70.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(217)))), ((int)(((byte)(188)))));
            styleFormatCondition70.Appearance.Options.UseBackColor = true;
            styleFormatCondition70.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition70.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(Is" +
    "Null([col105]),0,[col105]))>49.99)AND([Par_Type]!=\'коэфф.вариации\')";
            styleFormatCondition71.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(182)))), ((int)(((byte)(158)))));
            styleFormatCondition71.Appearance.Options.UseBackColor = true;
            styleFormatCondition71.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition71.Expression = resources.GetString("styleFormatCondition65.Expression");
            styleFormatCondition72.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(173)))), ((int)(((byte)(151)))));
            styleFormatCondition72.Appearance.Options.UseBackColor = true;
            styleFormatCondition72.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition72.Expression = resources.GetString("styleFormatCondition66.Expression");
            styleFormatCondition73.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(165)))), ((int)(((byte)(144)))));
            styleFormatCondition73.Appearance.Options.UseBackColor = true;
            styleFormatCondition73.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition73.Expression = resources.GetString("styleFormatCondition67.Expression");
            styleFormatCondition74.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition74.Appearance.Options.UseBackColor = true;
            styleFormatCondition74.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition74.Expression = "([col173_]>1.001)AND([Par_Type]!=\'коэфф.вариации\')";
            styleFormatCondition74.Value1 = 1.001F;
            this.viewPhysicalAnalytic.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition7,
            styleFormatCondition8,
            styleFormatCondition9,
            styleFormatCondition10,
            styleFormatCondition11,
            styleFormatCondition12,
            styleFormatCondition13,
            styleFormatCondition14,
            styleFormatCondition15,
            styleFormatCondition16,
            styleFormatCondition17,
            styleFormatCondition18,
            styleFormatCondition19,
            styleFormatCondition20,
            styleFormatCondition21,
            styleFormatCondition22,
            styleFormatCondition23,
            styleFormatCondition24,
            styleFormatCondition25,
            styleFormatCondition26,
            styleFormatCondition27,
            styleFormatCondition28,
            styleFormatCondition29,
            styleFormatCondition30,
            styleFormatCondition31,
            styleFormatCondition32,
            styleFormatCondition33,
            styleFormatCondition34,
            styleFormatCondition35,
            styleFormatCondition36,
            styleFormatCondition37,
            styleFormatCondition38,
            styleFormatCondition39,
            styleFormatCondition40,
            styleFormatCondition41,
            styleFormatCondition42,
            styleFormatCondition43,
            styleFormatCondition44,
            styleFormatCondition45,
            styleFormatCondition46,
            styleFormatCondition47,
            styleFormatCondition48,
            styleFormatCondition49,
            styleFormatCondition50,
            styleFormatCondition51,
            styleFormatCondition52,
            styleFormatCondition53,
            styleFormatCondition54,
            styleFormatCondition55,
            styleFormatCondition56,
            styleFormatCondition57,
            styleFormatCondition58,
            styleFormatCondition59,
            styleFormatCondition60,
            styleFormatCondition61,
            styleFormatCondition62,
            styleFormatCondition63,
            styleFormatCondition64,
            styleFormatCondition65,
            styleFormatCondition66,
            styleFormatCondition67,
            styleFormatCondition68,
            styleFormatCondition69,
            styleFormatCondition70,
            styleFormatCondition71,
            styleFormatCondition72,
            styleFormatCondition73,
            styleFormatCondition74});
        }
    }
}
