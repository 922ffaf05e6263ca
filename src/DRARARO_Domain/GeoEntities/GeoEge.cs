using System.Drawing;

namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Инженерно-геологический элемент (ИГЭ): цвет и штриховки, номер, геологический индекс.
    /// </summary>
    public class GeoEge
    {
        public int Id { get; set; }
        public Color Color { get; set; }
        /// <summary>Штриховки через запятую.</summary>
        public string Patterns { get; set; }
        public string NumberEGE { get; set; }
        /// <summary>Геологический индекс (возраст).</summary>
        public string GeoAge { get; set; }
    }
}
