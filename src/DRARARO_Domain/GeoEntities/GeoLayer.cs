namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Слой выработки. GeoEge — элемент слоя, OrderGeoEge — ИГЭ отчета, к которому слой отнесен.
    /// </summary>
    public class GeoLayer
    {
        public GeoLayer(Boreholl owner)
        {
            Owner = owner;
            GeoEge = new GeoEge();
            OrderGeoEge = new GeoEge();
        }

        public Boreholl Owner { get; private set; }
        public int Id { get; set; }
        /// <summary>Номер слоя сверху.</summary>
        public int Number { get; set; }
        /// <summary>Мощность слоя, м.</summary>
        public double Height { get; set; }
        /// <summary>Абсолютная отметка подошвы.</summary>
        public double Mark { get; set; }
        public string Description { get; set; }
        public GeoEge GeoEge { get; private set; }
        public GeoEge OrderGeoEge { get; private set; }
    }
}
