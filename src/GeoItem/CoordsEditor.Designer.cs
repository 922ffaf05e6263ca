namespace GarveVel.GeoItem
{
    partial class CoordsEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblX;
        private DevExpress.XtraEditors.LabelControl lblY;
        private DevExpress.XtraEditors.LabelControl lblZ;
        private DevExpress.XtraEditors.SpinEdit spinX;
        private DevExpress.XtraEditors.SpinEdit spinY;
        private DevExpress.XtraEditors.SpinEdit spinZ;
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
            this.lblX = new DevExpress.XtraEditors.LabelControl();
            this.spinX = new DevExpress.XtraEditors.SpinEdit();
            this.lblY = new DevExpress.XtraEditors.LabelControl();
            this.spinY = new DevExpress.XtraEditors.SpinEdit();
            this.lblZ = new DevExpress.XtraEditors.LabelControl();
            this.spinZ = new DevExpress.XtraEditors.SpinEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinZ.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(12, 18);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(40, 13);
            this.lblX.TabIndex = 0;
            this.lblX.Text = "X, м";
            // 
            // spinX
            // 
            this.spinX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinX.Location = new System.Drawing.Point(60, 15);
            this.spinX.Name = "spinX";
            this.spinX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinX.Properties.DisplayFormat.FormatString = "f3";
            this.spinX.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinX.Properties.Mask.EditMask = "f3";
            this.spinX.Size = new System.Drawing.Size(150, 20);
            this.spinX.TabIndex = 1;
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(12, 46);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(40, 13);
            this.lblY.TabIndex = 2;
            this.lblY.Text = "Y, м";
            // 
            // spinY
            // 
            this.spinY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinY.Location = new System.Drawing.Point(60, 43);
            this.spinY.Name = "spinY";
            this.spinY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinY.Properties.DisplayFormat.FormatString = "f3";
            this.spinY.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinY.Properties.Mask.EditMask = "f3";
            this.spinY.Size = new System.Drawing.Size(150, 20);
            this.spinY.TabIndex = 3;
            // 
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(12, 74);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(40, 13);
            this.lblZ.TabIndex = 4;
            this.lblZ.Text = "H, м";
            // 
            // spinZ
            // 
            this.spinZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinZ.Location = new System.Drawing.Point(60, 71);
            this.spinZ.Name = "spinZ";
            this.spinZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinZ.Properties.DisplayFormat.FormatString = "f3";
            this.spinZ.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinZ.Properties.Mask.EditMask = "f3";
            this.spinZ.Size = new System.Drawing.Size(150, 20);
            this.spinZ.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(54, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "ОК";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(135, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // CoordsEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 135);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.spinX);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.spinY);
            this.Controls.Add(this.lblZ);
            this.Controls.Add(this.spinZ);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CoordsEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Координаты";
            ((System.ComponentModel.ISupportInitialize)(this.spinX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinZ.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
