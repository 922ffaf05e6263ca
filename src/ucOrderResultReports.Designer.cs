namespace GarveVel
{
    partial class ucOrderResultReports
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
            this.btnGranuloOfSoils = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.filtrationFactorButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnSoils = new DevExpress.XtraEditors.SimpleButton();
            this.btnCompress_Excel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCompress = new DevExpress.XtraEditors.SimpleButton();
            this.btnCorrosive = new DevExpress.XtraEditors.SimpleButton();
            this.btnChemStat = new DevExpress.XtraEditors.SimpleButton();
            this.btnNormSoils = new DevExpress.XtraEditors.SimpleButton();
            this.btnLegend = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGranuloOfSoils
            // 
            this.btnGranuloOfSoils.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGranuloOfSoils.Location = new System.Drawing.Point(6, 43);
            this.btnGranuloOfSoils.Name = "btnGranuloOfSoils";
            this.btnGranuloOfSoils.Size = new System.Drawing.Size(490, 23);
            this.btnGranuloOfSoils.TabIndex = 0;
            this.btnGranuloOfSoils.TabStop = false;
            this.btnGranuloOfSoils.Text = "Приложение 3. Результаты лабораторных определений физ. свойств и грансостава грунтов";
            this.btnGranuloOfSoils.Click += new System.EventHandler(this.btnGranuloOfSoils_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.filtrationFactorButton);
            this.pnlMain.Controls.Add(this.btnSoils);
            this.pnlMain.Controls.Add(this.btnCompress_Excel);
            this.pnlMain.Controls.Add(this.btnCompress);
            this.pnlMain.Controls.Add(this.btnCorrosive);
            this.pnlMain.Controls.Add(this.btnChemStat);
            this.pnlMain.Controls.Add(this.btnNormSoils);
            this.pnlMain.Controls.Add(this.btnLegend);
            this.pnlMain.Controls.Add(this.btnGranuloOfSoils);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(650, 286);
            this.pnlMain.TabIndex = 1;
            // 
            // filtrationFactorButton
            // 
            this.filtrationFactorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.filtrationFactorButton.Location = new System.Drawing.Point(6, 255);
            this.filtrationFactorButton.Name = "filtrationFactorButton";
            this.filtrationFactorButton.Size = new System.Drawing.Size(490, 23);
            this.filtrationFactorButton.TabIndex = 2;
            this.filtrationFactorButton.TabStop = false;
            this.filtrationFactorButton.Text = "График зависимости коэффициента фильтрации";
            this.filtrationFactorButton.Click += new System.EventHandler(this.filtrationFactorButton_Click);
            // 
            // btnSoils
            // 
            this.btnSoils.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSoils.Location = new System.Drawing.Point(6, 218);
            this.btnSoils.Name = "btnSoils";
            this.btnSoils.Size = new System.Drawing.Size(490, 23);
            this.btnSoils.TabIndex = 1;
            this.btnSoils.TabStop = false;
            this.btnSoils.Text = "Приложение 6. Показатели прочности грунта";
            this.btnSoils.Click += new System.EventHandler(this.btnSoils_Click);
            // 
            // btnCompress_Excel
            // 
            this.btnCompress_Excel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCompress_Excel.Location = new System.Drawing.Point(6, 183);
            this.btnCompress_Excel.Name = "btnCompress_Excel";
            this.btnCompress_Excel.Size = new System.Drawing.Size(490, 23);
            this.btnCompress_Excel.TabIndex = 1;
            this.btnCompress_Excel.TabStop = false;
            this.btnCompress_Excel.Text = "Приложение 6. Результаты лаб. испытаний на компрессионное сжатие";
            this.btnCompress_Excel.Click += new System.EventHandler(this.btnCompress_Excel_Click);
            // 
            // btnCompress
            // 
            this.btnCompress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCompress.Location = new System.Drawing.Point(519, 148);
            this.btnCompress.Name = "btnCompress";
            this.btnCompress.Size = new System.Drawing.Size(105, 23);
            this.btnCompress.TabIndex = 1;
            this.btnCompress.TabStop = false;
            this.btnCompress.Text = "Результаты лабораторных испытаний на компрессионное сжатие";
            this.btnCompress.Visible = false;
            this.btnCompress.Click += new System.EventHandler(this.btnCompress_Click);
            // 
            // btnCorrosive
            // 
            this.btnCorrosive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCorrosive.Location = new System.Drawing.Point(6, 148);
            this.btnCorrosive.Name = "btnCorrosive";
            this.btnCorrosive.Size = new System.Drawing.Size(490, 23);
            this.btnCorrosive.TabIndex = 1;
            this.btnCorrosive.TabStop = false;
            this.btnCorrosive.Text = "Приложение 5. Определение коррозийной агрессивности грунтов";
            this.btnCorrosive.Click += new System.EventHandler(this.btnCorrosive_Click);
            // 
            // btnChemStat
            // 
            this.btnChemStat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChemStat.Location = new System.Drawing.Point(6, 113);
            this.btnChemStat.Name = "btnChemStat";
            this.btnChemStat.Size = new System.Drawing.Size(490, 23);
            this.btnChemStat.TabIndex = 1;
            this.btnChemStat.TabStop = false;
            this.btnChemStat.Text = "Приложение 4. Результаты химического анализа проб воды";
            this.btnChemStat.Click += new System.EventHandler(this.btnChemStat_Click);
            // 
            // btnNormSoils
            // 
            this.btnNormSoils.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNormSoils.Location = new System.Drawing.Point(6, 78);
            this.btnNormSoils.Name = "btnNormSoils";
            this.btnNormSoils.Size = new System.Drawing.Size(490, 23);
            this.btnNormSoils.TabIndex = 0;
            this.btnNormSoils.TabStop = false;
            this.btnNormSoils.Text = "Нормативные и расчетные значения характеристик грунтов";
            this.btnNormSoils.Click += new System.EventHandler(this.btnNormSoils_Click);
            // 
            // btnLegend
            // 
            this.btnLegend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLegend.Location = new System.Drawing.Point(6, 8);
            this.btnLegend.Name = "btnLegend";
            this.btnLegend.Size = new System.Drawing.Size(490, 23);
            this.btnLegend.TabIndex = 0;
            this.btnLegend.TabStop = false;
            this.btnLegend.Text = "Условные обозначения";
            this.btnLegend.Click += new System.EventHandler(this.btnLegend_Click);
            // 
            // ucOrderResultReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucOrderResultReports";
            this.Size = new System.Drawing.Size(650, 286);
            this.Load += new System.EventHandler(this.ucOrderResultReports_Load);
            this.Resize += new System.EventHandler(this.ucOrderResultReports_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnGranuloOfSoils;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.SimpleButton btnNormSoils;
        private DevExpress.XtraEditors.SimpleButton btnChemStat;
        private DevExpress.XtraEditors.SimpleButton btnCorrosive;
        private DevExpress.XtraEditors.SimpleButton btnCompress;
        private DevExpress.XtraEditors.SimpleButton btnSoils;
        private DevExpress.XtraEditors.SimpleButton btnCompress_Excel;
        private DevExpress.XtraEditors.SimpleButton btnLegend;
        private DevExpress.XtraEditors.SimpleButton filtrationFactorButton;
    }
}
