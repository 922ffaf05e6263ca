using System;

namespace DRARARO_Domain.BusinessEntities
{
    /// <summary>
    /// Заголовок акта инвентаризации (реестра выработок): уведомление, отчет, исполнитель, адрес.
    /// </summary>
    public class InventoryInfo
    {
        public int OrderId { get; set; }
        public string OrderPermNum { get; set; }
        public int OrderType { get; set; }
        public string OrderInvNum { get; set; }
        /// <summary>Дата выполнения отчета; null — не указана.</summary>
        public DateTime? OrderDate { get; set; }
        public string OrderExecutorName { get; set; }
        public string Address { get; set; }
    }
}
