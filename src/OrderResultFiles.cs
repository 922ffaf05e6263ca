/*
 * Shows and edits the files attached to one work result, held in two database tables: groups of
 * files in the upper grid and the files of the focused group in the lower grid, with a preview
 * pane and a search panel. LoadData must run first, since it builds the shared OrderResultFilesDB
 * object that every handler works through. Focus and row-count events on the group grid set that
 * object's FG_ID and reload the file grid. The other table and load, save and search actions then
 * run against that group. When custom table names are given, each database call is wrapped in
 * switching the static DBEngine.UseMainConnect flag to false and back to true.
 */
namespace GarveVel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.FilterEditor;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    using DRARARO_ClassifiersCore;
    using GarveVel.CoreClasses;
    using DRARARO_Utils;

    public class OrderResultFiles : XtraForm {
        /// <summary>
        /// Key of the work result whose groups are shown; LoadData sets it, and InitNewRow stamps
        /// it into each new group row.
        /// </summary>
        private int or_id;
        /// <summary>
        /// Data-access object shared by all handlers; its FG_ID carries the current group between
        /// calls such as GetORFiles and SaveORFile, which take no group id themselves.
        /// </summary>
        private OrderResultFilesDB orFilesObj;
        /// <summary>
        /// Reads FG_ID from the focused group row into the backing field through the helper's ref
        /// parameter and returns that field, so the result is whatever the helper last wrote there.
        /// </summary>
        private int FG_ID {
            get {
                GridHelper.GetFocusedRowPK_ID(viewFileGroups, "FG_ID", ref fg_id);
                return fg_id;
            }
        }

        /// <summary>
        /// Same pattern as FG_ID, for the ORF_ID of the focused file row.
        /// </summary>
        private int ORF_ID {
            get {
                GridHelper.GetFocusedRowPK_ID(viewFiles, "ORF_ID", ref orf_id);
                return orf_id;
            }
        }

        private int fg_id;
        private int orf_id;

        private string NameTable_filegroup;
        private string NameTable_file;
        /// <summary>
        /// True only when the second constructor got two non-null table names; every database
        /// branch below tests it to pick those names and the alternate connection.
        /// </summary>
        private bool useAnotherTableName;

        /// <summary>
        /// Rows found by the last search, or null when there is no usable result; Back and Forward
        /// do nothing while it is null.
        /// </summary>
        private DataTable filteredFiles;
        /// <summary>
        /// Index into filteredFiles of the file currently shown; kept between 0 and Rows.Count - 1
        /// by the navigation buttons.
        /// </summary>
        private int curFilteredFile;

        private IContainer components;
        private PanelControl panelControl7;
        private DevExpress.XtraGrid.GridControl gridFiles;
        private GridView viewFiles;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private SplitterControl splitterControl1;
        private PictureEdit peFile;
        private PanelControl panelControl8;
        private SimpleButton btnSaveFile2;
        private SimpleButton btnSaveFile;
        private PanelControl panelControl6;
        private OpenFileDialog ofSelectFile;
        private PanelControl panelControl3;
        private PanelControl panelControl5;
        private SimpleButton btnLoadFile;
        private PanelControl panelControl2;
        private PanelControl panelControl4;
        private SplitterControl splitterControl2;
        private PanelControl panelControl1;
        private SaveFileDialog saveFileDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repFileType;
        private GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridFileGroups;
        private GridView viewFileGroups;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repFileGroupDateCr;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repFileGroupType;
        private GridView repositoryItemGridLookUpEdit1View;
        private GroupControl gcSearch;
        private SimpleButton btnFind;
        private FilterControl fltFilesGlobal;
        private SimpleButton btnForward;
        private SimpleButton btnBack;
        private SimpleButton btnSaveAll;
        private FolderBrowserDialog fdSaveAll;
        private LabelControl lblFilesFound;
        private SimpleButton btnLoadDirectory;
        private FolderBrowserDialog fbdSelectFolder;

        public OrderResultFiles() {
            InitializeComponent();

            btnBack.Image = CommonUtils.GetImage(CommonUtils.ImageType.Left);
            btnForward.Image = CommonUtils.GetImage(CommonUtils.ImageType.Right);
        }

        /// <summary>
        /// rfg names the group table and rf the file table; if either is null the form falls back
        /// to the default tables.
        /// </summary>
        public OrderResultFiles(string rfg, string rf) {
            InitializeComponent();

            btnBack.Image = CommonUtils.GetImage(CommonUtils.ImageType.Left);
            btnForward.Image = CommonUtils.GetImage(CommonUtils.ImageType.Right);

            this.NameTable_file = rf;
            this.NameTable_filegroup = rfg;

            if (this.NameTable_file != null && this.NameTable_filegroup != null) {
                this.useAnotherTableName = true;
            }
        }

        /// <summary>
        /// Must be called before the form is used: it creates orFilesObj, fills the lookups and the
        /// group grid, then loads the files of the focused group.
        /// </summary>
        public void LoadData(int or_id) {
            CommonUtils.SetControlsState(this, true);

            this.or_id = or_id;
            this.orFilesObj = new OrderResultFilesDB(or_id);
            // Creates the Temp folder under the application's startup directory if it is missing.
            if (!Directory.Exists(Application.StartupPath + "\\Temp")) {
                Directory.CreateDirectory(Application.StartupPath + "\\Temp");
            }

            // With the default tables the group-type lookup comes from classifier "180"; with
            // custom tables it is filled only for the exact geodetic pair of names, from
            // classifier "14".
            if (this.useAnotherTableName) {
                if (string.Equals(this.NameTable_file, "Main.ORDER_RESULT_GEOD_FILE") && string.Equals(this.NameTable_filegroup, "Main.ORDER_RESULT_GEOD_FILE_GROUP")) {
                    this.repFileGroupType.DataSource = Utils.GetTermins("14");
                }
            } else {
                this.repFileGroupType.DataSource = Utils.GetTermins("180");
            }
            this.repFileGroupType.View.PopulateColumns(this.repFileGroupType.DataSource);
            // Hides the first lookup column so only the other columns show in the dropdown.
            this.repFileGroupType.View.Columns[0].Visible = false;

            this.repFileType.DataSource = Utils.GetTermins("190");
            this.repFileType.View.PopulateColumns(this.repFileGroupType.DataSource);
            this.repFileType.View.Columns[0].Visible = false;

            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                this.gridFileGroups.DataSource = this.orFilesObj.GetORFileGroups(this.NameTable_filegroup);
                DBEngine.UseMainConnect = true;
            } else {
                this.gridFileGroups.DataSource = this.orFilesObj.GetORFileGroups("Main.ORDER_RESULT_FILE_GROUP");
            }

            // Called by hand because assigning DataSource need not raise RowCountChanged; this
            // loads the focused group's files and sets the button states.
            this.viewFileGroups_RowCountChanged(this, new EventArgs());

            // Builds the search panel's column list from the file view, minus the id, upload date
            // and type columns, so those cannot be used in a global search.
            ViewFilterColumnCollection c = new ViewFilterColumnCollection(this.viewFiles);

            c.Remove(c["ORF_ID"]);
            c.Remove(c["ORF_DATE_CR"]);
            c.Remove(c["CLT_ID"]);

            this.fltFilesGlobal.SetFilterColumnsCollection(c);

        }
        /// <summary>
        /// Reloads the group grid and, through the row-count handler, the file grid; used after a
        /// folder import.
        /// </summary>
        private void RefreshData() {
            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                this.gridFileGroups.DataSource = this.orFilesObj.GetORFileGroups(this.NameTable_filegroup);
                DBEngine.UseMainConnect = true;
            }
            else {
                this.gridFileGroups.DataSource = this.orFilesObj.GetORFileGroups("Main.ORDER_RESULT_FILE_GROUP");
            }

            this.viewFileGroups_RowCountChanged(this, new EventArgs());
        }

        #region Файловые группы
        /// <summary>
        /// Points orFilesObj at the focused group, reloads its files, and enables the load and save
        /// buttons and the file panel only while at least one group exists.
        /// </summary>
        private void viewFileGroups_RowCountChanged(object sender, EventArgs e) {
            this.orFilesObj.FG_ID = this.FG_ID;

            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                this.gridFiles.DataSource = this.orFilesObj.GetORFiles(this.NameTable_file);
                DBEngine.UseMainConnect = true;
            } else {
                this.gridFiles.DataSource = this.orFilesObj.GetORFiles("Main.ORDER_RESULT_FILE");
            }

            this.btnLoadFile.Enabled = this.viewFileGroups.RowCount > 0;
            this.btnSaveFile.Enabled = this.viewFileGroups.RowCount > 0;
            this.btnSaveFile2.Enabled = this.viewFileGroups.RowCount > 0;
            CommonUtils.SetControlsState(this.gridFiles.Parent, this.viewFileGroups.RowCount > 0);
        }

        /// <summary>
        /// Saves an edited or new group row, then writes orFilesObj.FG_ID back into the row so the
        /// grid row carries the id the data object holds after the save.
        /// </summary>
        private void viewFileGroups_RowUpdated(object sender, RowObjectEventArgs e) {
            DataRow row = ((DataRowView)e.Row).Row;
            if (row == null) {
                return;
            }

            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                this.orFilesObj.SaveOrbFileGroup(row, this.NameTable_filegroup);
                DBEngine.UseMainConnect = true;
            } else {
                this.orFilesObj.SaveOrbFileGroup(row, "Main.ORDER_RESULT_FILE_GROUP");
            }

            row["FG_ID"] = this.orFilesObj.FG_ID;
        }

        /// <summary>
        /// A new group gets the current work result's key and a generated name before the user
        /// edits it.
        /// </summary>
        private void viewFileGroups_InitNewRow(object sender, InitNewRowEventArgs e) {
            this.viewFileGroups.SetFocusedRowCellValue("OR_ID", or_id);
            this.viewFileGroups.SetFocusedRowCellValue("FG_NAME", this.orFilesObj.GetFileGroupAutoName());
        }

        /// <summary>
        /// Moving to another group repoints orFilesObj.FG_ID before reloading, because GetORFiles
        /// takes only the table name.
        /// </summary>
        private void viewFileGroups_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            this.orFilesObj.FG_ID = this.FG_ID;
            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                this.gridFiles.DataSource = this.orFilesObj.GetORFiles(this.NameTable_file);
                DBEngine.UseMainConnect = true;
            } else {
                this.gridFiles.DataSource = this.orFilesObj.GetORFiles("Main.ORDER_RESULT_FILE");
            }
        }

        /// <summary>
        /// Rejects a group row whose name is empty, keeps the row in edit mode and moves focus to
        /// the name cell.
        /// </summary>
        private void viewFileGroups_ValidateRow(object sender, ValidateRowEventArgs e) {
            if (string.IsNullOrEmpty(this.viewFileGroups.GetRowCellValue(e.RowHandle, "FG_NAME").ToString())) {
                e.ErrorText = "Не заполнено поле 'Наименование'.\n";
                this.viewFileGroups.FocusedColumn = this.viewFileGroups.Columns["FG_NAME"];
                e.Valid = false;
            }
        }

        /// <summary>
        /// Handles only Remove. Answering No sets Handled so the grid keeps the row; after Yes the
        /// database delete runs and Handled stays false, so the navigator's own removal then drops
        /// the row from the grid.
        /// </summary>
        private void gridFileGroups_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e) {
            if (e.Button.ButtonType == NavigatorButtonType.Remove) {
                if (this.viewFileGroups.SelectedRowsCount == 0) {
                    return;
                }

                if (DialogResult.Yes != DRARARO_Utils.ShowMessage.ShowYesNo("Удалить выбранную группу файлов?", "Подтвердите удаление")) {
                    e.Handled = true;
                    return;
                }

                this.RemoveFileGroup();
            }
        }

        #endregion

        #region Обычные файлы
        /// <summary>
        /// Append is redirected to the file picker, and Remove deletes by the focused ORF_ID and
        /// reloads the grid. Both set Handled so the navigator never adds or removes a row on its
        /// own.
        /// </summary>
        private void gridFiles_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e) {
            if (e.Button.ButtonType == NavigatorButtonType.Append) {
                this.btnLoadFile_Click(sender, new EventArgs());
                e.Handled = true;
                return;
            }

            if (e.Button.ButtonType == NavigatorButtonType.Remove) {
                if (DialogResult.Yes == DRARARO_Utils.ShowMessage.Show("Удалить выбранный файл?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    if (this.useAnotherTableName) {
                        DBEngine.UseMainConnect = false;
                        this.orFilesObj.DeleteORFile(this.ORF_ID, this.NameTable_file);
                        this.gridFiles.DataSource = this.orFilesObj.GetORFiles(this.NameTable_file);
                        DBEngine.UseMainConnect = true;
                    } else {
                        this.orFilesObj.DeleteORFile(this.ORF_ID, "Main.ORDER_RESULT_FILE");
                        this.gridFiles.DataSource = this.orFilesObj.GetORFiles("Main.ORDER_RESULT_FILE");
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Deletes the group that orFilesObj currently points to, together with its files, passing
        /// both table names.
        /// </summary>
        private void RemoveFileGroup() {
            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                this.orFilesObj.DeleteORFileGroupWithFiles(this.NameTable_filegroup, this.NameTable_file);
                DBEngine.UseMainConnect = true;
            } else {
                this.orFilesObj.DeleteORFileGroupWithFiles("Main.ORDER_RESULT_FILE_GROUP", "Main.ORDER_RESULT_FILE");
            }
        }

        /// <summary>
        /// Loads the focused file's BODY and tries to show it as an image. new Bitmap throws
        /// ArgumentException when the bytes are not a readable image, so a non-image file, for
        /// example a text document, leaves the picture empty and shows the click prompt instead.
        /// </summary>
        private void viewFiles_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            if (this.viewFiles.GetFocusedRow() == null || e.FocusedRowHandle < 0 || this.viewFiles.RowCount == 0) {
                return;
            }

            this.peFile.Image = null;
            try {
                DataTable dt;

                if (this.useAnotherTableName) {
                    DBEngine.UseMainConnect = false;
                    dt = this.orFilesObj.GetORFile(Convert.ToInt32(this.viewFiles.GetFocusedRowCellValue("ORF_ID")), this.NameTable_file);
                    DBEngine.UseMainConnect = true;
                } else {
                    dt = this.orFilesObj.GetORFile(Convert.ToInt32(this.viewFiles.GetFocusedRowCellValue("ORF_ID")), "Main.ORDER_RESULT_FILE");
                }

                byte[] b = (byte[])dt.Rows[0]["BODY"];
                // The table is only needed for the byte array, so it is cleared and disposed
                // before the image is decoded.
                dt.Clear();
                dt.Dispose();

                MemoryStream Stream = new MemoryStream(b);

                this.peFile.Properties.NullText = " ";
                this.peFile.Image = new Bitmap(Stream);
                Stream.Close();
                Stream.Dispose();
            } catch (ArgumentException) {
                this.peFile.Properties.NullText = "Для показа файла щелкните по этой надписи.";
                this.peFile.Image = null;
            }
        }

        /// <summary>
        /// When the file list empties, the preview and its prompt are reset. In every case the
        /// focus handler is re-run for the current handle so the preview matches the new list.
        /// </summary>
        private void viewFiles_RowCountChanged(object sender, EventArgs e) {
            if (this.viewFiles.RowCount == 0) {
                this.peFile.Image = null;
                this.peFile.Tag = null;
                this.peFile.Properties.NullText = " ";
            }
            this.viewFiles_FocusedRowChanged(this.viewFiles, new FocusedRowChangedEventArgs(0, this.viewFiles.FocusedRowHandle));
        }

        /// <summary>
        /// Starts the picker in the folder remembered under the ORFilesLoadPath registry value if
        /// it still exists, otherwise at "C:".
        /// </summary>
        private void btnLoadFile_Click(object sender, EventArgs e) {
            this.ofSelectFile.InitialDirectory = "C:";
            object o = CommonUtils.getUserAppDataRegistryValue("ORFilesLoadPath");
            if (o != null && Directory.Exists(o.ToString())) {
                this.ofSelectFile.InitialDirectory = o.ToString();
            }

            if (this.ofSelectFile.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Remembers the folder of the first chosen file for the next time.
            CommonUtils.setUserAppDataRegistryValue("ORFilesLoadPath", Path.GetDirectoryName(this.ofSelectFile.FileName));

            // The dialog allows multiselect, so each chosen file is read whole and stored under
            // its name with extension; no group id is passed, so the files go to the group
            // orFilesObj points to.
            foreach (string file in this.ofSelectFile.FileNames) {
                FileInfo Info = new FileInfo(file);

                if (this.useAnotherTableName) {
                    DBEngine.UseMainConnect = false;
                    this.orFilesObj.SaveORFile(Info.Name, File.ReadAllBytes(Info.FullName), this.NameTable_file);
                    DBEngine.UseMainConnect = true;
                } else {
                    this.orFilesObj.SaveORFile(Info.Name, File.ReadAllBytes(Info.FullName), "Main.ORDER_RESULT_FILE");
                }
            }

            // The grid is reloaded once after all inserts rather than after each file.
            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                this.gridFiles.DataSource = this.orFilesObj.GetORFiles(this.NameTable_file);
                DBEngine.UseMainConnect = true;
            } else {
                this.gridFiles.DataSource = this.orFilesObj.GetORFiles("Main.ORDER_RESULT_FILE");
            }

        }

        /// <summary>
        /// Proposes the stored NAME and EXT as the default file name and extension. After the user
        /// confirms, it fetches BODY by the focused ORF_ID and writes it with File.Create, which
        /// overwrites an existing file.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e) {
            if (this.viewFiles.GetFocusedDataRow() == null) {
                return;
            }

            this.saveFileDialog1.DefaultExt = this.viewFiles.GetFocusedDataRow()["EXT"].ToString();
            this.saveFileDialog1.FileName = this.viewFiles.GetFocusedDataRow()["NAME"].ToString();

            if (DialogResult.OK != this.saveFileDialog1.ShowDialog(this.FindForm())) {
                return;
            }

            DataTable dt;

            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                dt = this.orFilesObj.GetORFile(Convert.ToInt32(this.viewFiles.GetFocusedRowCellValue("ORF_ID")), this.NameTable_file);
                DBEngine.UseMainConnect = true;
            } else {
                dt = this.orFilesObj.GetORFile(Convert.ToInt32(this.viewFiles.GetFocusedRowCellValue("ORF_ID")), "Main.ORDER_RESULT_FILE");
            }

            byte[] b = (byte[])dt.Rows[0]["BODY"];
            string fileName = this.saveFileDialog1.FileName;
            FileStream Stream = File.Create(fileName);
            Stream.Write(b, 0, b.Length);
            Stream.Close();

            DRARARO_Utils.ShowMessage.ShowOK("Файл успешно сохранен.\n" + fileName, "Сохранение файла");
        }

        /// <summary>
        /// The second "Save as" button, under the preview, does exactly what the first one does.
        /// </summary>
        private void btnSaveFile2_Click(object sender, EventArgs e) {
            this.btnSaveFile_Click(sender, e);
        }

        /// <summary>
        /// Writes the focused file into the common application data folder as NAME.EXT, for example
        /// NAME "plan" and EXT "dwg" give "plan.dwg" there, and opens it with the program Windows
        /// associates with that extension.
        /// </summary>
        private void peFile_Click(object sender, EventArgs e) {
            if (this.viewFiles.GetFocusedRow() == null || this.viewFiles.RowCount == 0) {
                return;
            }

            string AppDataPath = Application.CommonAppDataPath + "\\" + this.viewFiles.GetFocusedRowCellValue("NAME") + "." + this.viewFiles.GetFocusedRowCellValue("EXT");

            DataTable dt;

            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                dt = this.orFilesObj.GetORFile(Convert.ToInt32(this.viewFiles.GetFocusedRowCellValue("ORF_ID")), this.NameTable_file);
                DBEngine.UseMainConnect = true;
            } else {
                dt = this.orFilesObj.GetORFile(Convert.ToInt32(this.viewFiles.GetFocusedRowCellValue("ORF_ID")), "Main.ORDER_RESULT_FILE");
            }
            byte[] b = (byte[])dt.Rows[0]["BODY"];

            // File.Create fails with IOException when a copy from an earlier click is still open
            // and locked, so the user is warned and nothing is launched.
            try {
                FileStream Stream = File.Create(AppDataPath);
                Stream.Write(b, 0, b.Length);
                Stream.Close();
            } catch (IOException) {
                DRARARO_Utils.ShowMessage.ShowWarning("Не удалось записать файл. Возможно, он уже открыт в другой программе.");
                return;
            }

            // Process.Start throws Win32Exception when no program is registered for the extension.
            try {
                System.Diagnostics.Process.Start(AppDataPath);
            } catch (System.ComponentModel.Win32Exception) {
                DRARARO_Utils.ShowMessage.ShowWarning("Не найдено программы для запуска выбранного файла.");
            }
        }

        /// <summary>
        /// The only editable file column is the data type CLT_ID, so an update saves just that
        /// value; rows whose ORF_ID is 0 are skipped.
        /// </summary>
        private void viewFiles_RowUpdated(object sender, RowObjectEventArgs e) {
            DataRow row = ((DataRowView)e.Row).Row;
            if (Convert.ToInt32(row["ORF_ID"]) != 0) {
                if (this.useAnotherTableName) {
                    DBEngine.UseMainConnect = false;
                    this.orFilesObj.SaveORFileType(row["ORF_ID"], row["CLT_ID"], this.NameTable_file);
                    DBEngine.UseMainConnect = true;
                } else {
                    this.orFilesObj.SaveORFileType(row["ORF_ID"], row["CLT_ID"], "Main.ORDER_RESULT_FILE");
                }
            }
        }

        #endregion

        /// <summary>
        /// Exports every file of the focused group into a new subfolder named after the group, for
        /// example group "Survey" under the chosen folder gives "&lt;chosen&gt;\Survey\plan.dwg".
        /// It stops without writing anything if that subfolder already exists.
        /// </summary>
        private void btnSaveAll_Click(object sender, EventArgs e) {
            if (this.viewFileGroups.GetFocusedDataRow() == null) {
                return;
            }

            if (DialogResult.OK != this.fdSaveAll.ShowDialog()) {
                return;
            }

            string fgName = this.viewFileGroups.GetFocusedDataRow()["FG_NAME"].ToString();
            string curPath = this.fdSaveAll.SelectedPath + "\\" + fgName;

            if (Directory.Exists(curPath)) {
                DRARARO_Utils.ShowMessage.ShowWarning("Папка с названием " + fgName + " уже существует.");
                return;
            }

            Directory.CreateDirectory(curPath);

            DataTable dt;

            if (this.useAnotherTableName) {
                DBEngine.UseMainConnect = false;
                // Fetches the file bodies for the group orFilesObj points to, which the focus
                // handlers keep equal to the focused group.
                dt = this.orFilesObj.GetORFilesWithBody(this.NameTable_file);
                DBEngine.UseMainConnect = true;
            } else {
                dt = this.orFilesObj.GetORFilesWithBody("Main.ORDER_RESULT_FILE");
            }

            foreach (DataRow row in dt.Rows) {
                byte[] b = (byte[])row["BODY"];
                FileStream Stream = File.Create(curPath + "\\" + row["NAME"] + "." + row["EXT"]);
                Stream.Write(b, 0, b.Length);
                Stream.Close();
            }

            DRARARO_Utils.ShowMessage.ShowOK("Файлы успешно сохранены.", "Сохранение файлов");
        }

        #region Обработчики событий панели поиска
        /// <summary>
        /// Turns the filter built in the search panel into an MS SQL WHERE clause and searches the
        /// files of all groups. An empty filter or a result with no rows sets filteredFiles to
        /// null, which turns off Back and Forward. Otherwise the first match is shown.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e) {
            string filtercriteria = DevExpress.Data.Filtering.CriteriaToWhereClauseHelper.GetMsSqlWhere(this.fltFilesGlobal.FilterCriteria);
            if (!string.IsNullOrEmpty(filtercriteria)) {
                if (this.useAnotherTableName) {
                    DBEngine.UseMainConnect = false;
                    this.filteredFiles = this.orFilesObj.GetORFilesGlobal(filtercriteria, this.NameTable_filegroup, this.NameTable_file);
                    DBEngine.UseMainConnect = true;
                } else {
                    this.filteredFiles = this.orFilesObj.GetORFilesGlobal(filtercriteria, "Main.ORDER_RESULT_FILE_GROUP", "Main.ORDER_RESULT_FILE");
                }
                this.lblFilesFound.Text = "Найдено файлов: " + this.filteredFiles.Rows.Count;
                if (this.filteredFiles.Rows.Count > 0) {
                    this.curFilteredFile = 0;
                    this.MoveToFile();
                } else {
                    this.filteredFiles = null;
                }
            } else {
                this.filteredFiles = null;
                this.lblFilesFound.Text = "Найдено файлов:";
            }
        }

        /// <summary>
        /// Focuses the match's group first. That focus change reloads the file grid with that
        /// group's files, and only then is the file row with the matching ORF_ID searched for. If
        /// the group or file is not among the visible rows, for example because of an auto-filter,
        /// focus stays where it was.
        /// </summary>
        private void MoveToFile() {
            for (int i = 0; i < this.viewFileGroups.RowCount; i++) {
                if (Convert.ToInt32(this.viewFileGroups.GetRowCellValue(i, "FG_ID")) == Convert.ToInt32(this.filteredFiles.Rows[this.curFilteredFile]["FG_ID"])) {
                    this.viewFileGroups.FocusedRowHandle = i;
                    break;
                }
            }

            for (int i = 0; i < this.viewFiles.RowCount; i++) {
                if (Convert.ToInt32(this.viewFiles.GetRowCellValue(i, "ORF_ID")) == Convert.ToInt32(this.filteredFiles.Rows[this.curFilteredFile]["ORF_ID"])) {
                    this.viewFiles.FocusedRowHandle = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Steps to the previous match; at index 0 nothing happens.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e) {
            if (this.filteredFiles != null)
                if (this.curFilteredFile > 0) {
                    this.curFilteredFile--;
                    this.MoveToFile();
                }
        }

        /// <summary>
        /// Steps to the next match. With 3 matches, index 2 is the last and Forward does nothing
        /// there.
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e) {
            if (this.filteredFiles != null) {
                if (this.curFilteredFile < this.filteredFiles.Rows.Count - 1) {
                    this.curFilteredFile++;
                    this.MoveToFile();
                }
            }
        }
        #endregion

        /// <summary>
        /// Imports a whole folder tree, starting from the folder remembered under
        /// ORDirectoriesLoadPath. The form is disabled during the import, and the grids are
        /// refreshed and the form re-enabled after the dialog closes, even if it was cancelled.
        /// </summary>
        private void btnLoadDirectory_Click(object sender, EventArgs e) {
            object o = CommonUtils.getUserAppDataRegistryValue("ORDirectoriesLoadPath");
            if (o != null && Directory.Exists(o.ToString())) {
                this.fbdSelectFolder.SelectedPath = o.ToString();
            }

            if (this.fbdSelectFolder.ShowDialog() == DialogResult.OK) {
                this.Enabled = false;

                CommonUtils.setUserAppDataRegistryValue("ORDirectoriesLoadPath", this.fbdSelectFolder.SelectedPath);
                DirectoryInfo dirInfo = new DirectoryInfo(this.fbdSelectFolder.SelectedPath);
                this.RecFileInsert(new [] { dirInfo }, string.Empty);
            }

            this.RefreshData();
            this.Enabled = true;
        }

        /// <summary>
        /// Walks the tree depth-first, handling subfolders before the folder's own files, and makes
        /// one group per folder that holds files, named by the dotted path of folder names. With a
        /// selected folder "Survey" containing "Maps", the captions are "Survey." and "Survey.
        /// Maps.". A drive root gets a fixed root caption, and a folder with no files creates no
        /// group.
        /// </summary>
        private void RecFileInsert(DirectoryInfo[] di_arr, string dirCaption) {
            string tmpStr = dirCaption;
            if (tmpStr.Length > 0) {
                tmpStr += " ";
            }

            foreach (DirectoryInfo dirInfo in di_arr) {
                if (dirInfo.Name == dirInfo.Root.Name) {
                    dirCaption = "Корневой каталог";
                } else {
                    dirCaption = tmpStr + dirInfo.Name + ".";
                }

                // Загружаем файлы из всех вложенных папок
                this.RecFileInsert(dirInfo.GetDirectories(), dirCaption);

                // Получаем все файлы, которые есть в папке
                FileInfo[] files = dirInfo.GetFiles();
                if (files.Length == 0) continue;

                // Создаем новую файловую группу
                if (this.useAnotherTableName) {
                    DBEngine.UseMainConnect = false;
                    this.orFilesObj.SaveOrbFileGroup(dirCaption, this.NameTable_filegroup);
                    DBEngine.UseMainConnect = true;
                } else {
                    this.orFilesObj.SaveOrbFileGroup(dirCaption, "Main.ORDER_RESULT_FILE_GROUP");
                }

                // Загружаем файлы из текущей папки
                foreach (FileInfo fileInfo in files) {
                    if (this.useAnotherTableName) {
                        DBEngine.UseMainConnect = false;
                        this.orFilesObj.SaveORFile(fileInfo.Name, File.ReadAllBytes(fileInfo.FullName), this.NameTable_file);
                        DBEngine.UseMainConnect = true;
                    } else {
                        this.orFilesObj.SaveORFile(fileInfo.Name, File.ReadAllBytes(fileInfo.FullName), "Main.ORDER_RESULT_FILE");
                    }
                }

            }

        }

        /// <summary>
        /// Disposes the designer component container when the form is disposed, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group grid with the search panel on its right is above a splitter,
        /// and below are the file grid with its buttons beside the preview pane. It also wires
        /// every grid, navigator and button event handled above.
        /// </summary>
        private void InitializeComponent() {
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.gridFiles = new DevExpress.XtraGrid.GridControl();
            this.viewFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repFileType = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.peFile = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.btnSaveFile2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveFile = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.btnLoadDirectory = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadFile = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridFileGroups = new DevExpress.XtraGrid.GridControl();
            this.viewFileGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repFileGroupDateCr = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repFileGroupType = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSearch = new DevExpress.XtraEditors.GroupControl();
            this.lblFilesFound = new DevExpress.XtraEditors.LabelControl();
            this.btnForward = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.fltFilesGlobal = new DevExpress.XtraEditors.FilterControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.fdSaveAll = new System.Windows.Forms.FolderBrowserDialog();
            this.fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFileGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFileGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileGroupDateCr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileGroupDateCr.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileGroupType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearch)).BeginInit();
            this.gcSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.gridFiles);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Location = new System.Drawing.Point(0, 5);
            this.panelControl7.MinimumSize = new System.Drawing.Size(150, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelControl7.Size = new System.Drawing.Size(477, 373);
            this.panelControl7.TabIndex = 2;
            // 
            // gridFiles
            // 
            this.gridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFiles.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridFiles.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridFiles.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridFiles.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridFiles_EmbeddedNavigator_ButtonClick);
            this.gridFiles.Location = new System.Drawing.Point(0, 3);
            this.gridFiles.MainView = this.viewFiles;
            this.gridFiles.MinimumSize = new System.Drawing.Size(150, 150);
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repFileType});
            this.gridFiles.Size = new System.Drawing.Size(477, 367);
            this.gridFiles.TabIndex = 1;
            this.gridFiles.UseEmbeddedNavigator = true;
            this.gridFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFiles});
            // 
            // viewFiles
            // 
            this.viewFiles.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewFiles.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewFiles.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.viewFiles.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn10});
            this.viewFiles.GridControl = this.gridFiles;
            this.viewFiles.Name = "viewFiles";
            this.viewFiles.OptionsView.ShowAutoFilterRow = true;
            this.viewFiles.OptionsView.ShowGroupPanel = false;
            this.viewFiles.OptionsView.ShowViewCaption = true;
            this.viewFiles.ViewCaption = "Файлы";
            this.viewFiles.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewFiles_FocusedRowChanged);
            this.viewFiles.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewFiles_RowUpdated);
            this.viewFiles.RowCountChanged += new System.EventHandler(this.viewFiles_RowCountChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Код файла";
            this.gridColumn1.FieldName = "ORF_ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Имя файла";
            this.gridColumn2.FieldName = "NAME";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 158;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Расширение файла";
            this.gridColumn3.FieldName = "EXT";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 67;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Дата загрузки";
            this.gridColumn4.FieldName = "ORF_DATE_CR";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 105;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Тип данных файла";
            this.gridColumn10.ColumnEdit = this.repFileType;
            this.gridColumn10.FieldName = "CLT_ID";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            // 
            // repFileType
            // 
            this.repFileType.AutoHeight = false;
            this.repFileType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repFileType.DisplayMember = "name";
            this.repFileType.Name = "repFileType";
            this.repFileType.NullText = "";
            this.repFileType.ValueMember = "CLT_ID";
            this.repFileType.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.splitterControl1.Appearance.Options.UseBackColor = true;
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 313);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(1082, 5);
            this.splitterControl1.TabIndex = 9;
            this.splitterControl1.TabStop = false;
            // 
            // peFile
            // 
            this.peFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.peFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peFile.Location = new System.Drawing.Point(0, 3);
            this.peFile.MinimumSize = new System.Drawing.Size(150, 150);
            this.peFile.Name = "peFile";
            this.peFile.Properties.NullText = " ";
            this.peFile.Properties.Padding = new System.Windows.Forms.Padding(2);
            this.peFile.Properties.ReadOnly = true;
            this.peFile.Properties.ShowMenu = false;
            this.peFile.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.peFile.Size = new System.Drawing.Size(596, 367);
            this.peFile.TabIndex = 4;
            this.peFile.Click += new System.EventHandler(this.peFile_Click);
            // 
            // panelControl8
            // 
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.peFile);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(2, 5);
            this.panelControl8.MinimumSize = new System.Drawing.Size(150, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelControl8.Size = new System.Drawing.Size(596, 373);
            this.panelControl8.TabIndex = 3;
            // 
            // btnSaveFile2
            // 
            this.btnSaveFile2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveFile2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveFile2.Location = new System.Drawing.Point(478, 8);
            this.btnSaveFile2.Name = "btnSaveFile2";
            this.btnSaveFile2.Size = new System.Drawing.Size(110, 23);
            this.btnSaveFile2.TabIndex = 3;
            this.btnSaveFile2.Text = "Сохранить как...";
            this.btnSaveFile2.Click += new System.EventHandler(this.btnSaveFile2_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveFile.Location = new System.Drawing.Point(359, 8);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(110, 23);
            this.btnSaveFile.TabIndex = 2;
            this.btnSaveFile.Text = "Сохранить как...";
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btnSaveFile2);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl6.Location = new System.Drawing.Point(2, 378);
            this.panelControl6.MinimumSize = new System.Drawing.Size(150, 40);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl6.Size = new System.Drawing.Size(596, 40);
            this.panelControl6.TabIndex = 2;
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Multiselect = true;
            this.ofSelectFile.RestoreDirectory = true;
            this.ofSelectFile.SupportMultiDottedExtensions = true;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.panelControl7);
            this.panelControl3.Controls.Add(this.panelControl5);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl3.Location = new System.Drawing.Point(0, 3);
            this.panelControl3.MinimumSize = new System.Drawing.Size(150, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.panelControl3.Size = new System.Drawing.Size(479, 418);
            this.panelControl3.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.btnLoadDirectory);
            this.panelControl5.Controls.Add(this.btnSaveAll);
            this.panelControl5.Controls.Add(this.btnSaveFile);
            this.panelControl5.Controls.Add(this.btnLoadFile);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Location = new System.Drawing.Point(0, 378);
            this.panelControl5.MinimumSize = new System.Drawing.Size(150, 40);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl5.Size = new System.Drawing.Size(477, 40);
            this.panelControl5.TabIndex = 1;
            // 
            // btnLoadDirectory
            // 
            this.btnLoadDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadDirectory.Location = new System.Drawing.Point(8, 8);
            this.btnLoadDirectory.Name = "btnLoadDirectory";
            this.btnLoadDirectory.Size = new System.Drawing.Size(149, 23);
            this.btnLoadDirectory.TabIndex = 4;
            this.btnLoadDirectory.Text = "Загрузить файлы из папки";
            this.btnLoadDirectory.Click += new System.EventHandler(this.btnLoadDirectory_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAll.Location = new System.Drawing.Point(197, 8);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAll.TabIndex = 3;
            this.btnSaveAll.Text = "Выгрузить";
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadFile.Location = new System.Drawing.Point(278, 8);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Size = new System.Drawing.Size(75, 23);
            this.btnLoadFile.TabIndex = 1;
            this.btnLoadFile.Text = "Загрузить";
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Controls.Add(this.splitterControl2);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 313);
            this.panelControl2.MinimumSize = new System.Drawing.Size(0, 200);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelControl2.Size = new System.Drawing.Size(1082, 421);
            this.panelControl2.TabIndex = 8;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.panelControl8);
            this.panelControl4.Controls.Add(this.panelControl6);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(484, 3);
            this.panelControl4.MinimumSize = new System.Drawing.Size(150, 200);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.panelControl4.Size = new System.Drawing.Size(598, 418);
            this.panelControl4.TabIndex = 2;
            // 
            // splitterControl2
            // 
            this.splitterControl2.Location = new System.Drawing.Point(479, 3);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(5, 418);
            this.splitterControl2.TabIndex = 1;
            this.splitterControl2.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.gridFileGroups);
            this.panelControl1.Controls.Add(this.gcSearch);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.MinimumSize = new System.Drawing.Size(0, 200);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelControl1.Size = new System.Drawing.Size(1082, 313);
            this.panelControl1.TabIndex = 7;
            // 
            // gridFileGroups
            // 
            this.gridFileGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFileGroups.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridFileGroups_EmbeddedNavigator_ButtonClick);
            this.gridFileGroups.Location = new System.Drawing.Point(0, 0);
            this.gridFileGroups.MainView = this.viewFileGroups;
            this.gridFileGroups.Name = "gridFileGroups";
            this.gridFileGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repFileGroupDateCr,
            this.repFileGroupType});
            this.gridFileGroups.Size = new System.Drawing.Size(838, 310);
            this.gridFileGroups.TabIndex = 2;
            this.gridFileGroups.UseEmbeddedNavigator = true;
            this.gridFileGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFileGroups});
            // 
            // viewFileGroups
            // 
            this.viewFileGroups.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewFileGroups.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewFileGroups.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.viewFileGroups.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewFileGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn11});
            this.viewFileGroups.GridControl = this.gridFileGroups;
            this.viewFileGroups.Name = "viewFileGroups";
            this.viewFileGroups.OptionsView.ShowAutoFilterRow = true;
            this.viewFileGroups.OptionsView.ShowViewCaption = true;
            this.viewFileGroups.ViewCaption = "Группы файлов";
            this.viewFileGroups.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewFileGroups_InitNewRow);
            this.viewFileGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewFileGroups_FocusedRowChanged);
            this.viewFileGroups.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewFileGroups_ValidateRow);
            this.viewFileGroups.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewFileGroups_RowUpdated);
            this.viewFileGroups.RowCountChanged += new System.EventHandler(this.viewFileGroups_RowCountChanged);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Код группы файлов";
            this.gridColumn5.FieldName = "FG_ID";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Код результата выполнения работ";
            this.gridColumn9.FieldName = "OR_ID";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Наименование";
            this.gridColumn6.FieldName = "FG_NAME";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Дата создания материала";
            this.gridColumn7.ColumnEdit = this.repFileGroupDateCr;
            this.gridColumn7.FieldName = "FG_DATE";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            // 
            // repFileGroupDateCr
            // 
            this.repFileGroupDateCr.AutoHeight = false;
            this.repFileGroupDateCr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repFileGroupDateCr.Name = "repFileGroupDateCr";
            this.repFileGroupDateCr.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Примечание";
            this.gridColumn8.FieldName = "FG_NOTE";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Тип данных";
            this.gridColumn11.ColumnEdit = this.repFileGroupType;
            this.gridColumn11.FieldName = "CLT_ID";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 3;
            // 
            // repFileGroupType
            // 
            this.repFileGroupType.AutoHeight = false;
            this.repFileGroupType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repFileGroupType.DisplayMember = "name";
            this.repFileGroupType.Name = "repFileGroupType";
            this.repFileGroupType.NullText = "";
            this.repFileGroupType.ValueMember = "CLT_ID";
            this.repFileGroupType.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gcSearch
            // 
            this.gcSearch.AppearanceCaption.Options.UseTextOptions = true;
            this.gcSearch.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSearch.Controls.Add(this.lblFilesFound);
            this.gcSearch.Controls.Add(this.btnForward);
            this.gcSearch.Controls.Add(this.btnBack);
            this.gcSearch.Controls.Add(this.btnFind);
            this.gcSearch.Controls.Add(this.fltFilesGlobal);
            this.gcSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcSearch.Location = new System.Drawing.Point(838, 0);
            this.gcSearch.Name = "gcSearch";
            this.gcSearch.Size = new System.Drawing.Size(244, 310);
            this.gcSearch.TabIndex = 1;
            this.gcSearch.Text = "Поиск файлов";
            // 
            // lblFilesFound
            // 
            this.lblFilesFound.Location = new System.Drawing.Point(19, 263);
            this.lblFilesFound.Name = "lblFilesFound";
            this.lblFilesFound.Size = new System.Drawing.Size(89, 13);
            this.lblFilesFound.TabIndex = 4;
            this.lblFilesFound.Text = "Найдено файлов:";
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(50, 279);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(25, 21);
            this.btnForward.TabIndex = 3;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(19, 279);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(25, 21);
            this.btnBack.TabIndex = 2;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFind.Location = new System.Drawing.Point(163, 279);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Найти";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // fltFilesGlobal
            // 
            this.fltFilesGlobal.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.fltFilesGlobal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fltFilesGlobal.Location = new System.Drawing.Point(2, 22);
            this.fltFilesGlobal.Name = "fltFilesGlobal";
            this.fltFilesGlobal.Size = new System.Drawing.Size(240, 238);
            this.fltFilesGlobal.TabIndex = 0;
            this.fltFilesGlobal.Text = "filterControl1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // OrderResultFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 734);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.NameTable_filegroup = "OrderResultFiles";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Файлы отчета";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFileGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFileGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileGroupDateCr.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileGroupDateCr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFileGroupType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearch)).EndInit();
            this.gcSearch.ResumeLayout(false);
            this.gcSearch.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
