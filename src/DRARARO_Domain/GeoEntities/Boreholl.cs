using System;
using System.Collections.Generic;
using System.Data;
using DRARARO_Utils;

namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Выработка для построения чертежей (колонка, график зондирования, профиль, паспорт):
    /// идентификация, координаты, сведения об уведомлении, слои, уровни грунтовых вод, данные
    /// зондирования и указания. Заполняется в GarveVel.Utils.CreateBoreholl из типизированного
    /// набора данных.
    /// </summary>
    public class Boreholl
    {
        /// <summary>
        /// Число уровней грунтовых вод, которые хранит выработка.
        /// </summary>
        public const int WaterInfosCount = 5;

        private readonly List<GeoLayer> _layers = new List<GeoLayer>();
        private readonly List<BorehollDirective> _directives = new List<BorehollDirective>();
        private readonly WaterInfo[] _waterInfos = new WaterInfo[WaterInfosCount];

        public int Id { get; set; }
        public int OSB_ID { get; set; }
        public DataRowState BorehollState { get; set; }
        public Consts.BorehollKind BorehollKind { get; set; }

        /// <summary>Наименование выработки (планшет (номер) или полевой номер).</summary>
        public string Name { get; set; }
        public string FieldNumber { get; set; }
        public string NumberBySource { get; set; }
        public string NumberByPlanshet { get; set; }
        public string PlanshetNumber { get; set; }
        /// <summary>Номер уведомления (или номер выдачи из фонда).</summary>
        public string OrderFieldNumber { get; set; }
        /// <summary>Инвентарный (архивный) номер отчета.</summary>
        public string ArchNumber { get; set; }
        public string Address { get; set; }
        public string OrganizationName { get; set; }
        public string OwnerTypeAndOrgName { get; set; }

        public double CoordX { get; set; }
        public double CoordY { get; set; }
        /// <summary>Абсолютная отметка устья.</summary>
        public double CoordZ { get; set; }
        /// <summary>Глубина выработки текстом.</summary>
        public string DepthStr { get; set; }
        /// <summary>Дата проходки.</summary>
        public DateTime Date { get; set; }

        public bool OrderIsFund { get; set; }
        public OrderTypes OrderType { get; set; }

        /// <summary>Парная выработка (точка зондирования при скважине).</summary>
        public Boreholl PairBoreholl { get; set; }

        /// <summary>Слои сверху вниз, в порядке добавления.</summary>
        public IList<GeoLayer> Layers
        {
            get { return _layers; }
        }

        /// <summary>Уровни грунтовых вод (до пяти, пустые ячейки = null).</summary>
        public WaterInfo[] WaterInfos
        {
            get { return _waterInfos; }
        }

        /// <summary>Указания (конструкция, обсадка и т.п.), которые показываются на колонке.</summary>
        public IList<BorehollDirective> Directives
        {
            get { return _directives; }
        }

        /// <summary>Динамическое зондирование: глубина → условное динамическое сопротивление, МПа.</summary>
        public Dictionary<double, double> DynamicProbes { get; set; }
        /// <summary>Статическое зондирование: глубина → лобовое сопротивление, МПа.</summary>
        public Dictionary<double, double> HeadResistanceProbes { get; set; }
        /// <summary>Статическое зондирование: глубина → сопротивление по боковой поверхности, МПа.</summary>
        public Dictionary<double, double> LateralResistanceProbes { get; set; }

        public void AddLayer(GeoLayer layer)
        {
            _layers.Add(layer);
        }

        /// <summary>
        /// Добавляет указание: номер вида указания в классификаторе, отметки верха и низа, текст.
        /// </summary>
        public void AddDirective(int directiveNo, double zTop, double zBottom, string text)
        {
            _directives.Add(new BorehollDirective
            {
                DirectiveNo = directiveNo,
                ZTop = zTop,
                ZBottom = zBottom,
                Text = text
            });
        }

        /// <summary>
        /// Глубина подошвы слоя: сумма мощностей этого слоя и слоев над ним.
        /// </summary>
        public double GetLayerBottom(GeoLayer layer)
        {
            double depth = 0;
            foreach (GeoLayer l in _layers)
            {
                depth += l.Height;
                if (ReferenceEquals(l, layer))
                    break;
            }
            return depth;
        }
    }

    /// <summary>
    /// Указание выработки, показываемое на колонке.
    /// </summary>
    public class BorehollDirective
    {
        public int DirectiveNo { get; set; }
        public double ZTop { get; set; }
        public double ZBottom { get; set; }
        public string Text { get; set; }
    }
}
