using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace GarveVel
{
    /// <summary>
    /// Описывает атрибуты заказа, находящиеся в секции Инфо
    /// </summary>
    public class OrderInfo
    {
        /// <summary>
        /// Used only as a schema to create rows; never modified here.
        /// </summary>
        private readonly DataTable structure;

        #region ctors

        /// <summary>
        /// The table supplies the column layout for ToDataRow and must not be null, or ToDataRow
        /// fails.
        /// </summary>
        public OrderInfo(DataTable Structure)
        {
            structure = Structure;
        }

        #endregion

        public DataRow ToDataRow()
        {
            // The row is created from the table's schema but not added to it; the caller must add
            // it to Rows to keep it.
            DataRow res = structure.NewRow();

            // Every public instance property is reflected, so adding a property whose name matches
            // a column changes what the row receives.
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                // Only properties whose name matches a column exactly are copied; others, such as
                // CurrentDate when the table has no such column, are skipped without error.
                if (res.Table.Columns.Contains(pi.Name))
                {
                    // A null property value (unset string or nullable) is stored as DBNull, since
                    // a DataRow cell cannot hold null; value-type properties are always written,
                    // so an unset int goes in as 0, not empty.
                    res[pi.Name] = pi.GetValue(this, null) ?? DBNull.Value;
                }
            }
            return res;
        }

        #region Fields
        /// <summary>
        /// Id
        /// </summary>
        public int ORDER_ID { get; set; }

        /// <summary>
        /// Номер
        /// </summary>
        public string ORDER_PERM_NUM { get; set; }

        /// <summary>
        /// Исполнитель
        /// </summary>
        public int CLT_ID_EXECUTOR { get; set; }

        /// <summary>
        /// Цель
        /// </summary>
        public int CLT_ID_OBJ_PURP { get; set; }

        /// <summary>
        /// Вид работ
        /// </summary>
        public int CLT_ID_WORK_KIND { get; set; }

        /// <summary>
        /// Исх. номер
        /// </summary>
        public string ORDER_FIELD_NUM { get; set; }

        /// <summary>
        /// Тип
        /// </summary>
        public byte ORDER_TYPE { get; set; }

        /// <summary>
        /// Заказчик
        /// </summary>
        public string ORDER_CUST { get; set; }

        /// <summary>
        /// № Объекта
        /// </summary>
        public string ORDER_OBJ_NUM { get; set; }

        /// <summary>
        /// Состояние
        /// </summary>
        public string STATUS { get; set; }

        /// <summary>
        /// Вход. номер
        /// </summary>
        public string ORDER_INV_NUM { get; set; }

        /// <summary>
        /// Дата выдачи
        /// </summary>
        public DateTime? ORDER_PERM_DATE { get; set; }

        /// <summary>
        /// Дата создания
        /// </summary>
        public DateTime CurrentDate { get; set; }

        /// <summary>
        /// Срок выполнения
        /// </summary>
        public DateTime? ORDER_PERM_DATE_EXP { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public int OI_ID { get; set; }

        /// <summary>
        /// Масштаб
        /// </summary>
        public int? SCALE_ID { get; set; }

        /// <summary>
        /// Тип
        /// </summary>
        public short OI_TYPE { get; set; }

        /// <summary>
        /// Вид диркт
        /// </summary>
        public string OI_STATE { get; set; }

        /// <summary>
        /// Геод-й вид
        /// </summary>
        public short? OI_GEOD_KIND { get; set; }

        /// <summary>
        /// Геол-й длина БР
        /// </summary>
        public double? OI_GEOL_BH_LEN { get; set; }

        /// <summary>
        /// Геол-й длина Зонд
        /// </summary>
        public double? OI_GEOL_ZOND_LEN { get; set; }

        /// <summary>
        /// Геол-й вид
        /// </summary>
        public short? OI_GEOL_KIND { get; set; }

        /// <summary>
        /// Геод-я Площадь
        /// </summary>
        public double? OI_GEOD_AREA { get; set; }

        /// <summary>
        /// Геод-я Длина
        /// </summary>
        public double? OI_GEOD_LEN { get; set; }

        /// <summary>
        /// Стоимость
        /// </summary>
        public decimal? OI_COST { get; set; }

        /// <summary>
        /// Примечание
        /// </summary>
        public string OI_NOTE { get; set; }
        #endregion
    }
}
