/*
 * Holds an immutable map rectangle given by two corner points, which are set only by the
 * constructor. Emptiness means all four coordinates are exactly zero, which is how the shared
 * Empty instance is built.
 */
namespace DRARARO_Utils.MapServices
{
    /// <summary>Прямоугольник в координатах карты (x1, y1) - (x2, y2).</summary>
    public class Bounds
    {
        public Bounds(double x1, double y1, double x2, double y2)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }

        public double X1 { get; private set; }
        public double Y1 { get; private set; }
        public double X2 { get; private set; }
        public double Y2 { get; private set; }

        /// <summary>Пустой прямоугольник (нет объектов).</summary>
        public static readonly Bounds Empty = new Bounds(0, 0, 0, 0);

        public bool IsEmpty
        {
            // The comparison is exact, so any rectangle with all-zero corners counts as empty,
            // whether or not it is the Empty instance.
            get { return X1 == 0 && Y1 == 0 && X2 == 0 && Y2 == 0; }
        }

        public override string ToString()
        {
            // Invariant culture keeps dots as decimal separators: Bounds(1.5, 2, 3, 4) gives "1.5
            // 2, 3 4".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}, {2} {3}", X1, Y1, X2, Y2);
        }
    }
}
