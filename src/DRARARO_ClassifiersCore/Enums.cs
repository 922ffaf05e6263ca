namespace DRARARO_ClassifiersCore
{
    /// <summary>Columns of a classifier term table (names used as field names).</summary>
    public enum CL_TYPES
    {
        CLT_ID
    }

    /// <summary>Data elements of the class / rank terms of geodetic networks (names used as field names).</summary>
    public enum CLASSRank
    {
        name_center,
        type_center
    }

    /// <summary>Classifiers of the old planshet register (values are CL_ID).</summary>
    public enum EUDFTables
    {
        /// <summary>Organisations (departments) — classifier 1.</summary>
        CLT_OTDEL = 1
    }

    /// <summary>Classifier ids (CL_ID).</summary>
    public enum CL_ClassifiersTypes
    {
        Organizations = 1
    }
}
