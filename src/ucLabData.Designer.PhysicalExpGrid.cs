namespace GarveVel
{
    public partial class ucLabData : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLabData));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition137 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition138 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition139 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition140 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition141 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition142 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition143 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition144 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition145 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition146 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition147 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition148 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition149 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition150 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition151 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition152 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition153 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition154 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition155 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition156 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition157 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition158 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition159 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition160 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition161 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition162 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition163 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition164 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition165 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition166 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition167 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition168 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition169 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition170 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition171 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition172 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition173 = new DevExpress.XtraGrid.StyleFormatCondition();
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
            // 
            // txtPhysSD_TEXTClassifExp
            // 
            this.txtPhysSD_TEXTClassifExp.MenuManager = this.barManager1;
            this.txtPhysSD_TEXTClassifExp.Name = "txtPhysSD_TEXTClassifExp";
            this.txtPhysSD_TEXTClassifExp.Properties.ReadOnly = true;
            this.txtPhysSD_TEXTClassifExp.Size = new System.Drawing.Size(661, 20);
            this.txtPhysSD_TEXTClassifExp.StyleController = this.layoutControl1;
            this.txtPhysSD_TEXTClassifExp.TabIndex = 17;
            // 
            // txtPhysSD_TEXTCalcExp
            // 
            this.txtPhysSD_TEXTCalcExp.Location = new System.Drawing.Point(163, 36);
            this.txtPhysSD_TEXTCalcExp.MenuManager = this.barManager1;
            this.txtPhysSD_TEXTCalcExp.Name = "txtPhysSD_TEXTCalcExp";
            this.txtPhysSD_TEXTCalcExp.Properties.ReadOnly = true;
            this.txtPhysSD_TEXTCalcExp.Size = new System.Drawing.Size(661, 20);
            this.txtPhysSD_TEXTCalcExp.StyleController = this.layoutControl1;
            this.txtPhysSD_TEXTCalcExp.TabIndex = 20;
            // 
            // btnPrintPhysStatExp
            // 
            this.btnPrintPhysStatExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPhysStatExp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPhysStatExp.Location = new System.Drawing.Point(846, 36);
            this.btnPrintPhysStatExp.Name = "btnPrintPhysStatExp";
            this.btnPrintPhysStatExp.Size = new System.Drawing.Size(78, 22);
            this.btnPrintPhysStatExp.StyleController = this.layoutControl1;
            this.btnPrintPhysStatExp.TabIndex = 16;
            this.btnPrintPhysStatExp.Text = "Напечатать";
            this.btnPrintPhysStatExp.Click += new System.EventHandler(this.btnPrintPhysAnalExp_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Root";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.lblPhysicalBS_NameExp,
            this.simpleLabelItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.layoutControlItem8});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(936, 100);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtPhysSD_TEXTClassifExp;
            this.layoutControlItem5.CustomizationFormText = "Описание грунта (классиф.):";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(816, 30);
            this.layoutControlItem5.Text = "Описание грунта (классиф.):";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtPhysSD_TEXTCalcExp;
            this.layoutControlItem6.CustomizationFormText = "Описание грунта (расчет):";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(816, 26);
            this.layoutControlItem6.Text = "Описание грунта (расчет):";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnPrintPhysStatExp;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(834, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // lblPhysicalBS_NameExp
            // 
            this.lblPhysicalBS_NameExp.AllowHotTrack = false;
            this.lblPhysicalBS_NameExp.CustomizationFormText = " ";
            this.lblPhysicalBS_NameExp.Location = new System.Drawing.Point(0, 0);
            this.lblPhysicalBS_NameExp.MaxSize = new System.Drawing.Size(165, 17);
            this.lblPhysicalBS_NameExp.MinSize = new System.Drawing.Size(165, 17);
            this.lblPhysicalBS_NameExp.Name = "lblPhysicalBS_NameExp";
            this.lblPhysicalBS_NameExp.Size = new System.Drawing.Size(165, 24);
            this.lblPhysicalBS_NameExp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblPhysicalBS_NameExp.Text = " ";
            this.lblPhysicalBS_NameExp.TextSize = new System.Drawing.Size(148, 13);
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AllowHotTrack = false;
            this.simpleLabelItem3.CustomizationFormText = "LabelsimpleLabelItem3";
            this.simpleLabelItem3.Location = new System.Drawing.Point(414, 0);
            this.simpleLabelItem3.MinSize = new System.Drawing.Size(152, 17);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(502, 24);
            this.simpleLabelItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem3.Text = "Данные анализа";
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(148, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(816, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(18, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(816, 50);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(100, 30);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(218, 0);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(196, 24);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblGeoIndexExp;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(165, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(53, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // splitterControl5
            // 
            this.splitterControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl5.Location = new System.Drawing.Point(0, 400);
            this.splitterControl5.Name = "splitterControl5";
            this.splitterControl5.Size = new System.Drawing.Size(944, 5);
            this.splitterControl5.TabIndex = 19;
            this.splitterControl5.TabStop = false;
            // 
            // panelControl20
            // 
            this.panelControl20.Controls.Add(this.gridPhysicalExp);
            this.panelControl20.Controls.Add(this.panelControl11Exp);
            this.panelControl20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl20.Location = new System.Drawing.Point(0, 0);
            this.panelControl20.Name = "panelControl20";
            this.panelControl20.Size = new System.Drawing.Size(944, 400);
            this.panelControl20.TabIndex = 18;
            // 
            // gridPhysicalExp
            // 
            this.gridPhysicalExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPhysicalExp.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridPhysicalExp_EmbeddedNavigator_ButtonClick);
            this.gridPhysicalExp.Location = new System.Drawing.Point(2, 2);
            this.gridPhysicalExp.MainView = this.viewPhysicalExp;
            this.gridPhysicalExp.MenuManager = this.barManager1;
            this.gridPhysicalExp.Name = "gridPhysicalExp";
            this.gridPhysicalExp.Size = new System.Drawing.Size(940, 367);
            this.gridPhysicalExp.TabIndex = 13;
            this.gridPhysicalExp.UseEmbeddedNavigator = true;
            this.gridPhysicalExp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPhysicalExp});
            this.gridPhysicalExp.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridPhysicalExp_ProcessGridKey);
            this.gridPhysicalExp.Enter += new System.EventHandler(this.gridPhysicalExp_Enter);
            // 
            // viewPhysicalExp
            // 
            this.viewPhysicalExp.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewPhysicalExp.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewPhysicalExp.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.viewPhysicalExp.ColumnPanelRowHeight = 60;
            styleFormatCondition137.Appearance.BorderColor = System.Drawing.Color.Lime;
            styleFormatCondition137.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition137.Appearance.Options.UseBorderColor = true;
            styleFormatCondition137.Appearance.Options.UseFont = true;
            styleFormatCondition137.Appearance.Options.UseForeColor = true;
            styleFormatCondition138.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition138.Appearance.Options.UseBackColor = true;
            styleFormatCondition138.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition138.Value1 = 0.0099F;
            styleFormatCondition138.Value2 = 0.0699F;
            styleFormatCondition139.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            styleFormatCondition139.Appearance.Options.UseBackColor = true;
            styleFormatCondition139.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition139.Value1 = 0.0699F;
            styleFormatCondition139.Value2 = 0.1699F;
            styleFormatCondition140.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            styleFormatCondition140.Appearance.Options.UseBackColor = true;
            styleFormatCondition140.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition140.Value1 = 0.1699F;
            styleFormatCondition141.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 222, 193);
            styleFormatCondition141.Appearance.Options.UseBackColor = true;
            styleFormatCondition141.ApplyToRow = true;
            styleFormatCondition141.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition141.Value1 = new decimal(new int[] { 1, 0, 0, 196608 });
            styleFormatCondition141.Value2 = new decimal(new int[] { 699, 0, 0, 262144 });
            styleFormatCondition142.Appearance.BackColor = System.Drawing.Color.FromArgb(203, 240, 193);
            styleFormatCondition142.Appearance.Options.UseBackColor = true;
            styleFormatCondition142.ApplyToRow = true;
            styleFormatCondition142.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition142.Value1 = 0.0699F;
            styleFormatCondition142.Value2 = new decimal(new int[] { 1199, 0, 0, 262144 });
            styleFormatCondition143.Appearance.BackColor = System.Drawing.Color.FromArgb(164, 240, 145);
            styleFormatCondition143.Appearance.Options.UseBackColor = true;
            styleFormatCondition143.ApplyToRow = true;
            styleFormatCondition143.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition143.Value1 = new decimal(new int[] { 1199, 0, 0, 262144 });
            styleFormatCondition143.Value2 = new decimal(new int[] { 1699, 0, 0, 262144 });
            styleFormatCondition144.Appearance.BackColor = System.Drawing.Color.FromArgb(193, 240, 227);
            styleFormatCondition144.Appearance.Options.UseBackColor = true;
            styleFormatCondition144.ApplyToRow = true;
            styleFormatCondition144.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition144.Value1 = new decimal(new int[] { 1699, 0, 0, 262144 });
            styleFormatCondition144.Value2 = new decimal(new int[] { 2699, 0, 0, 262144 });
            styleFormatCondition145.Appearance.BackColor = System.Drawing.Color.FromArgb(145, 240, 213);
            styleFormatCondition145.Appearance.Options.UseBackColor = true;
            styleFormatCondition145.ApplyToRow = true;
            styleFormatCondition145.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition145.Value1 = new decimal(new int[] { 2699, 0, 0, 262144 });
            styleFormatCondition146.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition146.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition146.Appearance.Options.UseFont = true;
            styleFormatCondition146.Appearance.Options.UseForeColor = true;
            styleFormatCondition146.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition146.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition146.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition147.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition147.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition147.Appearance.Options.UseFont = true;
            styleFormatCondition147.Appearance.Options.UseForeColor = true;
            styleFormatCondition147.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition147.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition147.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition148.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition148.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition148.Appearance.Options.UseFont = true;
            styleFormatCondition148.Appearance.Options.UseForeColor = true;
            styleFormatCondition148.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition148.Value1 = 0F;
            styleFormatCondition148.Value2 = 0F;
            styleFormatCondition149.Appearance.BackColor = System.Drawing.Color.FromArgb(214, 254, 203);
            styleFormatCondition149.Appearance.Options.UseBackColor = true;
            styleFormatCondition149.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition149.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition150.Appearance.BackColor = System.Drawing.Color.FromArgb(198, 236, 188);
            styleFormatCondition150.Appearance.Options.UseBackColor = true;
            styleFormatCondition150.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition150.Expression = resources.GetString("styleFormatCondition150.Expression");
            styleFormatCondition151.Appearance.BackColor = System.Drawing.Color.FromArgb(186, 221, 177);
            styleFormatCondition151.Appearance.Options.UseBackColor = true;
            styleFormatCondition151.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition151.Expression = resources.GetString("styleFormatCondition151.Expression");
            styleFormatCondition152.Appearance.BackColor = System.Drawing.Color.FromArgb(175, 209, 167);
            styleFormatCondition152.Appearance.Options.UseBackColor = true;
            styleFormatCondition152.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition152.Expression = resources.GetString("styleFormatCondition152.Expression");
            styleFormatCondition153.Appearance.BackColor = System.Drawing.Color.FromArgb(166, 198, 158);
            styleFormatCondition153.Appearance.Options.UseBackColor = true;
            styleFormatCondition153.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition153.Expression = resources.GetString("styleFormatCondition153.Expression");
            styleFormatCondition154.Appearance.BackColor = System.Drawing.Color.FromArgb(158, 188, 151);
            styleFormatCondition154.Appearance.Options.UseBackColor = true;
            styleFormatCondition154.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition154.Expression = resources.GetString("styleFormatCondition154.Expression");
            styleFormatCondition155.Appearance.BackColor = System.Drawing.Color.FromArgb(151, 180, 144);
            styleFormatCondition155.Appearance.Options.UseBackColor = true;
            styleFormatCondition155.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition155.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition156.Appearance.BackColor = System.Drawing.Color.FromArgb(203, 254, 254);
            styleFormatCondition156.Appearance.Options.UseBackColor = true;
            styleFormatCondition156.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition156.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition157.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 236, 236);
            styleFormatCondition157.Appearance.Options.UseBackColor = true;
            styleFormatCondition157.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition157.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition158.Appearance.BackColor = System.Drawing.Color.FromArgb(177, 221, 221);
            styleFormatCondition158.Appearance.Options.UseBackColor = true;
            styleFormatCondition158.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition158.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.249))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition159.Appearance.BackColor = System.Drawing.Color.FromArgb(167, 209, 209);
            styleFormatCondition159.Appearance.Options.UseBackColor = true;
            styleFormatCondition159.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition159.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition160.Appearance.BackColor = System.Drawing.Color.FromArgb(158, 198, 198);
            styleFormatCondition160.Appearance.Options.UseBackColor = true;
            styleFormatCondition160.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition160.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.749))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition161.Appearance.BackColor = System.Drawing.Color.FromArgb(151, 188, 188);
            styleFormatCondition161.Appearance.Options.UseBackColor = true;
            styleFormatCondition161.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition161.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition162.Appearance.BackColor = System.Drawing.Color.FromArgb(144, 180, 180);
            styleFormatCondition162.Appearance.Options.UseBackColor = true;
            styleFormatCondition162.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition162.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition163.Appearance.BackColor = System.Drawing.Color.FromArgb(254, 210, 203);
            styleFormatCondition163.Appearance.Options.UseBackColor = true;
            styleFormatCondition163.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition163.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition164.Appearance.BackColor = System.Drawing.Color.FromArgb(236, 194, 188);
            styleFormatCondition164.Appearance.Options.UseBackColor = true;
            styleFormatCondition164.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition164.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition165.Appearance.BackColor = System.Drawing.Color.FromArgb(221, 182, 177);
            styleFormatCondition165.Appearance.Options.UseBackColor = true;
            styleFormatCondition165.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition165.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.249))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition166.Appearance.BackColor = System.Drawing.Color.FromArgb(209, 172, 167);
            styleFormatCondition166.Appearance.Options.UseBackColor = true;
            styleFormatCondition166.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition166.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition167.Appearance.BackColor = System.Drawing.Color.FromArgb(198, 163, 158);
            styleFormatCondition167.Appearance.Options.UseBackColor = true;
            styleFormatCondition167.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition167.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.749))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition168.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 155, 151);
            styleFormatCondition168.Appearance.Options.UseBackColor = true;
            styleFormatCondition168.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition168.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition169.Appearance.BackColor = System.Drawing.Color.FromArgb(214, 254, 203);
            styleFormatCondition169.Appearance.Options.UseBackColor = true;
            styleFormatCondition169.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition169.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition170.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 254, 200);
            styleFormatCondition170.Appearance.Options.UseBackColor = true;
            styleFormatCondition170.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition170.Expression = resources.GetString("styleFormatCondition170.Expression");
            styleFormatCondition171.Appearance.BackColor = System.Drawing.Color.FromArgb(182, 217, 173);
            styleFormatCondition171.Appearance.Options.UseBackColor = true;
            styleFormatCondition171.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition171.Expression = resources.GetString("styleFormatCondition171.Expression");
            styleFormatCondition172.Appearance.BackColor = System.Drawing.Color.FromArgb(170, 203, 162);
            styleFormatCondition172.Appearance.Options.UseBackColor = true;
            styleFormatCondition172.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition172.Expression = resources.GetString("styleFormatCondition172.Expression");
            styleFormatCondition173.Appearance.BackColor = System.Drawing.Color.FromArgb(160, 191, 152);
            styleFormatCondition173.Appearance.Options.UseBackColor = true;
            styleFormatCondition173.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition173.Expression = resources.GetString("styleFormatCondition173.Expression");
            styleFormatCondition174.Appearance.BackColor = System.Drawing.Color.FromArgb(151, 180, 144);
            styleFormatCondition174.Appearance.Options.UseBackColor = true;
            styleFormatCondition174.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition174.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition175.Appearance.BackColor = System.Drawing.Color.FromArgb(203, 254, 254);
            styleFormatCondition175.Appearance.Options.UseBackColor = true;
            styleFormatCondition175.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition175.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition176.Appearance.BackColor = System.Drawing.Color.FromArgb(186, 233, 233);
            styleFormatCondition176.Appearance.Options.UseBackColor = true;
            styleFormatCondition176.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition176.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND(Iif(IsNull([col171_]),0,[col171_])<(0.249))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition177.Appearance.BackColor = System.Drawing.Color.FromArgb(173, 217, 217);
            styleFormatCondition177.Appearance.Options.UseBackColor = true;
            styleFormatCondition177.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition177.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.249))AND(Iif(IsNull([col171_]),0,[col171_])<(0.499))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition178.Appearance.BackColor = System.Drawing.Color.FromArgb(162, 203, 203);
            styleFormatCondition178.Appearance.Options.UseBackColor = true;
            styleFormatCondition178.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition178.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.499))AND(Iif(IsNull([col171_]),0,[col171_])<(0.749))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition179.Appearance.BackColor = System.Drawing.Color.FromArgb(152, 191, 191);
            styleFormatCondition179.Appearance.Options.UseBackColor = true;
            styleFormatCondition179.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition179.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.749))AND(Iif(IsNull([col171_]),0,[col171_])<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition180.Appearance.BackColor = System.Drawing.Color.FromArgb(144, 180, 180);
            styleFormatCondition180.Appearance.Options.UseBackColor = true;
            styleFormatCondition180.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition180.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition181.Appearance.BackColor = System.Drawing.Color.FromArgb(254, 210, 203);
            styleFormatCondition181.Appearance.Options.UseBackColor = true;
            styleFormatCondition181.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition181.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition182.Appearance.BackColor = System.Drawing.Color.FromArgb(203, 167, 162);
            styleFormatCondition182.Appearance.Options.UseBackColor = true;
            styleFormatCondition182.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition182.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND([col171]<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition183.Appearance.BackColor = System.Drawing.Color.FromArgb(180, 148, 144);
            styleFormatCondition183.Appearance.Options.UseBackColor = true;
            styleFormatCondition183.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition183.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition184.Appearance.BackColor = System.Drawing.Color.FromArgb(180, 148, 144);
            styleFormatCondition184.Appearance.Options.UseBackColor = true;
            styleFormatCondition184.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition184.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition185.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition185.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition185.Appearance.Options.UseFont = true;
            styleFormatCondition185.Appearance.Options.UseForeColor = true;
            styleFormatCondition185.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition185.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition185.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition186.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition186.Appearance.Options.UseFont = true;
            styleFormatCondition186.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition186.Expression = "0=0";
            styleFormatCondition187.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition187.Appearance.Options.UseFont = true;
            styleFormatCondition187.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition187.Expression = "0=0";
            styleFormatCondition188.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            styleFormatCondition188.Appearance.Options.HighPriority = true;
            styleFormatCondition188.Appearance.Options.UseBackColor = true;
            styleFormatCondition188.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition188.Value1 = new decimal(new int[] { 979, 0, 0, 65536 });
            styleFormatCondition188.Value2 = new decimal(new int[] { 1021, 0, 0, 65536 });
            styleFormatCondition189.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            styleFormatCondition189.Appearance.Options.HighPriority = true;
            styleFormatCondition189.Appearance.Options.UseBackColor = true;
            styleFormatCondition189.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition189.Value1 = new decimal(new int[] { 1, 0, 0, 196608 });
            styleFormatCondition189.Value2 = new decimal(new int[] { 979, 0, 0, 65536 });
            styleFormatCondition190.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            styleFormatCondition190.Appearance.Options.HighPriority = true;
            styleFormatCondition190.Appearance.Options.UseBackColor = true;
            styleFormatCondition190.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition190.Value1 = new decimal(new int[] { 100, 0, 0, 0 });
            styleFormatCondition191.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition191.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition191.Appearance.Options.UseFont = true;
            styleFormatCondition191.Appearance.Options.UseForeColor = true;
            styleFormatCondition191.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition191.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition191.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition192.Appearance.BackColor = System.Drawing.Color.FromArgb(254, 234, 203);
            styleFormatCondition192.Appearance.Options.UseBackColor = true;
            styleFormatCondition192.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition192.Expression = "Iif(IsNull([col43]),0,[col43])>49.9";
            styleFormatCondition192.Value1 = 49.99F;
            styleFormatCondition193.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 222, 193);
            styleFormatCondition193.Appearance.Options.UseBackColor = true;
            styleFormatCondition193.ApplyToRow = true;
            styleFormatCondition193.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition193.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.001)AND(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.069)";
            styleFormatCondition194.Appearance.BackColor = System.Drawing.Color.FromArgb(203, 240, 193);
            styleFormatCondition194.Appearance.Options.UseBackColor = true;
            styleFormatCondition194.ApplyToRow = true;
            styleFormatCondition194.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition194.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.0699)AND(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.1199)";
            styleFormatCondition195.Appearance.BackColor = System.Drawing.Color.FromArgb(164, 240, 145);
            styleFormatCondition195.Appearance.Options.UseBackColor = true;
            styleFormatCondition195.ApplyToRow = true;
            styleFormatCondition195.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition195.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.1199)AND(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.1699)";
            styleFormatCondition196.Appearance.BackColor = System.Drawing.Color.FromArgb(193, 240, 227);
            styleFormatCondition196.Appearance.Options.UseBackColor = true;
            styleFormatCondition196.ApplyToRow = true;
            styleFormatCondition196.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition196.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.1699)AND(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.2699)";
            styleFormatCondition197.Appearance.BackColor = System.Drawing.Color.FromArgb(145, 240, 213);
            styleFormatCondition197.Appearance.Options.UseBackColor = true;
            styleFormatCondition197.ApplyToRow = true;
            styleFormatCondition197.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition197.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.2699)";
            styleFormatCondition198.Appearance.BackColor = System.Drawing.Color.FromArgb(254, 234, 203);
            styleFormatCondition198.Appearance.Options.UseBackColor = true;
            styleFormatCondition198.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition198.Expression = "Iif(IsNull([col43]),0,[col43])>49.9";
            styleFormatCondition199.Appearance.BackColor = System.Drawing.Color.FromArgb(236, 217, 188);
            styleFormatCondition199.Appearance.Options.UseBackColor = true;
            styleFormatCondition199.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition199.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(IsNull([col105]),0,[col105]))>49.99)";
            styleFormatCondition200.Appearance.BackColor = System.Drawing.Color.FromArgb(221, 203, 177);
            styleFormatCondition200.Appearance.Options.UseBackColor = true;
            styleFormatCondition200.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition200.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(IsNull([col105]),0,[col105]))<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(IsNull([col105]),0,[col105]))>24.99)";
            styleFormatCondition201.Appearance.BackColor = System.Drawing.Color.FromArgb(209, 192, 167);
            styleFormatCondition201.Appearance.Options.UseBackColor = true;
            styleFormatCondition201.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition201.Expression = resources.GetString("styleFormatCondition201.Expression");
            styleFormatCondition202.Appearance.BackColor = System.Drawing.Color.FromArgb(198, 182, 158);
            styleFormatCondition202.Appearance.Options.UseBackColor = true;
            styleFormatCondition202.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition202.Expression = resources.GetString("styleFormatCondition202.Expression");
            styleFormatCondition203.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 173, 151);
            styleFormatCondition203.Appearance.Options.UseBackColor = true;
            styleFormatCondition203.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition203.Expression = resources.GetString("styleFormatCondition203.Expression");
            styleFormatCondition204.Appearance.BackColor = System.Drawing.Color.FromArgb(180, 165, 144);
            styleFormatCondition204.Appearance.Options.UseBackColor = true;
            styleFormatCondition204.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition204.Expression = resources.GetString("styleFormatCondition204.Expression");
            styleFormatCondition205.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            styleFormatCondition205.Appearance.Options.UseBackColor = true;
            styleFormatCondition205.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition205.Value1 = new decimal(new int[] { 1001, 0, 0, 196608 });
            styleFormatCondition206.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            styleFormatCondition206.Appearance.Options.UseBackColor = true;
            styleFormatCondition206.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition206.Value1 = new decimal(new int[] { 1021, 0, 0, 65536 });
            this.viewPhysicalExp.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition137,
            styleFormatCondition138,
            styleFormatCondition139,
            styleFormatCondition140,
            styleFormatCondition141,
            styleFormatCondition142,
            styleFormatCondition143,
            styleFormatCondition144,
            styleFormatCondition145,
            styleFormatCondition146,
            styleFormatCondition147,
            styleFormatCondition148,
            styleFormatCondition149,
            styleFormatCondition150,
            styleFormatCondition151,
            styleFormatCondition152,
            styleFormatCondition153,
            styleFormatCondition154,
            styleFormatCondition155,
            styleFormatCondition156,
            styleFormatCondition157,
            styleFormatCondition158,
            styleFormatCondition159,
            styleFormatCondition160,
            styleFormatCondition161,
            styleFormatCondition162,
            styleFormatCondition163,
            styleFormatCondition164,
            styleFormatCondition165,
            styleFormatCondition166,
            styleFormatCondition167,
            styleFormatCondition168,
            styleFormatCondition169,
            styleFormatCondition170,
            styleFormatCondition171,
            styleFormatCondition172,
            styleFormatCondition173,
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
            styleFormatCondition206});
        }
    }
}
