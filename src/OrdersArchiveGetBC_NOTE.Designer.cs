namespace GarveVel
{
    partial class OrdersArchiveGetBC_NOTE
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblBC_NOTE;
        public DevExpress.XtraEditors.MemoEdit BC_NOTE;
        private DevExpress.XtraEditors.SimpleButton btnOK;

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
            this.lblBC_NOTE = new DevExpress.XtraEditors.LabelControl();
            this.BC_NOTE = new DevExpress.XtraEditors.MemoEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.BC_NOTE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBC_NOTE
            // 
            this.lblBC_NOTE.Location = new System.Drawing.Point(12, 12);
            this.lblBC_NOTE.Name = "lblBC_NOTE";
            this.lblBC_NOTE.Size = new System.Drawing.Size(120, 13);
            this.lblBC_NOTE.TabIndex = 0;
            this.lblBC_NOTE.Text = "Примечание:";
            // 
            // BC_NOTE
            // 
            this.BC_NOTE.Location = new System.Drawing.Point(12, 31);
            this.BC_NOTE.Name = "BC_NOTE";
            this.BC_NOTE.Properties.MaxLength = 1000;
            this.BC_NOTE.Size = new System.Drawing.Size(360, 90);
            this.BC_NOTE.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(297, 131);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "ОК";
            // 
            // OrdersArchiveGetBC_NOTE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 166);
            this.Controls.Add(this.lblBC_NOTE);
            this.Controls.Add(this.BC_NOTE);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrdersArchiveGetBC_NOTE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Примечание";
            ((System.ComponentModel.ISupportInitialize)(this.BC_NOTE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
