namespace GarveVel
{
    partial class Reporting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ucOrderResultReports ucOrderResultReports1;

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
            this.ucOrderResultReports1 = new ucOrderResultReports();
            this.SuspendLayout();
            // 
            // ucOrderResultReports1
            // 
            this.ucOrderResultReports1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOrderResultReports1.Location = new System.Drawing.Point(0, 0);
            this.ucOrderResultReports1.Name = "ucOrderResultReports1";
            this.ucOrderResultReports1.Size = new System.Drawing.Size(784, 561);
            this.ucOrderResultReports1.TabIndex = 0;
            // 
            // Reporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.ucOrderResultReports1);
            this.Name = "Reporting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отчеты";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
