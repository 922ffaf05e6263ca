/*
 * Sets up a read-only grid view, a header panel with read-only soil-description boxes and a print
 * button, and a hidden "after experiment" page with its own grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using GarveVel;
using DevExpress.XtraGrid.Views.Base;

namespace GarveVel
{
    public partial class ucLabData : UserControl
    {

        #region Designer generated code - DO NOT MODIFY!!!

        /// <summary>
        /// Only sets properties on controls held in fields, so every one of them must already be
        /// created before this runs, or the first property access throws.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.viewPhysicalAnalytic.GridControl = this.gridPhysicalAnalytic;
            this.viewPhysicalAnalytic.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.viewPhysicalAnalytic.Name = "viewPhysicalAnalytic";
            this.viewPhysicalAnalytic.OptionsBehavior.Editable = false;
            this.viewPhysicalAnalytic.OptionsBehavior.ReadOnly = true;
            this.viewPhysicalAnalytic.OptionsView.ColumnAutoWidth = false;
            this.viewPhysicalAnalytic.OptionsView.EnableAppearanceEvenRow = true;
            this.viewPhysicalAnalytic.OptionsView.ShowGroupPanel = false;
            this.viewPhysicalAnalytic.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewPhysicalAnalytic_FocusedRowChanged);
            this.viewPhysicalAnalytic.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewPhysicalAnalytic_RowUpdated);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lcPhysical);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(944, 101);
            this.panelControl1.TabIndex = 7;
            // 
            // lcPhysical
            // 
            this.lcPhysical.Controls.Add(this.txtPhysSD_TEXTClassif);
            this.lcPhysical.Controls.Add(this.txtPhysSD_TEXTCalc);
            this.lcPhysical.Controls.Add(this.btnPrintPhysStat);
            this.lcPhysical.Controls.Add(this.lblGeoIndex);
            this.lcPhysical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcPhysical.Location = new System.Drawing.Point(2, 2);
            this.lcPhysical.Name = "lcPhysical";
            this.lcPhysical.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(746, 294, 641, 524);
            this.lcPhysical.Root = this.layoutControlGroup1;
            this.lcPhysical.Size = new System.Drawing.Size(940, 97);
            this.lcPhysical.TabIndex = 24;
            this.lcPhysical.Text = "layoutControl1";
            // 
            // txtPhysSD_TEXTClassif
            // 
            this.txtPhysSD_TEXTClassif.Location = new System.Drawing.Point(166, 62);
            this.txtPhysSD_TEXTClassif.Name = "txtPhysSD_TEXTClassif";
            this.txtPhysSD_TEXTClassif.Properties.ReadOnly = true;
            this.txtPhysSD_TEXTClassif.Size = new System.Drawing.Size(649, 20);
            this.txtPhysSD_TEXTClassif.StyleController = this.lcPhysical;
            this.txtPhysSD_TEXTClassif.TabIndex = 22;
            // 
            // txtPhysSD_TEXTCalc
            // 
            this.txtPhysSD_TEXTCalc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhysSD_TEXTCalc.Location = new System.Drawing.Point(166, 36);
            this.txtPhysSD_TEXTCalc.Name = "txtPhysSD_TEXTCalc";
            this.txtPhysSD_TEXTCalc.Properties.ReadOnly = true;
            this.txtPhysSD_TEXTCalc.Size = new System.Drawing.Size(649, 20);
            this.txtPhysSD_TEXTCalc.StyleController = this.lcPhysical;
            this.txtPhysSD_TEXTCalc.TabIndex = 19;
            // 
            // btnPrintPhysStat
            // 
            this.btnPrintPhysStat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPhysStat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPhysStat.Location = new System.Drawing.Point(835, 36);
            this.btnPrintPhysStat.Name = "btnPrintPhysStat";
            this.btnPrintPhysStat.Size = new System.Drawing.Size(93, 22);
            this.btnPrintPhysStat.StyleController = this.lcPhysical;
            this.btnPrintPhysStat.TabIndex = 16;
            this.btnPrintPhysStat.Text = "Напечатать";
            this.btnPrintPhysStat.Click += new System.EventHandler(this.btnPrintPhysAnal_Click);
            // 
            // lblGeoIndex
            // 
            this.lblGeoIndex.Appearance.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGeoIndex.Location = new System.Drawing.Point(185, 12);
            this.lblGeoIndex.Name = "lblGeoIndex";
            this.lblGeoIndex.Size = new System.Drawing.Size(49, 16);
            this.lblGeoIndex.StyleController = this.lcPhysical;
            this.lblGeoIndex.TabIndex = 23;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.lblPhysicalBS_Name,
            this.lblAnalyticCaption,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(940, 97);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnPrintPhysStat;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(823, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(97, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lblPhysicalBS_Name
            // 
            this.lblPhysicalBS_Name.AllowHotTrack = false;
            this.lblPhysicalBS_Name.CustomizationFormText = " ";
            this.lblPhysicalBS_Name.Location = new System.Drawing.Point(0, 0);
            this.lblPhysicalBS_Name.MaxSize = new System.Drawing.Size(173, 20);
            this.lblPhysicalBS_Name.MinSize = new System.Drawing.Size(173, 20);
            this.lblPhysicalBS_Name.Name = "lblPhysicalBS_Name";
            this.lblPhysicalBS_Name.Size = new System.Drawing.Size(173, 24);
            this.lblPhysicalBS_Name.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblPhysicalBS_Name.Text = " ";
            this.lblPhysicalBS_Name.TextSize = new System.Drawing.Size(151, 13);
            // 
            // lblAnalyticCaption
            // 
            this.lblAnalyticCaption.AllowHotTrack = false;
            this.lblAnalyticCaption.CustomizationFormText = "Данные анализа";
            this.lblAnalyticCaption.Location = new System.Drawing.Point(425, 0);
            this.lblAnalyticCaption.MinSize = new System.Drawing.Size(155, 17);
            this.lblAnalyticCaption.Name = "lblAnalyticCaption";
            this.lblAnalyticCaption.Size = new System.Drawing.Size(495, 24);
            this.lblAnalyticCaption.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblAnalyticCaption.Text = "Данные анализа";
            this.lblAnalyticCaption.TextSize = new System.Drawing.Size(151, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(807, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(16, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(807, 50);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(113, 27);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtPhysSD_TEXTClassif;
            this.layoutControlItem1.CustomizationFormText = "Описание грунта (классиф.): ";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(807, 27);
            this.layoutControlItem1.Text = "Описание грунта (классиф.): ";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(151, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtPhysSD_TEXTCalc;
            this.layoutControlItem2.CustomizationFormText = "Описание грунта (расчет): ";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(807, 26);
            this.layoutControlItem2.Text = "Описание грунта (расчет): ";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(151, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblGeoIndex;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(173, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(53, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(226, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(199, 24);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pagePhysicalAfterExperiment
            // 
            this.pagePhysicalAfterExperiment.Controls.Add(this.panelControl19);
            this.pagePhysicalAfterExperiment.Controls.Add(this.splitterControl5);
            this.pagePhysicalAfterExperiment.Controls.Add(this.panelControl20);
            this.pagePhysicalAfterExperiment.Name = "pagePhysicalAfterExperiment";
            this.pagePhysicalAfterExperiment.PageVisible = false;
            this.pagePhysicalAfterExperiment.Size = new System.Drawing.Size(944, 567);
            this.pagePhysicalAfterExperiment.Text = "Физ. показатели (после опыта)";
            // 
            // panelControl19
            // 
            this.panelControl19.Controls.Add(this.gridPhysicalAnalyticExp);
            this.panelControl19.Controls.Add(this.panelControl1Exp);
            this.panelControl19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl19.Location = new System.Drawing.Point(0, 405);
            this.panelControl19.Name = "panelControl19";
            this.panelControl19.Size = new System.Drawing.Size(944, 162);
            this.panelControl19.TabIndex = 20;
            // 
            // gridPhysicalAnalyticExp
            // 
            this.gridPhysicalAnalyticExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPhysicalAnalyticExp.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridPhysicalAnalyticExp.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridPhysicalAnalyticExp.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridPhysicalAnalyticExp.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridPhysicalAnalyticExp.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridPhysicalAnalyticExp.Location = new System.Drawing.Point(2, 106);
            this.gridPhysicalAnalyticExp.MainView = this.viewPhysicalAnalyticExp;
            this.gridPhysicalAnalyticExp.MenuManager = this.barManager1;
            this.gridPhysicalAnalyticExp.Name = "gridPhysicalAnalyticExp";
            this.gridPhysicalAnalyticExp.Size = new System.Drawing.Size(940, 54);
            this.gridPhysicalAnalyticExp.TabIndex = 16;
            this.gridPhysicalAnalyticExp.UseEmbeddedNavigator = true;
            this.gridPhysicalAnalyticExp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPhysicalAnalyticExp});
            this.gridPhysicalAnalyticExp.Enter += new System.EventHandler(this.gridPhysicalAnalyticExp_Enter);
            // 
            // viewPhysicalAnalyticExp
            // 
            this.viewPhysicalAnalyticExp.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewPhysicalAnalyticExp.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewPhysicalAnalyticExp.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.viewPhysicalAnalyticExp.ColumnPanelRowHeight = 60;
        }

        #endregion
    }
}
