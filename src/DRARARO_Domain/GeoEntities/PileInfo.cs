namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Сведения о свае для расчета несущей способности.
    /// </summary>
    public class PileInfo
    {
        /// <summary>
        /// Форма поперечного сечения сваи. Значения хранятся в PileCalcInfo.PileCrossSection.
        /// </summary>
        public enum PileCrossType
        {
            Round = 1,
            Square = 2
        }
    }
}
