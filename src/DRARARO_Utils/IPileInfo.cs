namespace DRARARO_Utils
{
    /// <summary>Параметры расчета несущей способности сваи по данным статического зондирования.</summary>
    public interface IPileInfo
    {
        /// <summary>Абсолютная отметка.</summary>
        double AbsMark { get; set; }
        /// <summary>Начальная длина сваи.</summary>
        double PileStartLength { get; set; }
        /// <summary>Шаг расчета.</summary>
        double CalcStep { get; set; }
        /// <summary>Коэффициент надежности.</summary>
        double CoSafety { get; set; }
        /// <summary>Поперечное сечение сваи.</summary>
        int PileCrossSection { get; set; }
        /// <summary>Алгоритм расчета.</summary>
        int CalcAlgorithm { get; set; }
    }
}
