namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Выработка и отчет, в котором ее показывают (на карте; OrderResultId = null — без отчета).
    /// </summary>
    public class BorehollOrderResultInfo
    {
        public int BorehollId { get; set; }
        public int? OrderResultId { get; set; }
    }
}
