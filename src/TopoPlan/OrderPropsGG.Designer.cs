namespace GarveVel.TopoPlan
{
    partial class OrderPropsGG
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlData;
        private DevExpress.XtraEditors.LabelControl lblORDER_PERM_NUM;
        private DevExpress.XtraEditors.TextEdit ORDER_PERM_NUM;
        private DevExpress.XtraEditors.LabelControl lblORDER_TYPE;
        private DevExpress.XtraEditors.ImageComboBoxEdit ORDER_TYPE;
        private DevExpress.XtraEditors.LabelControl lblCLT_ID_EXECUTOR;
        private DevExpress.XtraEditors.LookUpEdit CLT_ID_EXECUTOR;
        private DevExpress.XtraEditors.LabelControl lblCLT_ID_OBJ_PURP;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLT_ID_OBJ_PURP;
        private DevExpress.XtraEditors.LabelControl lblCLT_ID_WORK_KIND;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLT_ID_WORK_KIND;
        private DevExpress.XtraEditors.LabelControl lblORDER_CUST;
        private DevExpress.XtraEditors.MemoEdit ORDER_CUST;
        private DevExpress.XtraEditors.LabelControl lblORDER_PERM_DATE;
        private DevExpress.XtraEditors.DateEdit ORDER_PERM_DATE;
        private DevExpress.XtraEditors.LabelControl lblORDER_FIELD_NUM;
        private DevExpress.XtraEditors.TextEdit ORDER_FIELD_NUM;
        private DevExpress.XtraEditors.LabelControl lblORDER_OBJ_NUM;
        private DevExpress.XtraEditors.TextEdit ORDER_OBJ_NUM;
        private ucAddress ucAddress1;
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
            this.lblORDER_PERM_NUM = new DevExpress.XtraEditors.LabelControl();
            this.ORDER_PERM_NUM = new DevExpress.XtraEditors.TextEdit();
            this.lblORDER_TYPE = new DevExpress.XtraEditors.LabelControl();
            this.ORDER_TYPE = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblCLT_ID_EXECUTOR = new DevExpress.XtraEditors.LabelControl();
            this.CLT_ID_EXECUTOR = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCLT_ID_OBJ_PURP = new DevExpress.XtraEditors.LabelControl();
            this.CLT_ID_OBJ_PURP = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblCLT_ID_WORK_KIND = new DevExpress.XtraEditors.LabelControl();
            this.CLT_ID_WORK_KIND = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblORDER_CUST = new DevExpress.XtraEditors.LabelControl();
            this.ORDER_CUST = new DevExpress.XtraEditors.MemoEdit();
            this.lblORDER_PERM_DATE = new DevExpress.XtraEditors.LabelControl();
            this.ORDER_PERM_DATE = new DevExpress.XtraEditors.DateEdit();
            this.lblORDER_FIELD_NUM = new DevExpress.XtraEditors.LabelControl();
            this.ORDER_FIELD_NUM = new DevExpress.XtraEditors.TextEdit();
            this.lblORDER_OBJ_NUM = new DevExpress.XtraEditors.LabelControl();
            this.ORDER_OBJ_NUM = new DevExpress.XtraEditors.TextEdit();
            this.ucAddress1 = new ucAddress();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlData)).BeginInit();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_TYPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_EXECUTOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_OBJ_PURP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_WORK_KIND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_CUST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_DATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_FIELD_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_OBJ_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.lblORDER_PERM_NUM);
            this.pnlData.Controls.Add(this.ORDER_PERM_NUM);
            this.pnlData.Controls.Add(this.lblORDER_TYPE);
            this.pnlData.Controls.Add(this.ORDER_TYPE);
            this.pnlData.Controls.Add(this.lblCLT_ID_EXECUTOR);
            this.pnlData.Controls.Add(this.CLT_ID_EXECUTOR);
            this.pnlData.Controls.Add(this.lblCLT_ID_OBJ_PURP);
            this.pnlData.Controls.Add(this.CLT_ID_OBJ_PURP);
            this.pnlData.Controls.Add(this.lblCLT_ID_WORK_KIND);
            this.pnlData.Controls.Add(this.CLT_ID_WORK_KIND);
            this.pnlData.Controls.Add(this.lblORDER_CUST);
            this.pnlData.Controls.Add(this.ORDER_CUST);
            this.pnlData.Controls.Add(this.lblORDER_PERM_DATE);
            this.pnlData.Controls.Add(this.ORDER_PERM_DATE);
            this.pnlData.Controls.Add(this.lblORDER_FIELD_NUM);
            this.pnlData.Controls.Add(this.ORDER_FIELD_NUM);
            this.pnlData.Controls.Add(this.lblORDER_OBJ_NUM);
            this.pnlData.Controls.Add(this.ORDER_OBJ_NUM);
            this.pnlData.Location = new System.Drawing.Point(12, 12);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(530, 268);
            this.pnlData.TabIndex = 0;
            // 
            // lblORDER_PERM_NUM
            // 
            this.lblORDER_PERM_NUM.Location = new System.Drawing.Point(10, 13);
            this.lblORDER_PERM_NUM.Name = "lblORDER_PERM_NUM";
            this.lblORDER_PERM_NUM.Size = new System.Drawing.Size(150, 13);
            this.lblORDER_PERM_NUM.TabIndex = 0;
            this.lblORDER_PERM_NUM.Text = "Номер уведомления";
            // 
            // ORDER_PERM_NUM
            // 
            this.ORDER_PERM_NUM.Location = new System.Drawing.Point(170, 10);
            this.ORDER_PERM_NUM.Name = "ORDER_PERM_NUM";
            this.ORDER_PERM_NUM.Properties.MaxLength = 50;
            this.ORDER_PERM_NUM.Size = new System.Drawing.Size(350, 20);
            this.ORDER_PERM_NUM.TabIndex = 1;
            // 
            // lblORDER_TYPE
            // 
            this.lblORDER_TYPE.Location = new System.Drawing.Point(10, 39);
            this.lblORDER_TYPE.Name = "lblORDER_TYPE";
            this.lblORDER_TYPE.Size = new System.Drawing.Size(150, 13);
            this.lblORDER_TYPE.TabIndex = 2;
            this.lblORDER_TYPE.Text = "Тип задания";
            // 
            // ORDER_TYPE
            // 
            this.ORDER_TYPE.Location = new System.Drawing.Point(170, 36);
            this.ORDER_TYPE.Name = "ORDER_TYPE";
            this.ORDER_TYPE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ORDER_TYPE.Size = new System.Drawing.Size(350, 20);
            this.ORDER_TYPE.TabIndex = 3;
            // 
            // lblCLT_ID_EXECUTOR
            // 
            this.lblCLT_ID_EXECUTOR.Location = new System.Drawing.Point(10, 65);
            this.lblCLT_ID_EXECUTOR.Name = "lblCLT_ID_EXECUTOR";
            this.lblCLT_ID_EXECUTOR.Size = new System.Drawing.Size(150, 13);
            this.lblCLT_ID_EXECUTOR.TabIndex = 4;
            this.lblCLT_ID_EXECUTOR.Text = "Организация исполнитель";
            // 
            // CLT_ID_EXECUTOR
            // 
            this.CLT_ID_EXECUTOR.Location = new System.Drawing.Point(170, 62);
            this.CLT_ID_EXECUTOR.Name = "CLT_ID_EXECUTOR";
            this.CLT_ID_EXECUTOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.CLT_ID_EXECUTOR.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Наименование"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("geo_licnum", "Свидетельство СРО")});
            this.CLT_ID_EXECUTOR.Properties.DisplayMember = "name";
            this.CLT_ID_EXECUTOR.Properties.NullText = "";
            this.CLT_ID_EXECUTOR.Properties.ValueMember = "CLT_ID";
            this.CLT_ID_EXECUTOR.Size = new System.Drawing.Size(350, 20);
            this.CLT_ID_EXECUTOR.TabIndex = 5;
            // 
            // lblCLT_ID_OBJ_PURP
            // 
            this.lblCLT_ID_OBJ_PURP.Location = new System.Drawing.Point(10, 91);
            this.lblCLT_ID_OBJ_PURP.Name = "lblCLT_ID_OBJ_PURP";
            this.lblCLT_ID_OBJ_PURP.Size = new System.Drawing.Size(150, 13);
            this.lblCLT_ID_OBJ_PURP.TabIndex = 6;
            this.lblCLT_ID_OBJ_PURP.Text = "Назначение объекта";
            // 
            // CLT_ID_OBJ_PURP
            // 
            this.CLT_ID_OBJ_PURP.Location = new System.Drawing.Point(170, 88);
            this.CLT_ID_OBJ_PURP.Name = "CLT_ID_OBJ_PURP";
            this.CLT_ID_OBJ_PURP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.CLT_ID_OBJ_PURP.Size = new System.Drawing.Size(350, 20);
            this.CLT_ID_OBJ_PURP.TabIndex = 7;
            // 
            // lblCLT_ID_WORK_KIND
            // 
            this.lblCLT_ID_WORK_KIND.Location = new System.Drawing.Point(10, 117);
            this.lblCLT_ID_WORK_KIND.Name = "lblCLT_ID_WORK_KIND";
            this.lblCLT_ID_WORK_KIND.Size = new System.Drawing.Size(150, 13);
            this.lblCLT_ID_WORK_KIND.TabIndex = 8;
            this.lblCLT_ID_WORK_KIND.Text = "Вид работ";
            // 
            // CLT_ID_WORK_KIND
            // 
            this.CLT_ID_WORK_KIND.Location = new System.Drawing.Point(170, 114);
            this.CLT_ID_WORK_KIND.Name = "CLT_ID_WORK_KIND";
            this.CLT_ID_WORK_KIND.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.CLT_ID_WORK_KIND.Size = new System.Drawing.Size(350, 20);
            this.CLT_ID_WORK_KIND.TabIndex = 9;
            // 
            // lblORDER_CUST
            // 
            this.lblORDER_CUST.Location = new System.Drawing.Point(10, 143);
            this.lblORDER_CUST.Name = "lblORDER_CUST";
            this.lblORDER_CUST.Size = new System.Drawing.Size(150, 13);
            this.lblORDER_CUST.TabIndex = 10;
            this.lblORDER_CUST.Text = "Заказчик";
            // 
            // ORDER_CUST
            // 
            this.ORDER_CUST.Location = new System.Drawing.Point(170, 140);
            this.ORDER_CUST.Name = "ORDER_CUST";
            this.ORDER_CUST.Size = new System.Drawing.Size(350, 40);
            this.ORDER_CUST.TabIndex = 11;
            // 
            // lblORDER_PERM_DATE
            // 
            this.lblORDER_PERM_DATE.Location = new System.Drawing.Point(10, 189);
            this.lblORDER_PERM_DATE.Name = "lblORDER_PERM_DATE";
            this.lblORDER_PERM_DATE.Size = new System.Drawing.Size(150, 13);
            this.lblORDER_PERM_DATE.TabIndex = 12;
            this.lblORDER_PERM_DATE.Text = "Дата уведомления";
            // 
            // ORDER_PERM_DATE
            // 
            this.ORDER_PERM_DATE.EditValue = null;
            this.ORDER_PERM_DATE.Location = new System.Drawing.Point(170, 186);
            this.ORDER_PERM_DATE.Name = "ORDER_PERM_DATE";
            this.ORDER_PERM_DATE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ORDER_PERM_DATE.Size = new System.Drawing.Size(350, 20);
            this.ORDER_PERM_DATE.TabIndex = 13;
            // 
            // lblORDER_FIELD_NUM
            // 
            this.lblORDER_FIELD_NUM.Location = new System.Drawing.Point(10, 215);
            this.lblORDER_FIELD_NUM.Name = "lblORDER_FIELD_NUM";
            this.lblORDER_FIELD_NUM.Size = new System.Drawing.Size(150, 13);
            this.lblORDER_FIELD_NUM.TabIndex = 14;
            this.lblORDER_FIELD_NUM.Text = "Полевой номер";
            // 
            // ORDER_FIELD_NUM
            // 
            this.ORDER_FIELD_NUM.Location = new System.Drawing.Point(170, 212);
            this.ORDER_FIELD_NUM.Name = "ORDER_FIELD_NUM";
            this.ORDER_FIELD_NUM.Properties.MaxLength = 50;
            this.ORDER_FIELD_NUM.Size = new System.Drawing.Size(350, 20);
            this.ORDER_FIELD_NUM.TabIndex = 15;
            // 
            // lblORDER_OBJ_NUM
            // 
            this.lblORDER_OBJ_NUM.Location = new System.Drawing.Point(10, 241);
            this.lblORDER_OBJ_NUM.Name = "lblORDER_OBJ_NUM";
            this.lblORDER_OBJ_NUM.Size = new System.Drawing.Size(150, 13);
            this.lblORDER_OBJ_NUM.TabIndex = 16;
            this.lblORDER_OBJ_NUM.Text = "Номер объекта";
            // 
            // ORDER_OBJ_NUM
            // 
            this.ORDER_OBJ_NUM.Location = new System.Drawing.Point(170, 238);
            this.ORDER_OBJ_NUM.Name = "ORDER_OBJ_NUM";
            this.ORDER_OBJ_NUM.Properties.MaxLength = 50;
            this.ORDER_OBJ_NUM.Size = new System.Drawing.Size(350, 20);
            this.ORDER_OBJ_NUM.TabIndex = 17;
            // 
            // ucAddress1
            // 
            this.ucAddress1.Location = new System.Drawing.Point(12, 286);
            this.ucAddress1.MinimumSize = new System.Drawing.Size(390, 255);
            this.ucAddress1.Name = "ucAddress1";
            this.ucAddress1.Size = new System.Drawing.Size(530, 283);
            this.ucAddress1.TabIndex = 1;
            this.ucAddress1.ucADDRESS_ID = null;
            this.ucAddress1.ucPRF_ID = 0;
            this.ucAddress1.ucPRF_NAME = null;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(380, 577);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Сохранить";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(467, 577);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // OrderPropsGG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(554, 612);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.ucAddress1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderPropsGG";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Свойства уведомления";
            ((System.ComponentModel.ISupportInitialize)(this.pnlData)).EndInit();
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_TYPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_EXECUTOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_OBJ_PURP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_WORK_KIND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_CUST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_DATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_FIELD_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_OBJ_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
