namespace Domain
{
    /// <summary>Classifier ids (CL_ID) of the geodetic station and network terms.</summary>
    public enum ClassifierIdentifier
    {
        /// <summary>Types of centre (GBASE_STATION.GNS_CENTER).</summary>
        GB_S_TYPE_CENTER = 10,
        /// <summary>Types of sign (GBASE_STATION.GNS_TYPE).</summary>
        GB_S_TYPE_SIGN = 11,
        /// <summary>Network types (GBASE_NETWORK.GN_TYPE).</summary>
        GB_S_NET_TYPE = 15
    }
}
