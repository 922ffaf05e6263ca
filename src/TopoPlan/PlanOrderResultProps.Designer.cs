namespace GarveVel.TopoPlan
{
    partial class PlanOrderResultProps
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlData;
        private DevExpress.XtraEditors.LabelControl lblOR_NAME;
        private DevExpress.XtraEditors.TextEdit OR_NAME;
        private DevExpress.XtraEditors.LabelControl lblUSER_ID_EXEC;
        private DevExpress.XtraEditors.LookUpEdit USER_ID_EXEC;
        private DevExpress.XtraEditors.LabelControl lblGB_NETWORK_ID;
        private DevExpress.XtraEditors.LookUpEdit GB_NETWORK_ID;
        private DevExpress.XtraEditors.LabelControl lblOR_DATE_CR;
        private DevExpress.XtraEditors.DateEdit OR_DATE_CR;
        private DevExpress.XtraEditors.LabelControl lblOR_DATE_EXEC;
        private DevExpress.XtraEditors.DateEdit OR_DATE_EXEC;
        private DevExpress.XtraEditors.LabelControl lblOR_DATE_CHECK;
        private DevExpress.XtraEditors.DateEdit OR_DATE_CHECK;
        private DevExpress.XtraEditors.LabelControl lblOR_NOTE;
        private DevExpress.XtraEditors.MemoEdit OR_NOTE;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;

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
            this.components = new System.ComponentModel.Container();
            this.pnlData = new DevExpress.XtraEditors.PanelControl();
            this.lblOR_NAME = new DevExpress.XtraEditors.LabelControl();
            this.OR_NAME = new DevExpress.XtraEditors.TextEdit();
            this.lblUSER_ID_EXEC = new DevExpress.XtraEditors.LabelControl();
            this.USER_ID_EXEC = new DevExpress.XtraEditors.LookUpEdit();
            this.lblGB_NETWORK_ID = new DevExpress.XtraEditors.LabelControl();
            this.GB_NETWORK_ID = new DevExpress.XtraEditors.LookUpEdit();
            this.lblOR_DATE_CR = new DevExpress.XtraEditors.LabelControl();
            this.OR_DATE_CR = new DevExpress.XtraEditors.DateEdit();
            this.lblOR_DATE_EXEC = new DevExpress.XtraEditors.LabelControl();
            this.OR_DATE_EXEC = new DevExpress.XtraEditors.DateEdit();
            this.lblOR_DATE_CHECK = new DevExpress.XtraEditors.LabelControl();
            this.OR_DATE_CHECK = new DevExpress.XtraEditors.DateEdit();
            this.lblOR_NOTE = new DevExpress.XtraEditors.LabelControl();
            this.OR_NOTE = new DevExpress.XtraEditors.MemoEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlData)).BeginInit();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OR_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.USER_ID_EXEC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_NETWORK_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_DATE_CR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_DATE_EXEC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_DATE_CHECK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_NOTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.lblOR_NAME);
            this.pnlData.Controls.Add(this.OR_NAME);
            this.pnlData.Controls.Add(this.lblUSER_ID_EXEC);
            this.pnlData.Controls.Add(this.USER_ID_EXEC);
            this.pnlData.Controls.Add(this.lblGB_NETWORK_ID);
            this.pnlData.Controls.Add(this.GB_NETWORK_ID);
            this.pnlData.Controls.Add(this.lblOR_DATE_CR);
            this.pnlData.Controls.Add(this.OR_DATE_CR);
            this.pnlData.Controls.Add(this.lblOR_DATE_EXEC);
            this.pnlData.Controls.Add(this.OR_DATE_EXEC);
            this.pnlData.Controls.Add(this.lblOR_DATE_CHECK);
            this.pnlData.Controls.Add(this.OR_DATE_CHECK);
            this.pnlData.Controls.Add(this.lblOR_NOTE);
            this.pnlData.Controls.Add(this.OR_NOTE);
            this.pnlData.Location = new System.Drawing.Point(12, 12);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(480, 236);
            this.pnlData.TabIndex = 0;
            // 
            // lblOR_NAME
            // 
            this.lblOR_NAME.Location = new System.Drawing.Point(10, 13);
            this.lblOR_NAME.Name = "lblOR_NAME";
            this.lblOR_NAME.Size = new System.Drawing.Size(130, 13);
            this.lblOR_NAME.TabIndex = 0;
            this.lblOR_NAME.Text = "Наименование";
            // 
            // OR_NAME
            // 
            this.OR_NAME.Location = new System.Drawing.Point(150, 10);
            this.OR_NAME.Name = "OR_NAME";
            this.OR_NAME.Properties.MaxLength = 200;
            this.OR_NAME.Size = new System.Drawing.Size(320, 20);
            this.OR_NAME.TabIndex = 1;
            // 
            // lblUSER_ID_EXEC
            // 
            this.lblUSER_ID_EXEC.Location = new System.Drawing.Point(10, 39);
            this.lblUSER_ID_EXEC.Name = "lblUSER_ID_EXEC";
            this.lblUSER_ID_EXEC.Size = new System.Drawing.Size(130, 13);
            this.lblUSER_ID_EXEC.TabIndex = 2;
            this.lblUSER_ID_EXEC.Text = "Исполнитель";
            // 
            // USER_ID_EXEC
            // 
            this.USER_ID_EXEC.Location = new System.Drawing.Point(150, 36);
            this.USER_ID_EXEC.Name = "USER_ID_EXEC";
            this.USER_ID_EXEC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.USER_ID_EXEC.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FIO", "ФИО"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DEP_NAME", "Отдел")});
            this.USER_ID_EXEC.Properties.DisplayMember = "FIO";
            this.USER_ID_EXEC.Properties.NullText = "";
            this.USER_ID_EXEC.Properties.ValueMember = "USER_ID";
            this.USER_ID_EXEC.Size = new System.Drawing.Size(320, 20);
            this.USER_ID_EXEC.TabIndex = 3;
            // 
            // lblGB_NETWORK_ID
            // 
            this.lblGB_NETWORK_ID.Location = new System.Drawing.Point(10, 65);
            this.lblGB_NETWORK_ID.Name = "lblGB_NETWORK_ID";
            this.lblGB_NETWORK_ID.Size = new System.Drawing.Size(130, 13);
            this.lblGB_NETWORK_ID.TabIndex = 4;
            this.lblGB_NETWORK_ID.Text = "Геодезическая сеть";
            // 
            // GB_NETWORK_ID
            // 
            this.GB_NETWORK_ID.Location = new System.Drawing.Point(150, 62);
            this.GB_NETWORK_ID.Name = "GB_NETWORK_ID";
            this.GB_NETWORK_ID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.GB_NETWORK_ID.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GN_NAME", "Наименование")});
            this.GB_NETWORK_ID.Properties.DisplayMember = "GN_NAME";
            this.GB_NETWORK_ID.Properties.NullText = "";
            this.GB_NETWORK_ID.Properties.ValueMember = "ID";
            this.GB_NETWORK_ID.Size = new System.Drawing.Size(320, 20);
            this.GB_NETWORK_ID.TabIndex = 5;
            // 
            // lblOR_DATE_CR
            // 
            this.lblOR_DATE_CR.Location = new System.Drawing.Point(10, 91);
            this.lblOR_DATE_CR.Name = "lblOR_DATE_CR";
            this.lblOR_DATE_CR.Size = new System.Drawing.Size(130, 13);
            this.lblOR_DATE_CR.TabIndex = 6;
            this.lblOR_DATE_CR.Text = "Дата создания";
            // 
            // OR_DATE_CR
            // 
            this.OR_DATE_CR.Location = new System.Drawing.Point(150, 88);
            this.OR_DATE_CR.Name = "OR_DATE_CR";
            this.OR_DATE_CR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.OR_DATE_CR.Size = new System.Drawing.Size(120, 20);
            this.OR_DATE_CR.TabIndex = 7;
            // 
            // lblOR_DATE_EXEC
            // 
            this.lblOR_DATE_EXEC.Location = new System.Drawing.Point(10, 117);
            this.lblOR_DATE_EXEC.Name = "lblOR_DATE_EXEC";
            this.lblOR_DATE_EXEC.Size = new System.Drawing.Size(130, 13);
            this.lblOR_DATE_EXEC.TabIndex = 8;
            this.lblOR_DATE_EXEC.Text = "Дата выполнения";
            // 
            // OR_DATE_EXEC
            // 
            this.OR_DATE_EXEC.Location = new System.Drawing.Point(150, 114);
            this.OR_DATE_EXEC.Name = "OR_DATE_EXEC";
            this.OR_DATE_EXEC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.OR_DATE_EXEC.Size = new System.Drawing.Size(120, 20);
            this.OR_DATE_EXEC.TabIndex = 9;
            // 
            // lblOR_DATE_CHECK
            // 
            this.lblOR_DATE_CHECK.Location = new System.Drawing.Point(10, 143);
            this.lblOR_DATE_CHECK.Name = "lblOR_DATE_CHECK";
            this.lblOR_DATE_CHECK.Size = new System.Drawing.Size(130, 13);
            this.lblOR_DATE_CHECK.TabIndex = 10;
            this.lblOR_DATE_CHECK.Text = "Дата проверки";
            // 
            // OR_DATE_CHECK
            // 
            this.OR_DATE_CHECK.Location = new System.Drawing.Point(150, 140);
            this.OR_DATE_CHECK.Name = "OR_DATE_CHECK";
            this.OR_DATE_CHECK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.OR_DATE_CHECK.Size = new System.Drawing.Size(120, 20);
            this.OR_DATE_CHECK.TabIndex = 11;
            // 
            // lblOR_NOTE
            // 
            this.lblOR_NOTE.Location = new System.Drawing.Point(10, 169);
            this.lblOR_NOTE.Name = "lblOR_NOTE";
            this.lblOR_NOTE.Size = new System.Drawing.Size(130, 13);
            this.lblOR_NOTE.TabIndex = 12;
            this.lblOR_NOTE.Text = "Примечание";
            // 
            // OR_NOTE
            // 
            this.OR_NOTE.Location = new System.Drawing.Point(150, 166);
            this.OR_NOTE.Name = "OR_NOTE";
            this.OR_NOTE.Size = new System.Drawing.Size(320, 60);
            this.OR_NOTE.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(330, 258);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(417, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // PlanOrderResultProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 293);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlanOrderResultProps";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Результат выполнения";
            ((System.ComponentModel.ISupportInitialize)(this.pnlData)).EndInit();
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OR_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.USER_ID_EXEC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_NETWORK_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_DATE_CR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_DATE_EXEC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_DATE_CHECK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR_NOTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
