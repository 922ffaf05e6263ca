namespace GarveVel
{
    partial class ucAddress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ucAddress.AddressPanel pnlMain;
        private DevExpress.XtraEditors.LabelControl lblADM_ID;
        public DevExpress.XtraEditors.ImageComboBoxEdit ADM_ID;
        private DevExpress.XtraEditors.LabelControl lblPRF;
        private DevExpress.XtraEditors.LookUpEdit lookupPRF;
        private DevExpress.XtraEditors.LabelControl lblADR_HOUSE;
        private DevExpress.XtraEditors.TextEdit ADR_HOUSE;
        private DevExpress.XtraEditors.LabelControl lblADR_NOTE;
        private DevExpress.XtraEditors.MemoEdit ADR_NOTE;
        private DevExpress.XtraEditors.LabelControl lblADR_PRINT;
        private DevExpress.XtraEditors.MemoEdit ADR_PRINT;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new ucAddress.AddressPanel();
            this.lblADM_ID = new DevExpress.XtraEditors.LabelControl();
            this.ADM_ID = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblPRF = new DevExpress.XtraEditors.LabelControl();
            this.lookupPRF = new DevExpress.XtraEditors.LookUpEdit();
            this.lblADR_HOUSE = new DevExpress.XtraEditors.LabelControl();
            this.ADR_HOUSE = new DevExpress.XtraEditors.TextEdit();
            this.lblADR_NOTE = new DevExpress.XtraEditors.LabelControl();
            this.ADR_NOTE = new DevExpress.XtraEditors.MemoEdit();
            this.lblADR_PRINT = new DevExpress.XtraEditors.LabelControl();
            this.ADR_PRINT = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ADM_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPRF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADR_HOUSE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADR_NOTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADR_PRINT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblADM_ID);
            this.pnlMain.Controls.Add(this.ADM_ID);
            this.pnlMain.Controls.Add(this.lblPRF);
            this.pnlMain.Controls.Add(this.lookupPRF);
            this.pnlMain.Controls.Add(this.lblADR_HOUSE);
            this.pnlMain.Controls.Add(this.ADR_HOUSE);
            this.pnlMain.Controls.Add(this.lblADR_NOTE);
            this.pnlMain.Controls.Add(this.ADR_NOTE);
            this.pnlMain.Controls.Add(this.lblADR_PRINT);
            this.pnlMain.Controls.Add(this.ADR_PRINT);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(390, 255);
            this.pnlMain.TabIndex = 0;
            // 
            // lblADM_ID
            // 
            this.lblADM_ID.Location = new System.Drawing.Point(8, 13);
            this.lblADM_ID.Name = "lblADM_ID";
            this.lblADM_ID.Size = new System.Drawing.Size(100, 13);
            this.lblADM_ID.TabIndex = 0;
            this.lblADM_ID.Text = "Район";
            // 
            // ADM_ID
            // 
            this.ADM_ID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ADM_ID.Location = new System.Drawing.Point(110, 10);
            this.ADM_ID.Name = "ADM_ID";
            this.ADM_ID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ADM_ID.Size = new System.Drawing.Size(272, 20);
            this.ADM_ID.TabIndex = 1;
            // 
            // lblPRF
            // 
            this.lblPRF.Location = new System.Drawing.Point(8, 39);
            this.lblPRF.Name = "lblPRF";
            this.lblPRF.Size = new System.Drawing.Size(100, 13);
            this.lblPRF.TabIndex = 2;
            this.lblPRF.Text = "Город, улица";
            // 
            // lookupPRF
            // 
            this.lookupPRF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lookupPRF.Location = new System.Drawing.Point(110, 36);
            this.lookupPRF.Name = "lookupPRF";
            this.lookupPRF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lookupPRF.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PRF_NAME", "Город, улица") });
            this.lookupPRF.Properties.DisplayMember = "PRF_NAME";
            this.lookupPRF.Properties.ImmediatePopup = true;
            this.lookupPRF.Properties.NullText = "";
            this.lookupPRF.Properties.ValueMember = "PRF_ID";
            this.lookupPRF.Size = new System.Drawing.Size(272, 20);
            this.lookupPRF.TabIndex = 3;
            this.lookupPRF.EditValueChanged += new System.EventHandler(this.lookupPRF_EditValueChanged);
            // 
            // lblADR_HOUSE
            // 
            this.lblADR_HOUSE.Location = new System.Drawing.Point(8, 65);
            this.lblADR_HOUSE.Name = "lblADR_HOUSE";
            this.lblADR_HOUSE.Size = new System.Drawing.Size(100, 13);
            this.lblADR_HOUSE.TabIndex = 4;
            this.lblADR_HOUSE.Text = "Дом";
            // 
            // ADR_HOUSE
            // 
            this.ADR_HOUSE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ADR_HOUSE.Location = new System.Drawing.Point(110, 62);
            this.ADR_HOUSE.Name = "ADR_HOUSE";
            this.ADR_HOUSE.Properties.MaxLength = 10;
            this.ADR_HOUSE.Size = new System.Drawing.Size(272, 20);
            this.ADR_HOUSE.TabIndex = 5;
            // 
            // lblADR_NOTE
            // 
            this.lblADR_NOTE.Location = new System.Drawing.Point(8, 91);
            this.lblADR_NOTE.Name = "lblADR_NOTE";
            this.lblADR_NOTE.Size = new System.Drawing.Size(100, 13);
            this.lblADR_NOTE.TabIndex = 6;
            this.lblADR_NOTE.Text = "Примечание";
            // 
            // ADR_NOTE
            // 
            this.ADR_NOTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ADR_NOTE.Location = new System.Drawing.Point(110, 88);
            this.ADR_NOTE.Name = "ADR_NOTE";
            this.ADR_NOTE.Size = new System.Drawing.Size(272, 70);
            this.ADR_NOTE.TabIndex = 7;
            // 
            // lblADR_PRINT
            // 
            this.lblADR_PRINT.Location = new System.Drawing.Point(8, 171);
            this.lblADR_PRINT.Name = "lblADR_PRINT";
            this.lblADR_PRINT.Size = new System.Drawing.Size(100, 13);
            this.lblADR_PRINT.TabIndex = 8;
            this.lblADR_PRINT.Text = "Адрес для печати";
            // 
            // ADR_PRINT
            // 
            this.ADR_PRINT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ADR_PRINT.Location = new System.Drawing.Point(110, 168);
            this.ADR_PRINT.Name = "ADR_PRINT";
            this.ADR_PRINT.Size = new System.Drawing.Size(272, 70);
            this.ADR_PRINT.TabIndex = 9;
            // 
            // ucAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.MinimumSize = new System.Drawing.Size(390, 255);
            this.Name = "ucAddress";
            this.Size = new System.Drawing.Size(390, 255);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ADM_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPRF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADR_HOUSE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADR_NOTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADR_PRINT.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
