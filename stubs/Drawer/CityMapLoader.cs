// Stand-in for DRARARO_Drawer_Proxy.GraphicalFormBuilders.CityMapLoader (the city map / GIS
// engine): the map engine is not rebuilt. Its window lists the items it was given (with their
// coordinates from the database, drawn as points), lets the user pick one or several, order
// boreholes for a new profile, or type the coordinates of an order's work contour, and then
// calls the code's callback with that item, list or contour (GML).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRARARO_Domain.GeoEntities;
using DRARARO_Domain.GeoItemEntities;
using DRARARO_Utils;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    public class CityMapLoader
    {
        private readonly Action<BorehollOrderResultInfo> _borehollPicked;
        private readonly Action<GeoItemOrderResultInfo> _geoItemPicked;

        /// <summary>Карта выработок: callback открывает выбранную на карте выработку.</summary>
        public CityMapLoader(Action<BorehollOrderResultInfo> borehollPicked)
        {
            _borehollPicked = borehollPicked;
        }

        /// <summary>Карта геопунктов: callback открывает выбранный на карте геопункт.</summary>
        public CityMapLoader(Action<GeoItemOrderResultInfo> geoItemPicked)
        {
            _geoItemPicked = geoItemPicked;
        }

        #region Выработки

        /// <summary>Показывает выработки (и профили) на карте; выбор выработки — callback.</summary>
        public void ShowBorehollOnMap(Form host, List<BorehollOrderResultInfo> boreholls, List<Profile> profiles, string text)
        {
            List<MapItem> items = LoadBoreholls(boreholls.Select(b => b.BorehollId));
            foreach (MapItem item in items)
                item.Tag = boreholls.First(b => b.BorehollId == item.Id);
            if (profiles != null)
                foreach (Profile p in profiles)
                    foreach (KeyValuePair<int, Boreholl> c in p.Chains.OrderBy(c => c.Key))
                        if (c.Value != null && items.All(i => i.Id != c.Value.Id))
                            items.Add(FromBoreholl(c.Value, p.OrId, "профиль " + p.Name));
            var window = new MapWindow("Карта — выработки", text, items, MapMode.Pick);
            window.Picked += list =>
            {
                if (_borehollPicked != null)
                    _borehollPicked((BorehollOrderResultInfo)list[0].Tag);
            };
            window.ShowOver(host);
        }

        /// <summary>Показывает на карте выработки цепочки профиля; выбор выработки — callback.</summary>
        public void ShowProfile(Profile profile, Form host)
        {
            var items = profile.Chains.Where(c => c.Value != null).OrderBy(c => c.Key)
                .Select(c => FromBoreholl(c.Value, profile.OrId, c.Key + " в цепочке")).ToList();
            var window = new MapWindow("Карта — профиль " + profile.Name, "Цепочка " + profile.Name + " (" + profile.NumberRoman + ")", items, MapMode.Pick);
            window.Picked += list =>
            {
                if (_borehollPicked != null)
                    _borehollPicked((BorehollOrderResultInfo)list[0].Tag);
            };
            window.ShowOver(host);
        }

        /// <summary>
        /// Новый профиль: пользователь отмечает выработки отчета в порядке следования по профилю;
        /// callback получает пары (номер в цепочке, BH_ID).
        /// </summary>
        public void CreateProfile(Form host, List<int> boreholls, Action<IEnumerable<KeyValuePair<int, int>>> created)
        {
            List<MapItem> items = LoadBoreholls(boreholls);
            var window = new MapWindow("Карта — построение профиля",
                "Отметьте выработки в порядке следования по профилю и нажмите «Создать профиль».", items, MapMode.Order);
            window.Picked += list =>
            {
                var pairs = list.Select((item, i) => new KeyValuePair<int, int>(i + 1, item.Id)).ToList();
                created(pairs);
            };
            window.ShowModalOver(host);
        }

        private static MapItem FromBoreholl(Boreholl b, int orId, string note)
        {
            return new MapItem
            {
                Id = b.Id,
                Name = b.Name,
                X = b.CoordX,
                Y = b.CoordY,
                Note = note,
                Tag = new BorehollOrderResultInfo { BorehollId = b.Id, OrderResultId = orId }
            };
        }

        private static List<MapItem> LoadBoreholls(IEnumerable<int> ids)
        {
            var list = ids.Distinct().ToList();
            var result = new List<MapItem>();
            if (list.Count == 0)
                return result;
            DataTable dt = Select("SELECT BH_ID, BH_NAME, BH_NUM_FIELD, BH_COORD_X, BH_COORD_Y FROM Main.BOREHOLL WHERE BH_ID IN ({0})", list);
            foreach (int id in list)
            {
                DataRow row = dt == null ? null : dt.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["BH_ID"]) == id);
                result.Add(new MapItem
                {
                    Id = id,
                    Name = row == null ? id.ToString() : row["BH_NAME"].ToString(),
                    Note = row == null ? "" : "полевой № " + row["BH_NUM_FIELD"],
                    X = row == null ? (double?)null : ToDouble(row["BH_COORD_X"]),
                    Y = row == null ? (double?)null : ToDouble(row["BH_COORD_Y"])
                });
            }
            return result;
        }

        #endregion

        #region Геопункты

        public void ShowGeoItemOnMap(Form host, List<GeoItemOrderResultInfo> items)
        {
            ShowGeoItemOnMap(host, items, "");
        }

        /// <summary>Показывает геопункты (и контур работ в GML text); выбор геопункта — callback.</summary>
        public void ShowGeoItemOnMap(Form host, List<GeoItemOrderResultInfo> items, string text)
        {
            List<MapItem> mapItems = LoadGeoItems(items);
            var window = new MapWindow("Карта — геопункты", text, mapItems, MapMode.Pick);
            window.Contour = GmlToText(text);
            window.Picked += list =>
            {
                if (_geoItemPicked != null)
                    _geoItemPicked((GeoItemOrderResultInfo)list[0].Tag);
            };
            window.ShowOver(host);
        }

        /// <summary>
        /// Контур работ отчета orId: геопункты на карте и координаты контура (по строке "X Y",
        /// контуры разделяются пустой строкой). Сохранение передает в saved orId и GML
        /// (gml:MultiPolygon для полигонов или gml:MultiCurve для линий).
        /// </summary>
        public void ShowGeoItemToDrawOrderArea(Form host, List<GeoItemOrderResultInfo> items, int orId, string gml, Action<int, string> saved)
        {
            List<MapItem> mapItems = LoadGeoItems(items);
            var window = new MapWindow("Карта — контур работ", "Введите координаты контура: по точке \"X Y\" в строке, контуры — через пустую строку.", mapItems, MapMode.Area);
            window.Contour = GmlToText(gml);
            window.IsLine = gml != null && gml.Contains("MultiCurve");
            window.AreaSaved += (text, isLine) => saved(orId, TextToGml(text, isLine));
            window.ShowModalOver(host);
        }

        /// <summary>
        /// Выбор геопунктов на карте (кроме exceptIds); выбранные ID передаются в selected.
        /// </summary>
        public void ShowGeoItemsToSelect(Form host, List<int> exceptIds, Action<List<int>> selected, string text)
        {
            DataTable dt = Select("SELECT ID, GNM_NUM, GNM_NAME, COORD_1, COORD_2 FROM Main.GBASE_MARK ORDER BY GNM_NUM", null);
            var items = new List<MapItem>();
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                {
                    int id = Convert.ToInt32(r["ID"]);
                    if (exceptIds != null && exceptIds.Contains(id))
                        continue;
                    items.Add(new MapItem { Id = id, Name = r["GNM_NUM"].ToString(), Note = r["GNM_NAME"].ToString(), X = ToDouble(r["COORD_1"]), Y = ToDouble(r["COORD_2"]) });
                }
            var window = new MapWindow("Карта — выбор геопунктов", text, items, MapMode.Select);
            window.Picked += list => selected(list.Select(i => i.Id).ToList());
            window.ShowModalOver(host);
        }

        private static List<MapItem> LoadGeoItems(List<GeoItemOrderResultInfo> items)
        {
            var ids = items.Select(i => i.GeoItemId).Distinct().ToList();
            DataTable dt = ids.Count == 0 ? null : Select("SELECT ID, GNM_NUM, GNM_NAME, COORD_1, COORD_2 FROM Main.GBASE_MARK WHERE ID IN ({0})", ids);
            var result = new List<MapItem>();
            foreach (GeoItemOrderResultInfo info in items)
            {
                DataRow row = dt == null ? null : dt.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["ID"]) == info.GeoItemId);
                result.Add(new MapItem
                {
                    Id = info.GeoItemId,
                    Name = row == null ? info.GeoItemId.ToString() : row["GNM_NUM"].ToString(),
                    Note = (row == null ? "" : row["GNM_NAME"] + ", ") + "отчет " + info.OrderResultId,
                    X = row == null ? (double?)null : ToDouble(row["COORD_1"]),
                    Y = row == null ? (double?)null : ToDouble(row["COORD_2"]),
                    Tag = info
                });
            }
            return result;
        }

        #endregion

        #region GML контура

        private const string GmlNs = "http://www.opengis.net/gml";

        /// <summary>Координаты контуров из GML: "X Y" по строкам, контуры через пустую строку.</summary>
        internal static string GmlToText(string gml)
        {
            if (string.IsNullOrWhiteSpace(gml))
                return string.Empty;
            try
            {
                var doc = System.Xml.Linq.XDocument.Parse("<root>" + gml + "</root>");
                var parts = doc.Descendants().Where(e => e.Name.LocalName == "coordinates")
                    .Select(e => string.Join(Environment.NewLine, e.Value.Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(p => p.Replace(',', ' ')).ToArray()));
                return string.Join(Environment.NewLine + Environment.NewLine, parts.ToArray());
            }
            catch (System.Xml.XmlException)
            {
                return gml;
            }
        }

        /// <summary>
        /// Контуры в GML: каждый контур — свой gml:MultiPolygon (замкнутое кольцо) или
        /// gml:MultiCurve, координаты "x,y x,y".
        /// </summary>
        internal static string TextToGml(string text, bool isLine)
        {
            var sb = new StringBuilder();
            foreach (List<string> contour in Contours(text))
            {
                if (!isLine && contour.Count > 0 && contour[0] != contour[contour.Count - 1])
                    contour.Add(contour[0]);
                string coords = string.Join(" ", contour.ToArray());
                if (isLine)
                    sb.Append("<MultiCurve xmlns=\"").Append(GmlNs).Append("\"><curveMembers><Curve><segments><LineStringSegment><coordinates>")
                      .Append(coords).Append("</coordinates></LineStringSegment></segments></Curve></curveMembers></MultiCurve>");
                else
                    sb.Append("<MultiPolygon xmlns=\"").Append(GmlNs).Append("\"><polygonMember><Polygon><exterior><LinearRing><coordinates>")
                      .Append(coords).Append("</coordinates></LinearRing></exterior></Polygon></polygonMember></MultiPolygon>");
            }
            return sb.ToString();
        }

        internal static List<List<string>> Contours(string text)
        {
            var result = new List<List<string>>();
            var current = new List<string>();
            foreach (string raw in (text ?? "").Replace("\r", "").Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                {
                    if (current.Count > 0)
                        result.Add(current);
                    current = new List<string>();
                    continue;
                }
                string[] xy = line.Split(new[] { ' ', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                double x, y;
                if (xy.Length >= 2 && TryNumber(xy[0], out x) && TryNumber(xy[1], out y))
                    current.Add(x.ToString(CultureInfo.InvariantCulture) + "," + y.ToString(CultureInfo.InvariantCulture));
            }
            if (current.Count > 0)
                result.Add(current);
            return result;
        }

        private static bool TryNumber(string s, out double d)
        {
            return double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        #endregion

        private static DataTable Select(string sql, List<int> ids)
        {
            var names = new List<string>();
            var values = new List<object>();
            if (ids != null)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    names.Add("ID" + i);
                    values.Add(ids[i]);
                }
                sql = string.Format(sql, string.Join(", ", names.Select(n => "@" + n).ToArray()));
            }
            try
            {
                return DBEngine.GetDataTable(CommandType.Text, sql, names.ToArray(), values.ToArray());
            }
            catch (Exception e)
            {
                ShowMessage.ShowWarning("Не удалось получить координаты объектов карты.\n" + e.Message);
                return null;
            }
        }

        private static double? ToDouble(object v)
        {
            return v == null || v == DBNull.Value ? (double?)null : Convert.ToDouble(v);
        }
    }
}
