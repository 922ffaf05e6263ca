/*
 * Connects the base file-list control's group and file operations to a GeoItemFiles object for
 * either a geo item or a topographic survey. LoadData builds that object from the current mode and
 * then calls LoadGroups, so SetMode must come first, and no override may run before LoadData.
 * Every group-scoped override first writes the group id into files.FG_ID, because GeoItemFiles
 * reads the current group from that shared property rather than from a parameter.
 */
using System.Data;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Группы файлов и файлы геопункта (Mode.GeoItem) или топографической съемки (Mode.TopoPlan),
    /// данные - GeoItemFiles. Режим задается SetMode до LoadData.
    /// </summary>
    public partial class ucGeoItemFiles : ucFiles
    {
        public enum Mode
        {
            GeoItem,
            TopoPlan
        }

        /// <summary>
        /// Stays GeoItem, the first enum value, if SetMode is never called.
        /// </summary>
        private Mode mode;
        private GeoItemFiles files;

        public ucGeoItemFiles()
        {
            InitializeComponent();
        }

        public void SetMode(Mode mode)
        {
            this.mode = mode;
        }

        /// <summary>id - ID геопункта или TP_ID съемки (-1 - еще не сохранен); readOnly - только просмотр.</summary>
        public void LoadData(int id, bool readOnly)
        {
            files = new GeoItemFiles(id, mode);
            LoadGroups(readOnly);
        }

        protected override DataTable GetGroups() { return files.GetOrbFileGroups(); }
        protected override string GetGroupAutoName() { return files.GetFileGroupAutoName(); }
        /// <summary>
        /// Returns FG_ID as read back after SaveOrbFileGroup, so any id that call assigns reaches
        /// the caller.
        /// </summary>
        protected override int SaveGroup(int fgId, DataRow row) { files.FG_ID = fgId; files.SaveOrbFileGroup(row); return files.FG_ID; }
        protected override void DeleteGroup(int fgId) { files.FG_ID = fgId; files.DeleteOrbFileGroupWithFiles(); }
        protected override DataTable GetFiles(int fgId) { files.FG_ID = fgId; return files.GetOrbFiles(); }
        protected override void SaveFile(int fgId, string fileName, byte[] body) { files.FG_ID = fgId; files.SaveOrbFile(fileName, body); }
        /// <summary>
        /// File-level calls work by file id alone and leave FG_ID as it was.
        /// </summary>
        protected override DataTable GetFile(int fileId) { return files.GetOrbFile(fileId); }
        protected override void DeleteFile(int fileId) { files.DeleteOrbFile(fileId); }
    }
}
