/*
 * Shows a fixed-size dialog that splits a separator-delimited string into list entries, lets the
 * user move the selected entry up or down, and on OK joins the entries back in their new order.
 * The constructor sets the string and separator before filling the list, because the fill reads
 * both. SubAdjStr keeps its input value unless OK rewrites it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;

namespace GarveVel
{
    public class SubkindAdjOrderSelection : XtraForm
    {
        private char charSep;

        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private ListBoxControl lbSubkindAdj;
        private SimpleButton btnUp;
        private SimpleButton btnDown;

        public string SubAdjStr { get; private set; }

        public SubkindAdjOrderSelection(string subAdjStr, char charSep)
        {
            InitializeComponent();

            SubAdjStr = subAdjStr;
            this.charSep = charSep;

            SetListBoxValues();

            btnDown.Image = CommonUtils.GetImage(CommonUtils.ImageType.ArrowDown);
            btnUp.Image = CommonUtils.GetImage(CommonUtils.ImageType.ArrowUp);
        }

        public void SetListBoxValues()
        {
            // Empty pieces are kept: with ',' the text "a, b" gives "a" and "b" after trimming,
            // and an empty string gives one empty entry.
            foreach (string condStr in SubAdjStr.Split(charSep))
            {
                lbSubkindAdj.Items.Add(condStr.Trim());
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            int ind = lbSubkindAdj.SelectedIndex;
            // When the first entry is selected, or nothing is (index -1), nothing moves.
            if (ind > 0)
            {
                string str = lbSubkindAdj.Items[ind].ToString();
                lbSubkindAdj.Items.RemoveAt(ind);
                lbSubkindAdj.Items.Insert(ind - 1, str);
                lbSubkindAdj.SelectedIndex = ind - 1;
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            int ind = lbSubkindAdj.SelectedIndex;
            // When the last entry is selected, or nothing is, nothing moves.
            if (ind >= 0 && ind < lbSubkindAdj.Items.Count - 1)
            {
                string str = lbSubkindAdj.Items[ind].ToString();
                lbSubkindAdj.Items.RemoveAt(ind);
                lbSubkindAdj.Items.Insert(ind + 1, str);
                lbSubkindAdj.SelectedIndex = ind + 1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SubAdjStr = string.Empty;

            for (int i = 0; i < lbSubkindAdj.Items.Count; i++)
            {
                // Items "b" and "a" with ',' build "b, a, ", and trimming the last two characters
                // leaves "b, a". The length check skips the trim when the list is empty.
                SubAdjStr += lbSubkindAdj.Items[i] + charSep.ToString() + " ";
            }

            if (SubAdjStr.Length > 0)
                SubAdjStr = SubAdjStr.Substring(0, SubAdjStr.Length - 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values, so either one closes the form, and Enter and
        /// Escape trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lbSubkindAdj = new ListBoxControl();
            btnUp = new SimpleButton();
            btnDown = new SimpleButton();
            ((ISupportInitialize)lbSubkindAdj).BeginInit();
            SuspendLayout();

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(179, 238);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Отмена";

            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(95, 238);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "ОК";
            btnOK.Click += btnOK_Click;

            lbSubkindAdj.Location = new Point(12, 12);
            lbSubkindAdj.Name = "lbSubkindAdj";
            lbSubkindAdj.Size = new Size(195, 220);
            lbSubkindAdj.TabIndex = 2;

            btnUp.ImageLocation = ImageLocation.MiddleCenter;
            btnUp.Location = new Point(226, 12);
            btnUp.Name = "btnUp";
            btnUp.Size = new Size(28, 23);
            btnUp.TabIndex = 3;
            btnUp.Click += btnUp_Click;

            btnDown.ImageLocation = ImageLocation.MiddleCenter;
            btnDown.Location = new Point(226, 41);
            btnDown.Name = "btnDown";
            btnDown.Size = new Size(28, 23);
            btnDown.TabIndex = 4;
            btnDown.Click += btnDown_Click;

            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(266, 273);
            Controls.Add(btnDown);
            Controls.Add(btnUp);
            Controls.Add(lbSubkindAdj);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "SubkindAdjOrderSelection";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Порядок следования уточнений";
            ((ISupportInitialize)lbSubkindAdj).EndInit();
            ResumeLayout(false);
        }
    }
}
