namespace GarveVel.GeoItem
{
    partial class ucGeoItemFiles
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucGeoItemFiles
            // 
            this.Name = "ucGeoItemFiles";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
