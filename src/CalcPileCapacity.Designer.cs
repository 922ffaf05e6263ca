namespace GarveVel
{
    partial class CalcPileCapacity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlParams;
        private DevExpress.XtraEditors.LabelControl lbl_spinAbsMark;
        private DevExpress.XtraEditors.SpinEdit spinAbsMark;
        private DevExpress.XtraEditors.LabelControl lbl_spinPileStartLength;
        private DevExpress.XtraEditors.SpinEdit spinPileStartLength;
        private DevExpress.XtraEditors.LabelControl lbl_spinCalcStep;
        private DevExpress.XtraEditors.SpinEdit spinCalcStep;
        private DevExpress.XtraEditors.LabelControl lbl_spinCoSafety;
        private DevExpress.XtraEditors.SpinEdit spinCoSafety;
        private DevExpress.XtraEditors.LabelControl lbl_cmbCrossSection;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbCrossSection;
        private DevExpress.XtraEditors.LabelControl lbl_cmbAlgorithm;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbAlgorithm;
        private DevExpress.XtraEditors.SimpleButton btnCalc;
        private DevExpress.XtraGrid.GridControl gridResult;
        private DevExpress.XtraGrid.Views.Grid.GridView viewResult;
        private DevExpress.XtraGrid.Columns.GridColumn colRes1;
        private DevExpress.XtraGrid.Columns.GridColumn colRes2;
        private DevExpress.XtraGrid.Columns.GridColumn colRes3;
        private DevExpress.XtraGrid.Columns.GridColumn colRes4;
        private DevExpress.XtraGrid.Columns.GridColumn colRes5;
        private DevExpress.XtraGrid.Columns.GridColumn colRes6;
        private DevExpress.XtraGrid.Columns.GridColumn colRes7;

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
            this.pnlParams = new DevExpress.XtraEditors.PanelControl();
            this.lbl_spinAbsMark = new DevExpress.XtraEditors.LabelControl();
            this.spinAbsMark = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_spinPileStartLength = new DevExpress.XtraEditors.LabelControl();
            this.spinPileStartLength = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_spinCalcStep = new DevExpress.XtraEditors.LabelControl();
            this.spinCalcStep = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_spinCoSafety = new DevExpress.XtraEditors.LabelControl();
            this.spinCoSafety = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_cmbCrossSection = new DevExpress.XtraEditors.LabelControl();
            this.cmbCrossSection = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lbl_cmbAlgorithm = new DevExpress.XtraEditors.LabelControl();
            this.cmbAlgorithm = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnCalc = new DevExpress.XtraEditors.SimpleButton();
            this.gridResult = new DevExpress.XtraGrid.GridControl();
            this.viewResult = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRes2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRes3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRes4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRes5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRes6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRes7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParams)).BeginInit();
            this.pnlParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinAbsMark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPileStartLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCalcStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCoSafety.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCrossSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewResult)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlParams
            // 
            this.pnlParams.Controls.Add(this.lbl_spinAbsMark);
            this.pnlParams.Controls.Add(this.spinAbsMark);
            this.pnlParams.Controls.Add(this.lbl_spinPileStartLength);
            this.pnlParams.Controls.Add(this.spinPileStartLength);
            this.pnlParams.Controls.Add(this.lbl_spinCalcStep);
            this.pnlParams.Controls.Add(this.spinCalcStep);
            this.pnlParams.Controls.Add(this.lbl_spinCoSafety);
            this.pnlParams.Controls.Add(this.spinCoSafety);
            this.pnlParams.Controls.Add(this.lbl_cmbCrossSection);
            this.pnlParams.Controls.Add(this.cmbCrossSection);
            this.pnlParams.Controls.Add(this.lbl_cmbAlgorithm);
            this.pnlParams.Controls.Add(this.cmbAlgorithm);
            this.pnlParams.Controls.Add(this.btnCalc);
            this.pnlParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlParams.Location = new System.Drawing.Point(0, 0);
            this.pnlParams.Name = "pnlParams";
            this.pnlParams.Size = new System.Drawing.Size(784, 96);
            this.pnlParams.TabIndex = 0;
            // 
            // lbl_spinAbsMark
            // 
            this.lbl_spinAbsMark.Location = new System.Drawing.Point(12, 15);
            this.lbl_spinAbsMark.Name = "lbl_spinAbsMark";
            this.lbl_spinAbsMark.Size = new System.Drawing.Size(140, 13);
            this.lbl_spinAbsMark.TabIndex = 0;
            this.lbl_spinAbsMark.Text = "Абсолютная отметка, м";
            // 
            // spinAbsMark
            // 
            this.spinAbsMark.Location = new System.Drawing.Point(162, 12);
            this.spinAbsMark.Name = "spinAbsMark";
            this.spinAbsMark.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinAbsMark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinAbsMark.Properties.DisplayFormat.FormatString = "f2";
            this.spinAbsMark.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinAbsMark.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.spinAbsMark.Properties.Mask.EditMask = "f2";
            this.spinAbsMark.Size = new System.Drawing.Size(100, 20);
            this.spinAbsMark.TabIndex = 1;
            // 
            // lbl_spinPileStartLength
            // 
            this.lbl_spinPileStartLength.Location = new System.Drawing.Point(12, 41);
            this.lbl_spinPileStartLength.Name = "lbl_spinPileStartLength";
            this.lbl_spinPileStartLength.Size = new System.Drawing.Size(140, 13);
            this.lbl_spinPileStartLength.TabIndex = 2;
            this.lbl_spinPileStartLength.Text = "Начальная длина сваи, м";
            // 
            // spinPileStartLength
            // 
            this.spinPileStartLength.Location = new System.Drawing.Point(162, 38);
            this.spinPileStartLength.Name = "spinPileStartLength";
            this.spinPileStartLength.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinPileStartLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinPileStartLength.Properties.DisplayFormat.FormatString = "f2";
            this.spinPileStartLength.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinPileStartLength.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.spinPileStartLength.Properties.Mask.EditMask = "f2";
            this.spinPileStartLength.Size = new System.Drawing.Size(100, 20);
            this.spinPileStartLength.TabIndex = 3;
            // 
            // lbl_spinCalcStep
            // 
            this.lbl_spinCalcStep.Location = new System.Drawing.Point(12, 67);
            this.lbl_spinCalcStep.Name = "lbl_spinCalcStep";
            this.lbl_spinCalcStep.Size = new System.Drawing.Size(140, 13);
            this.lbl_spinCalcStep.TabIndex = 4;
            this.lbl_spinCalcStep.Text = "Шаг расчета, м";
            // 
            // spinCalcStep
            // 
            this.spinCalcStep.Location = new System.Drawing.Point(162, 64);
            this.spinCalcStep.Name = "spinCalcStep";
            this.spinCalcStep.EditValue = new decimal(new int[] { 5, 0, 0, 65536 });
            this.spinCalcStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinCalcStep.Properties.DisplayFormat.FormatString = "f2";
            this.spinCalcStep.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinCalcStep.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.spinCalcStep.Properties.Mask.EditMask = "f2";
            this.spinCalcStep.Size = new System.Drawing.Size(100, 20);
            this.spinCalcStep.TabIndex = 5;
            // 
            // lbl_spinCoSafety
            // 
            this.lbl_spinCoSafety.Location = new System.Drawing.Point(320, 15);
            this.lbl_spinCoSafety.Name = "lbl_spinCoSafety";
            this.lbl_spinCoSafety.Size = new System.Drawing.Size(140, 13);
            this.lbl_spinCoSafety.TabIndex = 6;
            this.lbl_spinCoSafety.Text = "Коэффициент надежности";
            // 
            // spinCoSafety
            // 
            this.spinCoSafety.Location = new System.Drawing.Point(470, 12);
            this.spinCoSafety.Name = "spinCoSafety";
            this.spinCoSafety.EditValue = new decimal(new int[] { 125, 0, 0, 131072 });
            this.spinCoSafety.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinCoSafety.Properties.DisplayFormat.FormatString = "f2";
            this.spinCoSafety.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinCoSafety.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.spinCoSafety.Properties.Mask.EditMask = "f2";
            this.spinCoSafety.Size = new System.Drawing.Size(100, 20);
            this.spinCoSafety.TabIndex = 7;
            // 
            // lbl_cmbCrossSection
            // 
            this.lbl_cmbCrossSection.Location = new System.Drawing.Point(320, 41);
            this.lbl_cmbCrossSection.Name = "lbl_cmbCrossSection";
            this.lbl_cmbCrossSection.Size = new System.Drawing.Size(140, 13);
            this.lbl_cmbCrossSection.TabIndex = 8;
            this.lbl_cmbCrossSection.Text = "Сечение сваи";
            // 
            // cmbCrossSection
            // 
            this.cmbCrossSection.Location = new System.Drawing.Point(470, 38);
            this.cmbCrossSection.Name = "cmbCrossSection";
            this.cmbCrossSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cmbCrossSection.Size = new System.Drawing.Size(160, 20);
            this.cmbCrossSection.TabIndex = 9;
            // 
            // lbl_cmbAlgorithm
            // 
            this.lbl_cmbAlgorithm.Location = new System.Drawing.Point(320, 67);
            this.lbl_cmbAlgorithm.Name = "lbl_cmbAlgorithm";
            this.lbl_cmbAlgorithm.Size = new System.Drawing.Size(140, 13);
            this.lbl_cmbAlgorithm.TabIndex = 10;
            this.lbl_cmbAlgorithm.Text = "Методика расчета";
            // 
            // cmbAlgorithm
            // 
            this.cmbAlgorithm.Location = new System.Drawing.Point(470, 64);
            this.cmbAlgorithm.Name = "cmbAlgorithm";
            this.cmbAlgorithm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cmbAlgorithm.Size = new System.Drawing.Size(160, 20);
            this.cmbAlgorithm.TabIndex = 11;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(660, 62);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(110, 23);
            this.btnCalc.TabIndex = 12;
            this.btnCalc.Text = "Рассчитать";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // gridResult
            // 
            this.gridResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResult.Location = new System.Drawing.Point(0, 96);
            this.gridResult.MainView = this.viewResult;
            this.gridResult.Name = "gridResult";
            this.gridResult.Size = new System.Drawing.Size(784, 465);
            this.gridResult.TabIndex = 1;
            this.gridResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewResult});
            // 
            // viewResult
            // 
            this.viewResult.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewResult.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewResult.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewResult.ColumnPanelRowHeight = 40;
            this.viewResult.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRes1,
            this.colRes2,
            this.colRes3,
            this.colRes4,
            this.colRes5,
            this.colRes6,
            this.colRes7});
            this.viewResult.GridControl = this.gridResult;
            this.viewResult.Name = "viewResult";
            this.viewResult.OptionsBehavior.Editable = false;
            this.viewResult.OptionsView.ShowGroupPanel = false;
            this.viewResult.ViewCaption = "Несущая способность свай";
            // 
            // colRes1
            // 
            this.colRes1.Caption = "Точка зондирования";
            this.colRes1.FieldName = "BH_CHILD_NAME";
            this.colRes1.Name = "colRes1";
            this.colRes1.Visible = true;
            this.colRes1.VisibleIndex = 0;
            this.colRes1.Width = 120;
            // 
            // colRes2
            // 
            this.colRes2.Caption = "Абс. отметка острия, м";
            this.colRes2.FieldName = "AbsMark";
            this.colRes2.DisplayFormat.FormatString = "f2";
            this.colRes2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRes2.Name = "colRes2";
            this.colRes2.Visible = true;
            this.colRes2.VisibleIndex = 1;
            this.colRes2.Width = 80;
            // 
            // colRes3
            // 
            this.colRes3.Caption = "Длина сваи, м";
            this.colRes3.FieldName = "WorksLength";
            this.colRes3.DisplayFormat.FormatString = "f2";
            this.colRes3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRes3.Name = "colRes3";
            this.colRes3.Visible = true;
            this.colRes3.VisibleIndex = 2;
            this.colRes3.Width = 70;
            // 
            // colRes4
            // 
            this.colRes4.Caption = "ИГЭ";
            this.colRes4.FieldName = "GB_NMB";
            this.colRes4.Name = "colRes4";
            this.colRes4.Visible = true;
            this.colRes4.VisibleIndex = 3;
            this.colRes4.Width = 50;
            // 
            // colRes5
            // 
            this.colRes5.Caption = "Несущая способность, тс: сечение 0,3 м";
            this.colRes5.FieldName = "D_0_3";
            this.colRes5.Name = "colRes5";
            this.colRes5.Visible = true;
            this.colRes5.VisibleIndex = 4;
            this.colRes5.Width = 100;
            // 
            // colRes6
            // 
            this.colRes6.Caption = "сечение 0,35 м";
            this.colRes6.FieldName = "D_0_35";
            this.colRes6.Name = "colRes6";
            this.colRes6.Visible = true;
            this.colRes6.VisibleIndex = 5;
            this.colRes6.Width = 100;
            // 
            // colRes7
            // 
            this.colRes7.Caption = "сечение 0,4 м";
            this.colRes7.FieldName = "D_0_4";
            this.colRes7.Name = "colRes7";
            this.colRes7.Visible = true;
            this.colRes7.VisibleIndex = 6;
            this.colRes7.Width = 100;
            // 
            // CalcPileCapacity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gridResult);
            this.Controls.Add(this.pnlParams);
            this.Name = "CalcPileCapacity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Расчет несущей способности свай";
            ((System.ComponentModel.ISupportInitialize)(this.pnlParams)).EndInit();
            this.pnlParams.ResumeLayout(false);
            this.pnlParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinAbsMark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPileStartLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCalcStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCoSafety.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCrossSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewResult)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
