/*
 * A plain holder implementing IPileInfo with six settable values: AbsMark, PileStartLength,
 * CalcStep, CoSafety, PileCrossSection and CalcAlgorithm. It does no validation or calculation, so
 * each value stays zero until a caller assigns it.
 */
using DRARARO_Utils;

namespace GarveVel.CoreClasses
{
    public class PileCalcInfo: IPileInfo
    {
        #region public double AbsMark {get; set;}
        public double AbsMark { get; set; }
        #endregion
        #region public double PileStartLength {get; set;}
        public double PileStartLength { get; set; }
        #endregion
        #region public double CalcStep {get; set;}
        public double CalcStep { get; set; }
        #endregion
        #region public double CoSafety {get; set;}
        public double CoSafety { get; set; }
        #endregion
        #region public int PileCrossSection {get; set;}
        public int PileCrossSection { get; set; }
        #endregion
        #region public int CalcAlgorithm {get; set;}
        public int CalcAlgorithm { get; set; }
        #endregion
    }
}
