namespace GarveVel
{
	partial class ucLabData 
	{
		#region Component Designer generated code

		void InitializeComponentPart9()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLabData));
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition174 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition175 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition176 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition177 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition178 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition179 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition180 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition181 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition182 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition183 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition184 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition185 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition186 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition187 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition188 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition189 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition190 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition191 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition192 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition193 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition194 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition195 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition196 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition197 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition198 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition199 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition200 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition201 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition202 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition203 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition204 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition205 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition206 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition207 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition208 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition209 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition210 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition211 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition212 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition213 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition214 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition215 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition216 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition217 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition218 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition220 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition221 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition222 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition223 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition224 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition225 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition226 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition227 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition228 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition229 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition230 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition231 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition232 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition233 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition234 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition235 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition236 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition237 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition238 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition239 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition240 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition241 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition242 = new DevExpress.XtraGrid.StyleFormatCondition();
			this.btnPrintCompressStat.Location = new System.Drawing.Point(859, 17);
			this.btnPrintCompressStat.Name = "btnPrintCompressStat";
			this.btnPrintCompressStat.Size = new System.Drawing.Size(80, 23);
			this.btnPrintCompressStat.TabIndex = 16;
			this.btnPrintCompressStat.Text = "Напечатать";
			this.btnPrintCompressStat.Click += new System.EventHandler(this.btnPrint_Click);
			this.pageShearing.Controls.Add(this.panelControl17);
			this.pageShearing.Controls.Add(this.splitterControl3);
			this.pageShearing.Controls.Add(this.panelControl6);
			this.pageShearing.Name = "pageShearing";
			this.pageShearing.Size = new System.Drawing.Size(944, 567);
			this.pageShearing.Text = "Сдвиговые исп.";
			this.panelControl17.Controls.Add(this.panelControl18);
			this.panelControl17.Controls.Add(this.gridShearing);
			this.panelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl17.Location = new System.Drawing.Point(0, 0);
			this.panelControl17.Name = "panelControl17";
			this.panelControl17.Size = new System.Drawing.Size(944, 247);
			this.panelControl17.TabIndex = 9;
			this.panelControl18.Controls.Add(this.btnShearingCellIgnore);
			this.panelControl18.Controls.Add(this.btnShearingRowIgnore);
			this.panelControl18.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl18.Location = new System.Drawing.Point(2, 216);
			this.panelControl18.Name = "panelControl18";
			this.panelControl18.Size = new System.Drawing.Size(940, 29);
			this.panelControl18.TabIndex = 10;
			this.btnShearingCellIgnore.Location = new System.Drawing.Point(124, 3);
			this.btnShearingCellIgnore.Name = "btnShearingCellIgnore";
			this.btnShearingCellIgnore.Size = new System.Drawing.Size(93, 23);
			this.btnShearingCellIgnore.TabIndex = 4;
			this.btnShearingCellIgnore.Text = "Показатель";
			this.btnShearingCellIgnore.Click += new System.EventHandler(this.btnShearingCellIgnore_Click);
			this.btnShearingRowIgnore.Location = new System.Drawing.Point(16, 3);
			this.btnShearingRowIgnore.Name = "btnShearingRowIgnore";
			this.btnShearingRowIgnore.Size = new System.Drawing.Size(93, 23);
			this.btnShearingRowIgnore.TabIndex = 3;
			this.btnShearingRowIgnore.Text = "Образец";
			this.btnShearingRowIgnore.Click += new System.EventHandler(this.btnShearingRowIgnore_Click);
			this.gridShearing.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.gridShearing.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridShearing_EmbeddedNavigator_ButtonClick);
			this.gridShearing.Location = new System.Drawing.Point(2, 2);
			this.gridShearing.MainView = this.viewShearing;
			this.gridShearing.MenuManager = this.barManager1;
			this.gridShearing.Name = "gridShearing";
			this.gridShearing.Size = new System.Drawing.Size(940, 212);
			this.gridShearing.TabIndex = 3;
			this.gridShearing.UseEmbeddedNavigator = true;
			this.gridShearing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewShearing});
			this.gridShearing.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridShearing_ProcessGridKey);
			this.gridShearing.Enter += new System.EventHandler(this.gridShearing_Enter);
			this.viewShearing.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.viewShearing.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.viewShearing.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.viewShearing.ColumnPanelRowHeight = 60;
			this.viewShearing.GridControl = this.gridShearing;
			this.viewShearing.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
			this.viewShearing.Name = "viewShearing";
			this.viewShearing.OptionsView.ColumnAutoWidth = false;
			this.viewShearing.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewShearing_CustomDrawCell);
			this.viewShearing.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.viewShearing_CustomRowCellEditForEditing);
			this.viewShearing.LeftCoordChanged += new System.EventHandler(this.viewShearing_LeftCoordChanged);
			this.viewShearing.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewShearing_InitNewRow);
			this.viewShearing.ShownEditor += new System.EventHandler(this.viewShearing_ShownEditor);
			this.viewShearing.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewShearing_FocusedRowChanged);
			this.viewShearing.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.viewShearing_FocusedColumnChanged);
			this.viewShearing.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewShearing_ValidateRow);
			this.viewShearing.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewShearing_RowUpdated);
			this.viewShearing.ColumnFilterChanged += new System.EventHandler(this.viewShearing_ColumnFilterChanged);
			this.viewShearing.RowCountChanged += new System.EventHandler(this.viewShearing_RowCountChanged);
			this.splitterControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterControl3.Location = new System.Drawing.Point(0, 247);
			this.splitterControl3.Name = "splitterControl3";
			this.splitterControl3.Size = new System.Drawing.Size(944, 5);
			this.splitterControl3.TabIndex = 8;
			this.splitterControl3.TabStop = false;
			this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl6.Controls.Add(this.gridShearingStat);
			this.panelControl6.Controls.Add(this.panelControl7);
			this.panelControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl6.Location = new System.Drawing.Point(0, 252);
			this.panelControl6.Name = "panelControl6";
			this.panelControl6.Size = new System.Drawing.Size(944, 315);
			this.panelControl6.TabIndex = 7;
			this.gridShearingStat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridShearingStat.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridShearingStat.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridShearingStat.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridShearingStat.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridShearingStat.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gridShearingStat.Location = new System.Drawing.Point(0, 45);
			this.gridShearingStat.MainView = this.viewShearingStat;
			this.gridShearingStat.MenuManager = this.barManager1;
			this.gridShearingStat.Name = "gridShearingStat";
			this.gridShearingStat.Size = new System.Drawing.Size(944, 270);
			this.gridShearingStat.TabIndex = 10;
			this.gridShearingStat.UseEmbeddedNavigator = true;
			this.gridShearingStat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewShearingStat});
			this.gridShearingStat.Enter += new System.EventHandler(this.gridShearingStat_Enter);
			this.viewShearingStat.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.viewShearingStat.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.viewShearingStat.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.viewShearingStat.ColumnPanelRowHeight = 60;
			styleFormatCondition174.Appearance.BorderColor = System.Drawing.Color.Lime;
			styleFormatCondition174.Appearance.ForeColor = System.Drawing.Color.Blue;
			styleFormatCondition174.Appearance.Options.UseBorderColor = true;
			styleFormatCondition174.Appearance.Options.UseFont = true;
			styleFormatCondition174.Appearance.Options.UseForeColor = true;
			styleFormatCondition175.Appearance.BackColor = System.Drawing.Color.Red;
			styleFormatCondition175.Appearance.Options.UseBackColor = true;
			styleFormatCondition175.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
			styleFormatCondition175.Value1 = 0.0099F;
			styleFormatCondition175.Value2 = 0.0699F;
			styleFormatCondition176.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			styleFormatCondition176.Appearance.Options.UseBackColor = true;
			styleFormatCondition176.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
			styleFormatCondition176.Value1 = 0.0699F;
			styleFormatCondition176.Value2 = 0.1699F;
			styleFormatCondition177.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			styleFormatCondition177.Appearance.Options.UseBackColor = true;
			styleFormatCondition177.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
			styleFormatCondition177.Value1 = 0.1699F;
			styleFormatCondition178.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(222)))), ((int)(((byte)(193)))));
			styleFormatCondition178.Appearance.Options.UseBackColor = true;
			styleFormatCondition178.ApplyToRow = true;
			styleFormatCondition178.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
			styleFormatCondition178.Value1 = 0.001F;
			styleFormatCondition178.Value2 = 0.07F;
			styleFormatCondition179.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(240)))), ((int)(((byte)(193)))));
			styleFormatCondition179.Appearance.Options.UseBackColor = true;
			styleFormatCondition179.ApplyToRow = true;
			styleFormatCondition179.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
			styleFormatCondition179.Value1 = 0.0699F;
			styleFormatCondition179.Value2 = 0.1199M;
			styleFormatCondition180.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(240)))), ((int)(((byte)(145)))));
			styleFormatCondition180.Appearance.Options.UseBackColor = true;
			styleFormatCondition180.ApplyToRow = true;
			styleFormatCondition180.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
			styleFormatCondition180.Value1 = 0.1199M;
			styleFormatCondition180.Value2 = 0.1699M;
			styleFormatCondition181.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(240)))), ((int)(((byte)(227)))));
			styleFormatCondition181.Appearance.Options.UseBackColor = true;
			styleFormatCondition181.ApplyToRow = true;
			styleFormatCondition181.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
			styleFormatCondition181.Value1 = 0.1699M;
			styleFormatCondition181.Value2 = 0.2699M;
			styleFormatCondition182.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(242)))), ((int)(((byte)(213)))));
			styleFormatCondition182.Appearance.Options.UseBackColor = true;
			styleFormatCondition182.ApplyToRow = true;
			styleFormatCondition182.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
			styleFormatCondition182.Value1 = 0.2699M;
			styleFormatCondition183.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			styleFormatCondition183.Appearance.ForeColor = System.Drawing.Color.Blue;
			styleFormatCondition183.Appearance.Options.UseFont = true;
			styleFormatCondition183.Appearance.Options.UseForeColor = true;
			styleFormatCondition183.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
			styleFormatCondition183.Value1 = 0M;
			styleFormatCondition183.Value2 = 0M;
			styleFormatCondition184.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			styleFormatCondition184.Appearance.ForeColor = System.Drawing.Color.Blue;
			styleFormatCondition184.Appearance.Options.UseFont = true;
			styleFormatCondition184.Appearance.Options.UseForeColor = true;
			styleFormatCondition184.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
			styleFormatCondition184.Value1 = 0M;
			styleFormatCondition184.Value2 = 0M;
			styleFormatCondition185.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			styleFormatCondition185.Appearance.ForeColor = System.Drawing.Color.Blue;
			styleFormatCondition185.Appearance.Options.UseFont = true;
			styleFormatCondition185.Appearance.Options.UseForeColor = true;
			styleFormatCondition185.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
			styleFormatCondition185.Value1 = 0F;
			styleFormatCondition185.Value2 = 0F;
			styleFormatCondition186.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(203)))));
			styleFormatCondition186.Appearance.Options.UseBackColor = true;
			styleFormatCondition186.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition186.Expression = resources.GetString("styleFormatCondition285.Expression");
			styleFormatCondition187.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(236)))), ((int)(((byte)(188)))));
			styleFormatCondition187.Appearance.Options.UseBackColor = true;
			styleFormatCondition187.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition187.Expression = resources.GetString("styleFormatCondition286.Expression");
			styleFormatCondition188.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(221)))), ((int)(((byte)(177)))));
			styleFormatCondition188.Appearance.Options.UseBackColor = true;
			styleFormatCondition188.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition188.Expression = resources.GetString("styleFormatCondition287.Expression");
			styleFormatCondition189.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(209)))), ((int)(((byte)(167)))));
			styleFormatCondition189.Appearance.Options.UseBackColor = true;
			styleFormatCondition189.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition189.Expression = resources.GetString("styleFormatCondition288.Expression");
			styleFormatCondition190.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(198)))), ((int)(((byte)(158)))));
			styleFormatCondition190.Appearance.Options.UseBackColor = true;
			styleFormatCondition190.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition190.Expression = resources.GetString("styleFormatCondition289.Expression");
			styleFormatCondition191.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(188)))), ((int)(((byte)(151)))));
			styleFormatCondition191.Appearance.Options.UseBackColor = true;
			styleFormatCondition191.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition191.Expression = resources.GetString("styleFormatCondition290.Expression");
			styleFormatCondition192.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
			styleFormatCondition192.Appearance.Options.UseBackColor = true;
			styleFormatCondition192.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition192.Expression = resources.GetString("styleFormatCondition291.Expression");
			styleFormatCondition193.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
			styleFormatCondition193.Appearance.Options.UseBackColor = true;
			styleFormatCondition193.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition193.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
				"f(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition194.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
			styleFormatCondition194.Appearance.Options.UseBackColor = true;
			styleFormatCondition194.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition194.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.0" +
				"01))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
				")AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition195.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			styleFormatCondition195.Appearance.Options.UseBackColor = true;
			styleFormatCondition195.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition195.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.24" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition196.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			styleFormatCondition196.Appearance.Options.UseBackColor = true;
			styleFormatCondition196.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition196.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.49" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition197.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
			styleFormatCondition197.Appearance.Options.UseBackColor = true;
			styleFormatCondition197.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition197.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.74" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition198.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
			styleFormatCondition198.Appearance.Options.UseBackColor = true;
			styleFormatCondition198.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition198.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition199.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
			styleFormatCondition199.Appearance.Options.UseBackColor = true;
			styleFormatCondition199.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition199.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
				"f(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition200.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
			styleFormatCondition200.Appearance.Options.UseBackColor = true;
			styleFormatCondition200.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition200.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
				"f(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition201.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(194)))), ((int)(((byte)(188)))));
			styleFormatCondition201.Appearance.Options.UseBackColor = true;
			styleFormatCondition201.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition201.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.0" +
				"01))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
				")AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition202.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(182)))), ((int)(((byte)(177)))));
			styleFormatCondition202.Appearance.Options.UseBackColor = true;
			styleFormatCondition202.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition202.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.24" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition203.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(172)))), ((int)(((byte)(167)))));
			styleFormatCondition203.Appearance.Options.UseBackColor = true;
			styleFormatCondition203.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition203.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.49" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition204.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(163)))), ((int)(((byte)(158)))));
			styleFormatCondition204.Appearance.Options.UseBackColor = true;
			styleFormatCondition204.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition204.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.74" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition205.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(155)))), ((int)(((byte)(151)))));
			styleFormatCondition205.Appearance.Options.UseBackColor = true;
			styleFormatCondition205.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition205.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
				"9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
				"AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition206.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(203)))));
			styleFormatCondition206.Appearance.Options.UseBackColor = true;
			styleFormatCondition206.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition206.Expression = resources.GetString("styleFormatCondition305.Expression");
			styleFormatCondition207.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(233)))), ((int)(((byte)(186)))));
			styleFormatCondition207.Appearance.Options.UseBackColor = true;
			styleFormatCondition207.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition207.Expression = resources.GetString("styleFormatCondition306.Expression");
			styleFormatCondition208.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(217)))), ((int)(((byte)(173)))));
			styleFormatCondition208.Appearance.Options.UseBackColor = true;
			styleFormatCondition208.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition208.Expression = resources.GetString("styleFormatCondition307.Expression");
			styleFormatCondition209.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(203)))), ((int)(((byte)(162)))));
			styleFormatCondition209.Appearance.Options.UseBackColor = true;
			styleFormatCondition209.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition209.Expression = resources.GetString("styleFormatCondition308.Expression");
			styleFormatCondition210.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(152)))));
			styleFormatCondition210.Appearance.Options.UseBackColor = true;
			styleFormatCondition210.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition210.Expression = resources.GetString("styleFormatCondition309.Expression");
			styleFormatCondition211.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
			styleFormatCondition211.Appearance.Options.UseBackColor = true;
			styleFormatCondition211.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition211.Expression = resources.GetString("styleFormatCondition310.Expression");
			styleFormatCondition212.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
			styleFormatCondition212.Appearance.Options.UseBackColor = true;
			styleFormatCondition212.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition212.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) " +
				"- Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition213.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
			styleFormatCondition213.Appearance.Options.UseBackColor = true;
			styleFormatCondition213.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition213.Expression = resources.GetString("styleFormatCondition312.Expression");
			styleFormatCondition214.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
			styleFormatCondition214.Appearance.Options.UseBackColor = true;
			styleFormatCondition214.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition214.Expression = resources.GetString("styleFormatCondition313.Expression");
			styleFormatCondition215.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
			styleFormatCondition215.Appearance.Options.UseBackColor = true;
			styleFormatCondition215.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition215.Expression = resources.GetString("styleFormatCondition314.Expression");
			styleFormatCondition216.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
			styleFormatCondition216.Appearance.Options.UseBackColor = true;
			styleFormatCondition216.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition216.Expression = resources.GetString("styleFormatCondition315.Expression");
			styleFormatCondition217.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
			styleFormatCondition217.Appearance.Options.UseBackColor = true;
			styleFormatCondition217.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition217.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) " +
				"- Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition218.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
			styleFormatCondition218.Appearance.Options.UseBackColor = true;
			styleFormatCondition218.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition218.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) " +
				"- Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition220.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(167)))), ((int)(((byte)(162)))));
			styleFormatCondition220.Appearance.Options.HighPriority = true;
			styleFormatCondition220.Appearance.Options.UseBackColor = true;
			styleFormatCondition220.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition220.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND([col171_]<(0.999))AND((Iif(IsNu" +
				"ll([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] " +
				"!= \'коэфф.вариации\')";
			styleFormatCondition221.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
			styleFormatCondition221.Appearance.Options.UseBackColor = true;
			styleFormatCondition221.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition221.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) " +
				"- Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition222.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
			styleFormatCondition222.Appearance.Options.UseBackColor = true;
			styleFormatCondition222.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition222.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
				"f(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
			styleFormatCondition223.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			styleFormatCondition223.Appearance.ForeColor = System.Drawing.Color.Blue;
			styleFormatCondition223.Appearance.Options.UseFont = true;
			styleFormatCondition223.Appearance.Options.UseForeColor = true;
			styleFormatCondition223.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
			styleFormatCondition223.Value1 = 0M;
			styleFormatCondition223.Value2 = 0M;
			styleFormatCondition224.Appearance.BackColor = System.Drawing.Color.White;
			styleFormatCondition224.Appearance.BackColor2 = System.Drawing.Color.White;
			styleFormatCondition224.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			styleFormatCondition224.Appearance.Options.HighPriority = true;
			styleFormatCondition224.Appearance.Options.UseBackColor = true;
			styleFormatCondition224.Appearance.Options.UseFont = true;
			styleFormatCondition224.ApplyToRow = true;
			styleFormatCondition224.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition224.Expression = "[Par_Type]=\'коэфф.вариации\'";
			styleFormatCondition225.Appearance.ForeColor = System.Drawing.Color.Red;
			styleFormatCondition225.Appearance.Options.UseForeColor = true;
			styleFormatCondition225.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition225.Expression = "([col21]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
			styleFormatCondition226.Appearance.ForeColor = System.Drawing.Color.Red;
			styleFormatCondition226.Appearance.Options.UseForeColor = true;
			styleFormatCondition226.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition226.Expression = "([col22]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
			styleFormatCondition227.Appearance.ForeColor = System.Drawing.Color.Red;
			styleFormatCondition227.Appearance.Options.UseForeColor = true;
			styleFormatCondition227.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition227.Expression = "([col23]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
			styleFormatCondition228.Appearance.ForeColor = System.Drawing.Color.Red;
			styleFormatCondition228.Appearance.Options.UseForeColor = true;
			styleFormatCondition228.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition228.Expression = "([col24]>0.049)AND([Par_Type] = \'коэфф.вариации\')";
			styleFormatCondition229.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			styleFormatCondition229.Appearance.Options.UseFont = true;
			styleFormatCondition229.ApplyToRow = true;
			styleFormatCondition229.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition229.Expression = "[Par_Type]!=\'коэфф.вариации\'";
			styleFormatCondition230.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			styleFormatCondition230.Appearance.Options.UseFont = true;
			styleFormatCondition230.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition230.Expression = "[Par_Type]!=\'коэфф.вариации\'";
			styleFormatCondition231.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			styleFormatCondition231.Appearance.Options.UseFont = true;
			styleFormatCondition231.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition231.Expression = "[Par_Type]!=\'коэфф.вариации\'";
			styleFormatCondition232.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			styleFormatCondition232.Appearance.Options.UseFont = true;
			styleFormatCondition232.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition232.Expression = "[Par_Type]!=\'коэфф.вариации\'";
			styleFormatCondition233.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			styleFormatCondition233.Appearance.Options.UseFont = true;
			styleFormatCondition233.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition233.Expression = "[Par_Type]!=\'коэфф.вариации\'";
			styleFormatCondition234.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			styleFormatCondition234.Appearance.ForeColor = System.Drawing.Color.Blue;
			styleFormatCondition234.Appearance.Options.UseFont = true;
			styleFormatCondition234.Appearance.Options.UseForeColor = true;
			styleFormatCondition234.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
			styleFormatCondition234.Value1 = 0M;
			styleFormatCondition234.Value2 = 0M;
			styleFormatCondition235.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(234)))), ((int)(((byte)(203)))));
			styleFormatCondition235.Appearance.Options.UseBackColor = true;
			styleFormatCondition235.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition235.Expression = "(Iif(IsNull([col43]),0,[col43])>49.9)AND([Par_Type]!=\'коэфф.вариации\')";
			styleFormatCondition235.Value1 = 49.99F;
			styleFormatCondition236.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(192)))), ((int)(((byte)(167)))));
			styleFormatCondition236.Appearance.Options.UseBackColor = true;
			styleFormatCondition236.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition236.Expression = resources.GetString("styleFormatCondition334.Expression");
			styleFormatCondition237.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(203)))), ((int)(((byte)(177)))));
			styleFormatCondition237.Appearance.Options.UseBackColor = true;
			styleFormatCondition237.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition237.Expression = resources.GetString("styleFormatCondition335.Expression");
			styleFormatCondition238.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(217)))), ((int)(((byte)(188)))));
			styleFormatCondition238.Appearance.Options.UseBackColor = true;
			styleFormatCondition238.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition238.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(Is" +
				"Null([col105]),0,[col105]))>49.99)AND([Par_Type]!=\'коэфф.вариации\')";
			styleFormatCondition239.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(182)))), ((int)(((byte)(158)))));
			styleFormatCondition239.Appearance.Options.UseBackColor = true;
			styleFormatCondition239.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition239.Expression = resources.GetString("styleFormatCondition337.Expression");
			styleFormatCondition240.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(173)))), ((int)(((byte)(151)))));
			styleFormatCondition240.Appearance.Options.UseBackColor = true;
			styleFormatCondition240.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition240.Expression = resources.GetString("styleFormatCondition338.Expression");
			styleFormatCondition241.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(165)))), ((int)(((byte)(144)))));
			styleFormatCondition241.Appearance.Options.UseBackColor = true;
			styleFormatCondition241.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition241.Expression = resources.GetString("styleFormatCondition339.Expression");
			styleFormatCondition242.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			styleFormatCondition242.Appearance.Options.UseBackColor = true;
			styleFormatCondition242.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition242.Expression = "([col173_]>1.001)AND([Par_Type]!=\'коэфф.вариации\')";
			styleFormatCondition242.Value1 = 1.001F;
			this.viewShearingStat.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition174,
            styleFormatCondition175,
            styleFormatCondition176,
            styleFormatCondition177,
            styleFormatCondition178,
            styleFormatCondition179,
            styleFormatCondition180,
            styleFormatCondition181,
            styleFormatCondition182,
            styleFormatCondition183,
            styleFormatCondition184,
            styleFormatCondition185,
            styleFormatCondition186,
            styleFormatCondition187,
            styleFormatCondition188,
            styleFormatCondition189,
            styleFormatCondition190,
            styleFormatCondition191,
            styleFormatCondition192,
            styleFormatCondition193,
            styleFormatCondition194,
            styleFormatCondition195,
            styleFormatCondition196,
            styleFormatCondition197,
            styleFormatCondition198,
            styleFormatCondition199,
            styleFormatCondition200,
            styleFormatCondition201,
            styleFormatCondition202,
            styleFormatCondition203,
            styleFormatCondition204,
            styleFormatCondition205,
            styleFormatCondition206,
            styleFormatCondition207,
            styleFormatCondition208,
            styleFormatCondition209,
            styleFormatCondition210,
            styleFormatCondition211,
            styleFormatCondition212,
            styleFormatCondition213,
            styleFormatCondition214,
            styleFormatCondition215,
            styleFormatCondition216,
            styleFormatCondition217,
            styleFormatCondition218,
            styleFormatCondition220,
            styleFormatCondition221,
            styleFormatCondition222,
            styleFormatCondition223,
            styleFormatCondition224,
            styleFormatCondition225,
            styleFormatCondition226,
            styleFormatCondition227,
            styleFormatCondition228,
            styleFormatCondition229,
            styleFormatCondition230,
            styleFormatCondition231,
            styleFormatCondition232,
            styleFormatCondition233,
            styleFormatCondition234,
            styleFormatCondition235,
            styleFormatCondition236,
            styleFormatCondition237,
            styleFormatCondition238,
            styleFormatCondition239,
            styleFormatCondition240,
            styleFormatCondition241,
            styleFormatCondition242});
		}
		#endregion
	}
}
