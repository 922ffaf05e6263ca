using System;

namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Уровень грунтовых вод выработки: глубины и отметки появления и установления, дата.
    /// </summary>
    public class WaterInfo
    {
        public double? AppearanceDepth { get; set; }
        public double? AppearanceCoordZ { get; set; }
        public double? FixingDepth { get; set; }
        public double? FixingCoordZ { get; set; }
        public DateTime AppearanceDate { get; set; }
    }
}
