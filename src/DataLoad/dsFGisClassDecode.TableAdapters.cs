using System.Data;
using DRARARO_Utils.DBAccess.DataSets;

namespace GarveVel.DataLoad.dsFGisClassDecodeTableAdapters
{
    // The adapters of the stored procedures that translate soil descriptions to and from the
    // FoxPro-GIS ("ФОД") classifier codes, and of the fund lookup of a borehole by coordinates.

    public class uspFoxGisEncodeTableAdapter : StoredProcedureAdapter
    {
        /// <summary>The FoxPro-GIS codes (i_A … i_H_6) of a soil description.</summary>
        public virtual dsFGisClassDecode.uspFoxGisEncodeDataTable GetData(int? TYPE, int? SD_ID)
        {
            return Run(new dsFGisClassDecode.uspFoxGisEncodeDataTable(), "dbo.uspFoxGisEncode",
                "@TYPE", TYPE, "@SD_ID", SD_ID);
        }
    }

    public class uspFoxGisDecodeTableAdapter : StoredProcedureAdapter
    {
        /// <summary>The colour, geology index, kinds and subkinds of a layer's FoxPro-GIS codes.</summary>
        public virtual dsFGisClassDecode.uspFoxGisDecodeDataTable GetData(int? TYPE, int? SKA, int? SKB, int? SKC, int? SKD,
            int? SKE, int? ID, int? SKG, int? SKGRNG, int? SKF)
        {
            return Run(new dsFGisClassDecode.uspFoxGisDecodeDataTable(), "dbo.uspFoxGisDecode",
                "@TYPE", TYPE, "@SKA", SKA, "@SKB", SKB, "@SKC", SKC, "@SKD", SKD, "@SKE", SKE,
                "@ID", ID, "@SKG", SKG, "@SKGRNG", SKGRNG, "@SKF", SKF);
        }
    }

    public class uspFoxGisDecodeAdjTableAdapter : StoredProcedureAdapter
    {
        /// <summary>The soil qualifier (SSA_ID) of a FoxPro-GIS qualifier code.</summary>
        public virtual dsFGisClassDecode.uspFoxGisDecodeAdjDataTable GetData(int? TYPE, int? SKA, int? ADJ_CLASS_ID)
        {
            return Run(new dsFGisClassDecode.uspFoxGisDecodeAdjDataTable(), "dbo.uspFoxGisDecodeAdj",
                "@TYPE", TYPE, "@SKA", SKA, "@ADJ_CLASS_ID", ADJ_CLASS_ID);
        }
    }

    public class GetFundBorehollByCoordsTableAdapter : StoredProcedureAdapter
    {
        /// <summary>The fund boreholes of a kind at the given coordinates; column 0 is BH_ID.</summary>
        public virtual DataTable GetData(byte? BH_KIND, double? BH_COORD_X, double? BH_COORD_Y, double? BH_COORD_Z)
        {
            return Run(new DataTable("GetFundBorehollByCoords"), "dbo.GetFundBorehollByCoords",
                "@BH_KIND", BH_KIND, "@BH_COORD_X", BH_COORD_X, "@BH_COORD_Y", BH_COORD_Y, "@BH_COORD_Z", BH_COORD_Z);
        }
    }
}
