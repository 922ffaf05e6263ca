namespace GarveVel
{
    partial class ucLabData
    {
        #region Код, автоматически созданный виндовым конструктором

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponentPart10()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject53 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject54 = new DevExpress.Utils.SerializableAppearanceObject();
            this.viewShearingStat.GridControl = this.gridShearingStat;
            this.viewShearingStat.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.viewShearingStat.Name = "viewShearingStat";
            this.viewShearingStat.OptionsBehavior.Editable = false;
            this.viewShearingStat.OptionsBehavior.ReadOnly = true;
            this.viewShearingStat.OptionsView.ColumnAutoWidth = false;
            this.viewShearingStat.OptionsView.EnableAppearanceEvenRow = true;
            this.viewShearingStat.OptionsView.ShowGroupPanel = false;
            this.viewShearingStat.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewShearingStat_FocusedRowChanged);
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.lblShearBS_NAME);
            this.panelControl7.Controls.Add(this.label3);
            this.panelControl7.Controls.Add(this.txtShearingStat);
            this.panelControl7.Controls.Add(this.lblShearingStat);
            this.panelControl7.Controls.Add(this.btnPrintShearingStat);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(944, 45);
            this.panelControl7.TabIndex = 9;
            // 
            // lblShearBS_NAME
            // 
            this.lblShearBS_NAME.AutoSize = true;
            this.lblShearBS_NAME.Location = new System.Drawing.Point(5, 5);
            this.lblShearBS_NAME.Name = "lblShearBS_NAME";
            this.lblShearBS_NAME.Size = new System.Drawing.Size(55, 13);
            this.lblShearBS_NAME.TabIndex = 18;
            this.lblShearBS_NAME.Text = "Название";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Описание грунта:";
            // 
            // txtShearingStat
            // 
            this.txtShearingStat.Location = new System.Drawing.Point(107, 20);
            this.txtShearingStat.MenuManager = this.barManager1;
            this.txtShearingStat.Name = "txtShearingStat";
            this.txtShearingStat.Properties.ReadOnly = true;
            this.txtShearingStat.Size = new System.Drawing.Size(720, 20);
            this.txtShearingStat.TabIndex = 17;
            // 
            // lblShearingStat
            // 
            this.lblShearingStat.Location = new System.Drawing.Point(297, 5);
            this.lblShearingStat.Name = "lblShearingStat";
            this.lblShearingStat.Size = new System.Drawing.Size(173, 13);
            this.lblShearingStat.TabIndex = 0;
            this.lblShearingStat.Text = "Данные статистического анализа";
            // 
            // btnPrintShearingStat
            // 
            this.btnPrintShearingStat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintShearingStat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintShearingStat.Location = new System.Drawing.Point(859, 17);
            this.btnPrintShearingStat.Name = "btnPrintShearingStat";
            this.btnPrintShearingStat.Size = new System.Drawing.Size(80, 23);
            this.btnPrintShearingStat.TabIndex = 16;
            this.btnPrintShearingStat.Text = "Напечатать";
            this.btnPrintShearingStat.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pageMoisture
            // 
            this.pageMoisture.Controls.Add(this.gridMOISTURE);
            this.pageMoisture.Name = "pageMoisture";
            this.pageMoisture.Size = new System.Drawing.Size(944, 567);
            this.pageMoisture.Text = "Оптим. влажность";
            // 
            // gridMOISTURE
            // 
            this.gridMOISTURE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMOISTURE.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridMOISTURE_EmbeddedNavigator_ButtonClick);
            this.gridMOISTURE.Location = new System.Drawing.Point(0, 0);
            this.gridMOISTURE.MainView = this.viewMOISTURE;
            this.gridMOISTURE.MenuManager = this.barManager1;
            this.gridMOISTURE.Name = "gridMOISTURE";
            this.gridMOISTURE.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit5,
            this.repositoryItemSpinEdit2});
            this.gridMOISTURE.Size = new System.Drawing.Size(944, 567);
            this.gridMOISTURE.TabIndex = 3;
            this.gridMOISTURE.UseEmbeddedNavigator = true;
            this.gridMOISTURE.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMOISTURE});
            this.gridMOISTURE.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridMOISTURE_ProcessGridKey);
            this.gridMOISTURE.Enter += new System.EventHandler(this.gridMOISTURE_Enter);
            // 
            // viewMOISTURE
            // 
            this.viewMOISTURE.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewMOISTURE.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewMOISTURE.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewMOISTURE.ColumnPanelRowHeight = 60;
            this.viewMOISTURE.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn52,
            this.gridColumn53,
            this.moistureDeep,
            this.gridColumn55,
            this.gridColumn56,
            this.gridColumn57,
            this.gridColumn58});
            this.viewMOISTURE.GridControl = this.gridMOISTURE;
            this.viewMOISTURE.Name = "viewMOISTURE";
            this.viewMOISTURE.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMOISTURE.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.viewMOISTURE_CustomRowCellEditForEditing);
            this.viewMOISTURE.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewMOISTURE_InitNewRow);
            this.viewMOISTURE.ShownEditor += new System.EventHandler(this.viewMOISTURE_ShownEditor);
            this.viewMOISTURE.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMOISTURE_FocusedRowChanged);
            this.viewMOISTURE.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewMOISTURE_ValidateRow);
            this.viewMOISTURE.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewMOISTURE_RowUpdated);
            this.viewMOISTURE.RowCountChanged += new System.EventHandler(this.viewMOISTURE_RowCountChanged);
            // 
            // gridColumn52
            // 
            this.gridColumn52.Caption = "SM_ID";
            this.gridColumn52.FieldName = "SM_ID";
            this.gridColumn52.Name = "gridColumn52";
            // 
            // gridColumn53
            // 
            this.gridColumn53.Caption = "SS_ID";
            this.gridColumn53.FieldName = "SS_ID";
            this.gridColumn53.Name = "gridColumn53";
            // 
            // moistureDeep
            // 
            this.moistureDeep.Caption = "Глубина";
            this.moistureDeep.FieldName = "SS_DEEP";
            this.moistureDeep.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.moistureDeep.MinWidth = 80;
            this.moistureDeep.Name = "moistureDeep";
            this.moistureDeep.Visible = true;
            this.moistureDeep.VisibleIndex = 0;
            this.moistureDeep.Width = 80;
            // 
            // gridColumn55
            // 
            this.gridColumn55.Caption = "Оптимальная влажность в долях";
            this.gridColumn55.ColumnEdit = this.repositoryItemSpinEdit2;
            this.gridColumn55.FieldName = "SM_MOISTURE_OPT";
            this.gridColumn55.Name = "gridColumn55";
            this.gridColumn55.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn55.Visible = true;
            this.gridColumn55.VisibleIndex = 1;
            this.gridColumn55.Width = 192;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject53, "", null, null, true)});
            this.repositoryItemSpinEdit2.Mask.EditMask = "##0.000";
            this.repositoryItemSpinEdit2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // gridColumn56
            // 
            this.gridColumn56.Caption = "Максимальная плотность при опт. влажности";
            this.gridColumn56.ColumnEdit = this.repositoryItemSpinEdit5;
            this.gridColumn56.FieldName = "SM_DENSITY_MAX";
            this.gridColumn56.Name = "gridColumn56";
            this.gridColumn56.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn56.Visible = true;
            this.gridColumn56.VisibleIndex = 2;
            this.gridColumn56.Width = 192;
            // 
            // repositoryItemSpinEdit5
            // 
            this.repositoryItemSpinEdit5.AutoHeight = false;
            this.repositoryItemSpinEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject54, "", null, null, true)});
            this.repositoryItemSpinEdit5.Mask.EditMask = "##0.00";
            this.repositoryItemSpinEdit5.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemSpinEdit5.Name = "repositoryItemSpinEdit5";
            // 
            // gridColumn57
            // 
            this.gridColumn57.Caption = "Плотность природная";
            this.gridColumn57.ColumnEdit = this.repositoryItemSpinEdit5;
            this.gridColumn57.FieldName = "SM_DENSITY";
            this.gridColumn57.Name = "gridColumn57";
            this.gridColumn57.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn57.Visible = true;
            this.gridColumn57.VisibleIndex = 3;
            this.gridColumn57.Width = 192;
            // 
            // gridColumn58
            // 
            this.gridColumn58.Caption = "Коэффициент уплотнения";
            this.gridColumn58.ColumnEdit = this.repositoryItemSpinEdit5;
            this.gridColumn58.FieldName = "SM_COMPR_COEF";
            this.gridColumn58.Name = "gridColumn58";
            this.gridColumn58.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn58.Visible = true;
            this.gridColumn58.VisibleIndex = 4;
            this.gridColumn58.Width = 192;
            // 
            // pageFiltration
            // 
            this.pageFiltration.Controls.Add(this.gridFiltration);
            this.pageFiltration.Name = "pageFiltration";
            this.pageFiltration.Size = new System.Drawing.Size(944, 567);
            this.pageFiltration.Text = "Фильтрация";
            // 
            // gridFiltration
            // 
            this.gridFiltration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFiltration.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridFiltration_EmbeddedNavigator_ButtonClick);
            this.gridFiltration.Location = new System.Drawing.Point(0, 0);
            this.gridFiltration.MainView = this.viewFiltration;
            this.gridFiltration.MenuManager = this.barManager1;
            this.gridFiltration.Name = "gridFiltration";
            this.gridFiltration.Size = new System.Drawing.Size(944, 567);
            this.gridFiltration.TabIndex = 0;
            this.gridFiltration.UseEmbeddedNavigator = true;
            this.gridFiltration.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFiltration});
            this.gridFiltration.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridFiltration_ProcessGridKey);
            // 
            // viewFiltration
            // 
            this.viewFiltration.ColumnPanelRowHeight = 60;
            this.viewFiltration.GridControl = this.gridFiltration;
            this.viewFiltration.Name = "viewFiltration";
            this.viewFiltration.OptionsView.ColumnAutoWidth = false;
            this.viewFiltration.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.viewFiltration_CustomRowCellEditForEditing);
            this.viewFiltration.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewFiltration_InitNewRow);
            this.viewFiltration.ShownEditor += new System.EventHandler(this.viewFiltration_ShownEditor);
            this.viewFiltration.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewFiltration_FocusedRowChanged);
            this.viewFiltration.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewFiltration_ValidateRow);
            this.viewFiltration.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewFiltration_RowUpdated);
            this.viewFiltration.RowCountChanged += new System.EventHandler(this.viewFiltration_RowCountChanged);
            // 
            // repDeep
            // 
            this.repDeep.AutoHeight = false;
            this.repDeep.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repDeep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDeep.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repDeep.MaxLength = 10;
            this.repDeep.Name = "repDeep";
            this.repDeep.PopupControl = this.popDeep;
            this.repDeep.PopupFormMinSize = new System.Drawing.Size(80, 150);
            this.repDeep.PopupFormSize = new System.Drawing.Size(80, 150);
            this.repDeep.PopupSizeable = false;
            this.repDeep.ShowPopupCloseButton = false;
            this.repDeep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // ucLabData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabLabData);
            this.Controls.Add(this.panelControl8);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "ucLabData";
            this.Size = new System.Drawing.Size(950, 633);
            this.Load += new System.EventHandler(this.ucLabData_Load);
            this.Resize += new System.EventHandler(this.ucLabData_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ludGroupSelector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLabData)).EndInit();
            this.tabLabData.ResumeLayout(false);
            this.pagePhysical.ResumeLayout(false);
            this.pagePhysical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            this.panelControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSampleSDText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeep)).EndInit();
            this.popDeep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDeep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysicalAnalytic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysicalAnalytic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcPhysical)).EndInit();
            this.lcPhysical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTClassif.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTCalc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhysicalBS_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnalyticCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.pagePhysicalAfterExperiment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).EndInit();
            this.panelControl19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysicalAnalyticExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysicalAnalyticExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1Exp)).EndInit();
            this.panelControl1Exp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTClassifExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTCalcExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhysicalBS_NameExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).EndInit();
            this.panelControl20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysicalExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysicalExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11Exp)).EndInit();
            this.panelControl11Exp.ResumeLayout(false);
            this.panelControl11Exp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSampleSDTextExp.Properties)).EndInit();
            this.pageGranulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).EndInit();
            this.panelControl13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGranulo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGranulo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGranuloAnalytic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGranuloAnalytic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            this.pageChemicalWater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridChemicalWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewChemicalWater)).EndInit();
            this.pageChemicalWaterExtr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridChemicalWaterExtr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewChemicalWaterExtr)).EndInit();
            this.pageCorrosive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCorrosive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCorrosive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit7)).EndInit();
            this.pageGroundwater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroundWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGroundWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_DEPTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_DATE.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_DATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_PRESSURE_W)).EndInit();
            this.pageCompressive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).EndInit();
            this.panelControl15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).EndInit();
            this.panelControl16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCompressive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCompression)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFT_TYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCompressiveStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCompressiveStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompressStat.Properties)).EndInit();
            this.pageShearing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).EndInit();
            this.panelControl17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl18)).EndInit();
            this.panelControl18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridShearing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewShearing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridShearingStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewShearingStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShearingStat.Properties)).EndInit();
            this.pageMoisture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMOISTURE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMOISTURE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit5)).EndInit();
            this.pageFiltration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiltration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiltration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDeep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
