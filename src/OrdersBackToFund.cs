/*
 * Dialog that attaches a note to a record and changes its status. OR_ID and BH_ID must be set
 * before the form is shown. Saving acts only when BH_ID is nonzero: it builds a status command
 * with CommitProcessing and a correction command that carries the note text and the current user
 * id, then hands both commands to DBEngine.ExecTran. OR_ID only changes the window title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KGA_Utils;
using static KGA_Utils.Consts;
using ProcessingStatus = KGA_Utils.Consts.ProcessingStatus;
using KGA_Utils.DBAccess;

namespace GarveVel
{
    public class OrdersBackToFund : XtraForm
    {
        private MainDBHelper _dbhelper;

        public int OR_ID { get; set; }

        public int BH_ID { get; set; }

        private IContainer components = (IContainer)null;
        private SimpleButton btnSave;
        private MemoEdit BC_NOTE;
        private LabelControl labelControl1;

        public OrdersBackToFund(MainDBHelper DBHelper)
        {
            this.InitializeComponent();
            this._dbhelper = DBHelper;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int currentUserId = this._dbhelper.GetCurrentUserID();
            List<SqlCommand> commands = new List<SqlCommand>();
            // With BH_ID zero, no commands are built and nothing is saved.
            if (this.BH_ID != 0)
            {
                commands.Add(this._dbhelper.SetBorehollsStatus(this.BH_ID.ToString(), ProcessingStatus.CommitProcessing));
                commands.Add(this._dbhelper.SetBorehollsCorrection(currentUserId, new int?(this.BH_ID), this.BC_NOTE.Text, true));
                // Both commands go to ExecTran in one list, status change first and correction
                // note second.
                DBEngine.ExecTran(commands);
                return;
            }
        }

        private void OrdersBackToFund_Load(object sender, EventArgs e)
        {
            if (this.OR_ID != 0)
                this.Text = "Вернуть в архив";
            // Checked after OR_ID, so when both ids are nonzero this title wins.
            if (this.BH_ID != 0)
                this.Text = "Вернуть в Фонд";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnSave = new SimpleButton();
            BC_NOTE = new MemoEdit();
            labelControl1 = new LabelControl();
            ((ISupportInitialize)(BC_NOTE.Properties)).BeginInit();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Location = new Point(137, 159);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 0;
            btnSave.Text = "Сохранить";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // BC_NOTE
            // 
            BC_NOTE.Location = new Point(6, 31);
            BC_NOTE.Name = "BC_NOTE";
            BC_NOTE.Properties.MaxLength = 500;
            BC_NOTE.Size = new Size(341, 122);
            BC_NOTE.TabIndex = 1;
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(6, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(65, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Примечание:";
            // 
            // OrdersBackToFund
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(353, 187);
            Controls.Add(labelControl1);
            Controls.Add(BC_NOTE);
            Controls.Add(btnSave);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OrdersBackToFund";
            ShowInTaskbar = false;
            Text = "Вернуть в архив/фонд";
            Load += new EventHandler(OrdersBackToFund_Load);
            ((ISupportInitialize)(BC_NOTE.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
