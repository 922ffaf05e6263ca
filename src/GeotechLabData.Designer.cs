namespace GarveVel
{
    partial class GeotechLabData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ucLabData ucLabData1;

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
            this.ucLabData1 = new ucLabData();
            this.SuspendLayout();
            // 
            // ucLabData1
            // 
            this.ucLabData1.BackColor = System.Drawing.Color.Transparent;
            this.ucLabData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLabData1.Location = new System.Drawing.Point(0, 0);
            this.ucLabData1.Name = "ucLabData1";
            this.ucLabData1.Size = new System.Drawing.Size(1184, 661);
            this.ucLabData1.TabIndex = 0;
            // 
            // GeotechLabData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.ucLabData1);
            this.Name = "GeotechLabData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Статистический анализ лабораторных данных по ИГЭ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
