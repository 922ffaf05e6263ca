namespace DRARARO_Domain.GeoItemEntities
{
    /// <summary>
    /// Геопункт и отчет, к которому он относится (для показа на карте).
    /// </summary>
    public class GeoItemOrderResultInfo
    {
        public int GeoItemId { get; set; }
        public int OrderResultId { get; set; }
    }
}
