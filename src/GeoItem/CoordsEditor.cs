using System;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Ввод координат геопункта: X, Y и высота H. После OK их значения дают CoordX, CoordY, CoordZ.
    /// </summary>
    public partial class CoordsEditor : DevExpress.XtraEditors.XtraForm
    {
        public double CoordX { get { return Convert.ToDouble(spinX.Value); } }
        public double CoordY { get { return Convert.ToDouble(spinY.Value); } }
        public double CoordZ { get { return Convert.ToDouble(spinZ.Value); } }

        public CoordsEditor(double coordX, double coordY, double coordZ)
        {
            InitializeComponent();
            spinX.Value = Convert.ToDecimal(coordX);
            spinY.Value = Convert.ToDecimal(coordY);
            spinZ.Value = Convert.ToDecimal(coordZ);
        }
    }
}
