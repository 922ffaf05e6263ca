/*
 * Dialog asking for the inventory number of the target report; OK closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace GarveVel
{
    public partial class BorehollMove : DevExpress.XtraEditors.XtraForm
    {
        public string InvNum { get; private set; }
        public BorehollMove()
        {
            InitializeComponent();

            lblBoreMove.Text = "Введите инвентарный номер отчета,\nв который необходимо переместить выработку:";
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only set here, so Cancel leaves InvNum null.
            InvNum = txtInvNum.Text;
        }
    }
}
