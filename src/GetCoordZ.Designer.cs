namespace GarveVel
{
    partial class GetCoordZ
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblZ;
        public DevExpress.XtraEditors.SpinEdit spinZ;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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
            this.lblZ = new DevExpress.XtraEditors.LabelControl();
            this.spinZ = new DevExpress.XtraEditors.SpinEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinZ.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(12, 15);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(150, 13);
            this.lblZ.TabIndex = 0;
            this.lblZ.Text = "Абсолютная отметка устья, м";
            // 
            // spinZ
            // 
            this.spinZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinZ.Location = new System.Drawing.Point(180, 12);
            this.spinZ.Name = "spinZ";
            this.spinZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinZ.Properties.DisplayFormat.FormatString = "f2";
            this.spinZ.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinZ.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.spinZ.Properties.Mask.EditMask = "f2";
            this.spinZ.Size = new System.Drawing.Size(90, 20);
            this.spinZ.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(114, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "ОК";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // GetCoordZ
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 83);
            this.Controls.Add(this.lblZ);
            this.Controls.Add(this.spinZ);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetCoordZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Абсолютная отметка устья";
            ((System.ComponentModel.ISupportInitialize)(this.spinZ.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
