namespace DRARARO_Domain.GeoEntities
{
    /// <summary>
    /// Тип задания (Main.ORDERS.ORDER_TYPE); значения те же, что у CommonUtils.GetOrderTypes.
    /// </summary>
    public enum OrderTypes : byte
    {
        /// <summary>Специализированная геологическая организация.</summary>
        SGO = 1,
        Уведомление = 2,
        СрочноеУведомление = 3
    }
}
