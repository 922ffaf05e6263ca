/*
 * Plain data holder of five public fields, with no behavior.
 */
namespace GarveVel.GeoItem
{
    public class LogInfo
    {
        public string InitialData;
        public string Result;
        public int InitialID;
        public string SourceFiles;
        public int CLT_ID;
    }
}
