/*
 * Lists the file groups of one owner and the files of the focused group. It lets the user add,
 * rename and delete groups, upload files from disk into a group, and save, open or delete a stored
 * file. LoadData must run first: it creates the files object and loads the groups. Every later
 * data call goes through the virtual methods in the data-access region, which a subclass can
 * override for another owner. The default methods write files.FG_ID before each group-scoped call,
 * so that field is shared state that each call overwrites. A focus change in the group grid
 * reloads the files grid.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using GarveVel.CoreClasses;

namespace GarveVel
{
    /// <summary>
    /// Группы файлов и файлы объекта (здесь - выработки в результате заказа, BorehollFiles по
    /// OSB_ID): добавление, правка и удаление групп, загрузка файлов в группу, сохранение на диск,
    /// открытие и удаление файлов. Хранилище - БД файлов; наследник меняет только доступ к данным.
    /// </summary>
    public partial class ucFiles : XtraUserControl
    {
        /// <summary>
        /// Null until LoadData runs; all the default data-access methods use it.
        /// </summary>
        private BorehollFiles files;

        public ucFiles()
        {
            InitializeComponent();
        }

        public void LoadData(int _osb_id)
        {
            files = new BorehollFiles(_osb_id);
            LoadGroups(false);
        }

        #region data access (overridden for other owners of files)

        protected virtual DataTable GetGroups() { return files.GetOrbFileGroups(); }
        protected virtual string GetGroupAutoName() { return files.GetFileGroupAutoName(); }
        /// <summary>
        /// The caller writes the returned value back into the grid row, so whatever
        /// SaveOrbFileGroup leaves in FG_ID becomes the row's id.
        /// </summary>
        protected virtual int SaveGroup(int fgId, DataRow row) { files.FG_ID = fgId; files.SaveOrbFileGroup(row); return files.FG_ID; }
        protected virtual void DeleteGroup(int fgId) { files.FG_ID = fgId; files.DeleteOrbFileGroupWithFiles(); }
        protected virtual DataTable GetFiles(int fgId) { files.FG_ID = fgId; return files.GetOrbFiles(); }
        protected virtual void SaveFile(int fgId, string fileName, byte[] body) { files.FG_ID = fgId; files.SaveOrbFile(fileName, body); }
        protected virtual DataTable GetFile(int fileId) { return files.GetOrbFile(fileId); }
        protected virtual void DeleteFile(int fileId) { files.DeleteOrbFile(fileId); }

        #endregion

        /// <summary>Reads the groups (and the files of the focused one); readOnly allows only viewing and saving files.</summary>
        protected void LoadGroups(bool readOnly)
        {
            // Setting the state of every control and then re-enabling save and open keeps files
            // viewable and exportable when readOnly is true.
            CommonUtils.SetControlsState(this, !readOnly);
            btnSaveFile.Enabled = btnOpenFile.Enabled = true;
            gridGroups.DataSource = GetGroups();
            LoadFiles();
        }

        private int FocusedGroupId
        {
            get
            {
                DataRow row = viewGroups.GetFocusedDataRow();
                // Gives 0 when no row is focused or the row has no id yet, such as an unsaved new
                // group; callers treat 0 as "no usable group".
                return row == null || row["FG_ID"] == DBNull.Value ? 0 : Convert.ToInt32(row["FG_ID"]);
            }
        }

        private void LoadFiles()
        {
            // With no usable group the files grid is bound to null and shows nothing.
            DataTable dt = FocusedGroupId == 0 ? null : GetFiles(FocusedGroupId);
            // The key and date columns are named after the owner's tables (BF_ID / MF_ID ...);
            // the grid shows them under common names.
            if (dt != null)
            {
                // The renaming is by position, so the owner's query must keep the key first and
                // the creation date fifth; FILE_ID is later read by FileBody and by delete.
                dt.Columns[0].ColumnName = "FILE_ID";
                dt.Columns[4].ColumnName = "FILE_DATE_CR";
            }
            gridFiles.DataSource = dt;
        }

        private DataRow FocusedFile
        {
            get { return viewFiles.GetFocusedDataRow(); }
        }

        private void viewGroups_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            LoadFiles();
        }

        private void viewGroups_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // A new row starts with a generated name, so ValidateRow passes unless the user clears
            // it.
            viewGroups.SetRowCellValue(e.RowHandle, "FG_NAME", GetGroupAutoName());
            viewGroups.SetRowCellValue(e.RowHandle, "FG_DATE", DateTime.Today);
        }

        private void viewGroups_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Convert.ToString turns DBNull or null into an empty string, and Trim makes a name of
            // only spaces count as empty too.
            if (Convert.ToString(viewGroups.GetRowCellValue(e.RowHandle, "FG_NAME")).Trim().Length > 0) return;
            e.ErrorText = "Не заполнено поле 'Наименование'.\n";
            e.Valid = false;
        }

        private void viewGroups_RowUpdated(object sender, RowObjectEventArgs e)
        {
            DataRow row = ((DataRowView)e.Row).Row;
            // A new row has DBNull in FG_ID, which is sent as 0. The id that comes back is stored,
            // AcceptChanges marks the row unchanged, and the files are reloaded for that group.
            row["FG_ID"] = SaveGroup(row["FG_ID"] == DBNull.Value ? 0 : Convert.ToInt32(row["FG_ID"]), row);
            row.AcceptChanges();
            LoadFiles();
        }

        private void gridGroups_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Setting Handled stops the grid removing the row itself; a group is deleted only
            // through DeleteGroup after confirmation, followed by a full reload.
            if (e.Button.ButtonType != NavigatorButtonType.Remove) return;
            e.Handled = true;
            if (FocusedGroupId == 0 || DialogResult.Yes != ShowMessage.ShowYesNo("Удалить выбранную группу вместе с ее файлами?", "Подтвердите удаление"))
                return;
            DeleteGroup(FocusedGroupId);
            LoadGroups(false);
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            if (FocusedGroupId == 0)
            {
                ShowMessage.ShowWarning("Выберите или добавьте группу файлов.");
                return;
            }
            // For example, README is stored as "README." while data.csv is stored unchanged.
            if (ofdFiles.ShowDialog(FindForm()) != DialogResult.OK) return;
            Cursor = Cursors.WaitCursor;
            // A name without an extension gets a trailing dot: the data side splits at the last dot.
            foreach (string fileName in ofdFiles.FileNames)
                SaveFile(FocusedGroupId, Path.GetFileName(fileName) + (Path.HasExtension(fileName) ? "" : "."), File.ReadAllBytes(fileName));
            Cursor = Cursors.Default;
            LoadFiles();
        }

        private string FileName(DataRow file)
        {
            // This reverses the upload naming: NAME "data" with EXT "csv" gives "data.csv", and an
            // empty EXT gives just "data".
            string ext = file["EXT"].ToString();
            return file["NAME"] + (ext.Length > 0 ? "." + ext : "");
        }

        private byte[] FileBody(DataRow file)
        {
            // The body comes from a separate GetFile query by FILE_ID, and only the first returned
            // row is used.
            return (byte[])GetFile(Convert.ToInt32(file["FILE_ID"])).Rows[0]["BODY"];
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            if (FocusedFile == null) return;
            sfdFile.FileName = FileName(FocusedFile);
            if (sfdFile.ShowDialog(FindForm()) != DialogResult.OK) return;
            File.WriteAllBytes(sfdFile.FileName, FileBody(FocusedFile));
            ShowMessage.ShowOK("Файл успешно сохранен.\n" + sfdFile.FileName, "Сохранение файла");
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            if (FocusedFile == null) return;
            // The file goes into the temp folder under its stored name, replacing any earlier file
            // of that name, and is started through the shell; a Win32Exception from Process.Start
            // becomes a warning.
            string path = Path.Combine(Path.GetTempPath(), FileName(FocusedFile));
            File.WriteAllBytes(path, FileBody(FocusedFile));
            try
            {
                Process.Start(path);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                ShowMessage.ShowWarning("Не найдено программы для запуска выбранного файла.");
            }
        }

        private void btnDeleteFile_Click(object sender, EventArgs e)
        {
            if (FocusedFile == null || DialogResult.Yes != ShowMessage.ShowYesNo("Удалить выбранный файл?", "Подтвердите удаление"))
                return;
            // Only the files grid is reloaded; the group list is left as it is.
            DeleteFile(Convert.ToInt32(FocusedFile["FILE_ID"]));
            LoadFiles();
        }
    }
}
