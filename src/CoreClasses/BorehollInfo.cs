/*
 * A plain holder of five settable values: PL_ID, BH_NUM_PL, the X and Y coordinates, and a kind
 * given as a DRARARO_Utils.Consts.BorehollKind value. It has no logic and does no validation, so
 * any value, including zero, is kept exactly as assigned.
 */
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses
{
    public class BorehollInfo
    {
        #region public int PL_ID { get; set; }
        public int PL_ID { get; set; }
        #endregion public int PL_ID

        #region public int BH_NUM_PL {get; set;}
        public int BH_NUM_PL
        {
            get;
            set;
        }
        #endregion public int BH_NUM_PL

        #region public double BH_COORD_X {get; set;}
        public double BH_COORD_X { get; set; }
        #endregion public double BH_COORD_X

        #region public double BH_COORD_Y {get; set;}
        public double BH_COORD_Y { get; set; }
        #endregion public double BH_COORD_Y

        #region public Consts.BorehollKind BH_KIND {get; set;}
        public DRARARO_Utils.Consts.BorehollKind BH_KIND { get; set; }
        #endregion public Consts.BorehollKind BH_KIND
    }
}
