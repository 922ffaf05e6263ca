namespace GarveVel.GeoItem
{
    partial class OrganizationProps
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelData;
        private DevExpress.XtraEditors.LabelControl lbl_name;
        private DevExpress.XtraEditors.TextEdit name;
        private DevExpress.XtraEditors.LabelControl lbl_address;
        private DevExpress.XtraEditors.TextEdit address;
        private DevExpress.XtraEditors.LabelControl lbl_type;
        private DevExpress.XtraEditors.ImageComboBoxEdit type;
        private DevExpress.XtraEditors.LabelControl lbl_str_licnum;
        private DevExpress.XtraEditors.TextEdit str_licnum;
        private DevExpress.XtraEditors.LabelControl lbl_str_licdate;
        private DevExpress.XtraEditors.DateEdit str_licdate;
        private DevExpress.XtraEditors.LabelControl lbl_geo_licnum;
        private DevExpress.XtraEditors.TextEdit geo_licnum;
        private DevExpress.XtraEditors.LabelControl lbl_geo_licdate;
        private DevExpress.XtraEditors.DateEdit geo_licdate;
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
            this.panelData = new DevExpress.XtraEditors.PanelControl();
            this.lbl_name = new DevExpress.XtraEditors.LabelControl();
            this.name = new DevExpress.XtraEditors.TextEdit();
            this.lbl_address = new DevExpress.XtraEditors.LabelControl();
            this.address = new DevExpress.XtraEditors.TextEdit();
            this.lbl_type = new DevExpress.XtraEditors.LabelControl();
            this.type = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lbl_str_licnum = new DevExpress.XtraEditors.LabelControl();
            this.str_licnum = new DevExpress.XtraEditors.TextEdit();
            this.lbl_str_licdate = new DevExpress.XtraEditors.LabelControl();
            this.str_licdate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_geo_licnum = new DevExpress.XtraEditors.LabelControl();
            this.geo_licnum = new DevExpress.XtraEditors.TextEdit();
            this.lbl_geo_licdate = new DevExpress.XtraEditors.LabelControl();
            this.geo_licdate = new DevExpress.XtraEditors.DateEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelData)).BeginInit();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.str_licnum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.str_licdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geo_licnum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geo_licdate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.lbl_name);
            this.panelData.Controls.Add(this.name);
            this.panelData.Controls.Add(this.lbl_address);
            this.panelData.Controls.Add(this.address);
            this.panelData.Controls.Add(this.lbl_type);
            this.panelData.Controls.Add(this.type);
            this.panelData.Controls.Add(this.lbl_str_licnum);
            this.panelData.Controls.Add(this.str_licnum);
            this.panelData.Controls.Add(this.lbl_str_licdate);
            this.panelData.Controls.Add(this.str_licdate);
            this.panelData.Controls.Add(this.lbl_geo_licnum);
            this.panelData.Controls.Add(this.geo_licnum);
            this.panelData.Controls.Add(this.lbl_geo_licdate);
            this.panelData.Controls.Add(this.geo_licdate);
            this.panelData.Location = new System.Drawing.Point(12, 12);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(640, 198);
            this.panelData.TabIndex = 0;
            // 
            // lbl_name
            // 
            this.lbl_name.Location = new System.Drawing.Point(10, 13);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(210, 13);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "Наименование";
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(228, 10);
            this.name.Name = "name";
            this.name.Properties.MaxLength = 200;
            this.name.Size = new System.Drawing.Size(400, 20);
            this.name.TabIndex = 1;
            // 
            // lbl_address
            // 
            this.lbl_address.Location = new System.Drawing.Point(10, 39);
            this.lbl_address.Name = "lbl_address";
            this.lbl_address.Size = new System.Drawing.Size(210, 13);
            this.lbl_address.TabIndex = 2;
            this.lbl_address.Text = "Адрес";
            // 
            // address
            // 
            this.address.Location = new System.Drawing.Point(228, 36);
            this.address.Name = "address";
            this.address.Properties.MaxLength = 500;
            this.address.Size = new System.Drawing.Size(400, 20);
            this.address.TabIndex = 3;
            // 
            // lbl_type
            // 
            this.lbl_type.Location = new System.Drawing.Point(10, 65);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Size = new System.Drawing.Size(210, 13);
            this.lbl_type.TabIndex = 4;
            this.lbl_type.Text = "Форма собственности";
            // 
            // type
            // 
            this.type.Location = new System.Drawing.Point(228, 62);
            this.type.Name = "type";
            this.type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.type.Size = new System.Drawing.Size(200, 20);
            this.type.TabIndex = 5;
            // 
            // lbl_str_licnum
            // 
            this.lbl_str_licnum.Location = new System.Drawing.Point(10, 91);
            this.lbl_str_licnum.Name = "lbl_str_licnum";
            this.lbl_str_licnum.Size = new System.Drawing.Size(210, 13);
            this.lbl_str_licnum.TabIndex = 6;
            this.lbl_str_licnum.Text = "Номер лицензии на строительные работы";
            // 
            // str_licnum
            // 
            this.str_licnum.Location = new System.Drawing.Point(228, 88);
            this.str_licnum.Name = "str_licnum";
            this.str_licnum.Properties.MaxLength = 50;
            this.str_licnum.Size = new System.Drawing.Size(150, 20);
            this.str_licnum.TabIndex = 7;
            // 
            // lbl_str_licdate
            // 
            this.lbl_str_licdate.Location = new System.Drawing.Point(10, 117);
            this.lbl_str_licdate.Name = "lbl_str_licdate";
            this.lbl_str_licdate.Size = new System.Drawing.Size(210, 13);
            this.lbl_str_licdate.TabIndex = 8;
            this.lbl_str_licdate.Text = "Дата лицензии на строительные работы";
            // 
            // str_licdate
            // 
            this.str_licdate.Location = new System.Drawing.Point(228, 114);
            this.str_licdate.Name = "str_licdate";
            this.str_licdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.str_licdate.Size = new System.Drawing.Size(100, 20);
            this.str_licdate.TabIndex = 9;
            // 
            // lbl_geo_licnum
            // 
            this.lbl_geo_licnum.Location = new System.Drawing.Point(10, 143);
            this.lbl_geo_licnum.Name = "lbl_geo_licnum";
            this.lbl_geo_licnum.Size = new System.Drawing.Size(210, 13);
            this.lbl_geo_licnum.TabIndex = 10;
            this.lbl_geo_licnum.Text = "Номер свидетельства СРО (изыскания)";
            // 
            // geo_licnum
            // 
            this.geo_licnum.Location = new System.Drawing.Point(228, 140);
            this.geo_licnum.Name = "geo_licnum";
            this.geo_licnum.Properties.MaxLength = 50;
            this.geo_licnum.Size = new System.Drawing.Size(150, 20);
            this.geo_licnum.TabIndex = 11;
            // 
            // lbl_geo_licdate
            // 
            this.lbl_geo_licdate.Location = new System.Drawing.Point(10, 169);
            this.lbl_geo_licdate.Name = "lbl_geo_licdate";
            this.lbl_geo_licdate.Size = new System.Drawing.Size(210, 13);
            this.lbl_geo_licdate.TabIndex = 12;
            this.lbl_geo_licdate.Text = "Дата свидетельства СРО (изыскания)";
            // 
            // geo_licdate
            // 
            this.geo_licdate.Location = new System.Drawing.Point(228, 166);
            this.geo_licdate.Name = "geo_licdate";
            this.geo_licdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.geo_licdate.Size = new System.Drawing.Size(100, 20);
            this.geo_licdate.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(496, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(577, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // OrganizationProps
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(664, 255);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrganizationProps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Организация";
            ((System.ComponentModel.ISupportInitialize)(this.panelData)).EndInit();
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.str_licnum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.str_licdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geo_licnum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geo_licdate.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
