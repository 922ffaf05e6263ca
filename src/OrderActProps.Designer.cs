namespace GarveVel
{
    partial class OrderActProps
    {
        private void OA_DATA_100_3_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.OA_DATA_100_3.ShowPopup();
        }

        private void OA_DATA_120_3_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.OA_DATA_120_3.ShowPopup();
        }

        private void OA_DATA_130_3_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.OA_DATA_130_3.ShowPopup();
        }

        private void OA_DATA_140_3_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.OA_DATA_140_3.ShowPopup();
        }

        private void OA_DATA_150_3_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.OA_DATA_150_3.ShowPopup();
        }

        private void OA_DATA_130_5_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.OA_DATA_130_5.ShowPopup();
        }

        private void OA_DATA_150_5_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.OA_DATA_150_5.ShowPopup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
    }
}
