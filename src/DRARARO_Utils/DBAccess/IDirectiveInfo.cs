namespace DRARARO_Utils.DBAccess
{
    /// <summary>One automatic log marker (borehole directive) as DbQueries.InsertAutoDirective stores it.</summary>
    public interface IDirectiveInfo
    {
        int OSB_ID { get; set; }

        int CLT_ID_TYPE { get; set; }

        double? BD_Z_TOP { get; set; }

        double? BD_Z_BOTTOM { get; set; }

        bool BD_DISPLAY { get; set; }

        bool BD_IS_AUTO { get; set; }

        string BD_TEXT { get; set; }
    }
}
