namespace GarveVel
{
    partial class BorehollNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BH_NUM_PL = new DevExpress.XtraEditors.TextEdit();
            this.lblBH_NUM_PL = new System.Windows.Forms.Label();
            this.lblBH_COORD_X = new System.Windows.Forms.Label();
            this.lblBH_COORD_Y = new System.Windows.Forms.Label();
            this.BH_COORD_X = new DevExpress.XtraEditors.SpinEdit();
            this.BH_COORD_Y = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_PL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BH_NUM_PL);
            this.panelControl1.Controls.Add(this.lblBH_NUM_PL);
            this.panelControl1.Controls.Add(this.lblBH_COORD_X);
            this.panelControl1.Controls.Add(this.lblBH_COORD_Y);
            this.panelControl1.Controls.Add(this.BH_COORD_X);
            this.panelControl1.Controls.Add(this.BH_COORD_Y);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(264, 99);
            this.panelControl1.TabIndex = 0;
            // 
            // BH_NUM_PL
            // 
            this.BH_NUM_PL.EnterMoveNextControl = true;
            this.BH_NUM_PL.Location = new System.Drawing.Point(145, 66);
            this.BH_NUM_PL.Name = "BH_NUM_PL";
            this.BH_NUM_PL.Properties.Appearance.Options.UseTextOptions = true;
            this.BH_NUM_PL.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BH_NUM_PL.Properties.DisplayFormat.FormatString = "f0";
            this.BH_NUM_PL.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_NUM_PL.Properties.EditFormat.FormatString = "f0";
            this.BH_NUM_PL.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_NUM_PL.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.BH_NUM_PL.Properties.MaxLength = 10;
            this.BH_NUM_PL.Size = new System.Drawing.Size(100, 20);
            this.BH_NUM_PL.TabIndex = 2;
            this.BH_NUM_PL.Leave += new System.EventHandler(this.BH_NUM_PL_Leave);
            // 
            // lblBH_NUM_PL
            // 
            this.lblBH_NUM_PL.AutoSize = true;
            this.lblBH_NUM_PL.Location = new System.Drawing.Point(19, 69);
            this.lblBH_NUM_PL.Name = "lblBH_NUM_PL";
            this.lblBH_NUM_PL.Size = new System.Drawing.Size(105, 13);
            this.lblBH_NUM_PL.TabIndex = 1;
            this.lblBH_NUM_PL.Text = "Планшетный номер";
            // 
            // lblBH_COORD_X
            // 
            this.lblBH_COORD_X.AutoSize = true;
            this.lblBH_COORD_X.Location = new System.Drawing.Point(19, 42);
            this.lblBH_COORD_X.Name = "lblBH_COORD_X";
            this.lblBH_COORD_X.Size = new System.Drawing.Size(78, 13);
            this.lblBH_COORD_X.TabIndex = 1;
            this.lblBH_COORD_X.Text = "Координата Y";
            // 
            // lblBH_COORD_Y
            // 
            this.lblBH_COORD_Y.AutoSize = true;
            this.lblBH_COORD_Y.Location = new System.Drawing.Point(19, 15);
            this.lblBH_COORD_Y.Name = "lblBH_COORD_Y";
            this.lblBH_COORD_Y.Size = new System.Drawing.Size(78, 13);
            this.lblBH_COORD_Y.TabIndex = 1;
            this.lblBH_COORD_Y.Text = "Координата Х";
            // 
            // BH_COORD_X
            // 
            this.BH_COORD_X.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_COORD_X.EnterMoveNextControl = true;
            this.BH_COORD_X.Location = new System.Drawing.Point(145, 39);
            this.BH_COORD_X.Name = "BH_COORD_X";
            this.BH_COORD_X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_COORD_X.Properties.DisplayFormat.FormatString = "f2";
            this.BH_COORD_X.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_COORD_X.Properties.Mask.EditMask = "f2";
            this.BH_COORD_X.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.BH_COORD_X.Properties.MinValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            -2147483648});
            this.BH_COORD_X.Size = new System.Drawing.Size(100, 20);
            this.BH_COORD_X.TabIndex = 1;
            this.BH_COORD_X.Leave += new System.EventHandler(this.BH_COORD_X_Leave);
            // 
            // BH_COORD_Y
            // 
            this.BH_COORD_Y.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_COORD_Y.EnterMoveNextControl = true;
            this.BH_COORD_Y.Location = new System.Drawing.Point(145, 12);
            this.BH_COORD_Y.Name = "BH_COORD_Y";
            this.BH_COORD_Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_COORD_Y.Properties.DisplayFormat.FormatString = "f2";
            this.BH_COORD_Y.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_COORD_Y.Properties.Mask.EditMask = "f2";
            this.BH_COORD_Y.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.BH_COORD_Y.Properties.MinValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            -2147483648});
            this.BH_COORD_Y.Size = new System.Drawing.Size(100, 20);
            this.BH_COORD_Y.TabIndex = 0;
            this.BH_COORD_Y.Leave += new System.EventHandler(this.BH_COORD_Y_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(139, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(50, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // BorehollNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 136);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BorehollNew";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавление ТЗ";
            this.Load += new System.EventHandler(this.BorehollNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_PL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Label lblBH_COORD_X;
        private System.Windows.Forms.Label lblBH_COORD_Y;
        private System.Windows.Forms.Label lblBH_NUM_PL;
        public DevExpress.XtraEditors.SpinEdit BH_COORD_X;
        public DevExpress.XtraEditors.SpinEdit BH_COORD_Y;
        public DevExpress.XtraEditors.TextEdit BH_NUM_PL;
        private readonly DRARARO_Utils.Consts.BorehollKind _bhKind;
        private DRARARO_Utils.DBAccess.MainDBHelper _dbhelper;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
