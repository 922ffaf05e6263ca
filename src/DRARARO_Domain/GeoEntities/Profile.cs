using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using DRARARO_Utils;

namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Геологический профиль по цепочке выработок: выработки цепочки по порядковым номерам,
    /// ИГЭ для легенды, номер и наименование, сохраненное построение (BcXml). Сохранение
    /// (SaveProfile) выполняет подписанный обработчик, ProfileExec.Save.
    /// </summary>
    public class Profile
    {
        public Profile(int userId, Consts.ProcessingStatus status)
        {
            UserId = userId;
            Status = status;
            Chains = new Dictionary<int, Boreholl>();
            GeoEges = new List<GeoEge>();
        }

        /// <summary>Пользователь, который строит профиль.</summary>
        public int UserId { get; private set; }
        /// <summary>Состояние обработки отчета, к которому относится цепочка.</summary>
        public Consts.ProcessingStatus Status { get; private set; }

        /// <summary>BC_ID цепочки.</summary>
        public int Id { get; set; }
        public int OrId { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
        public string NumberRoman { get; set; }
        public string OrderPermNum { get; set; }
        /// <summary>Сохраненное построение профиля (BOREHOLL_CHAIN.BC_XML).</summary>
        public string BcXml { get; set; }

        /// <summary>Выработки цепочки: порядковый номер в цепочке → выработка.</summary>
        public Dictionary<int, Boreholl> Chains { get; set; }
        public List<GeoEge> GeoEges { get; set; }

        /// <summary>Просят сохранить профиль (sender — профиль).</summary>
        public event EventHandler SaveProfile;

        /// <summary>
        /// Составляет BcXml из текущего построения и вызывает SaveProfile.
        /// </summary>
        public void Save()
        {
            BcXml = BuildXml();
            EventHandler handler = SaveProfile;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Построение профиля в XML: цепочка, ее номер и выработки по порядку с отметками устья
        /// и слоями.
        /// </summary>
        public string BuildXml()
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("profile");
            root.SetAttribute("bc_id", Id.ToString());
            root.SetAttribute("or_id", OrId.ToString());
            root.SetAttribute("number", Number.ToString());
            root.SetAttribute("name", Name ?? "");
            doc.AppendChild(root);
            foreach (KeyValuePair<int, Boreholl> chain in Chains.OrderBy(c => c.Key))
            {
                XmlElement bh = doc.CreateElement("boreholl");
                bh.SetAttribute("nmb", chain.Key.ToString());
                if (chain.Value != null)
                {
                    bh.SetAttribute("bh_id", chain.Value.Id.ToString());
                    bh.SetAttribute("name", chain.Value.Name ?? "");
                    bh.SetAttribute("x", chain.Value.CoordX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    bh.SetAttribute("y", chain.Value.CoordY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    bh.SetAttribute("z", chain.Value.CoordZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    foreach (GeoLayer layer in chain.Value.Layers)
                    {
                        XmlElement l = doc.CreateElement("layer");
                        l.SetAttribute("nmb", layer.Number.ToString());
                        l.SetAttribute("height", layer.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        l.SetAttribute("ege", layer.OrderGeoEge.NumberEGE ?? "");
                        bh.AppendChild(l);
                    }
                }
                root.AppendChild(bh);
            }
            return doc.OuterXml;
        }
    }
}
