/*
 * Edits one soil description record: a base soil kind with its subkinds, adjectives and colour,
 * plus an optional filler with its own kind, subkinds, adjectives and colour, and composes a
 * description text from them. The host sets BS_ID or GB_ID (which fixes SdObjectType), passes the
 * database helper to ucLoadControl, and calls SetIDAndLoadData for each record; LoadData
 * dereferences _dbhelper, so the helper must be supplied first. Loading runs with IsLoading raised
 * so that the EditValueChanged handlers fired by programmatic assignments neither save nor rebuild
 * text. Each user edit is saved through _dbhelper or written into the SOIL_DESCRIPTION row, then
 * BuildSoilDescription regenerates memoAutoText. One popup grid serves both the base and filler
 * subkind editors, and the active tab page decides which one it edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DRARARO_ClassifiersCore;
using DRARARO_Reporting;
using DRARARO_Utils;
using DRARARO_Utils.Common;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;
using DevExpress.XtraGrid.Views.Base;

namespace GarveVel
{
    /// <summary>
    /// Класс для редактирования объектов пакета Пробуренные скважины.
    /// </summary>
    public partial class ucSoilDescription : UserControl
    {
        /// <summary>
        /// Код описания грунта, с которым работает элемент
        /// </summary>
        string _sd_id;
        /// <summary>
        /// Код вида заполнителя
        /// </summary>
        string fillSK_ID;
        /// <summary>
        /// Код вида грунта
        /// </summary>
        string baseSK_ID;

        /// <summary>
        /// Признак невыполнения кода при загрузке данных 
        /// </summary>
        bool IsLoading;
        /// <summary>
        /// Уровень грунтовых вод
        /// </summary>
        double? bs_water_level;

        /// <summary>
        /// Backing field for BS_ID.
        /// </summary>
        int _bs_id;
        /// <summary>
        /// Код Бурения
        /// </summary>
        public int BS_ID
        {
            get { return _bs_id; }
            set
            {
                _bs_id = value;
                // Assigning BS_ID makes the object type FIELD, and assigning GB_ID makes it INGEO,
                // so whichever was assigned last decides which ID GetSdTextByLabs sends.
                SdObjectType = SoilDescriptionObjectType.FIELD;
            }
        }

        int _gb_id;
        /// <summary>
        /// Код ГИДБ
        /// </summary>
        public int GB_ID
        {
            get { return _gb_id; }
            set
            {
                _gb_id = value;
                SdObjectType = SoilDescriptionObjectType.INGEO;
            }
        }
        /// <summary>
        /// Written only by the BS_ID and GB_ID setters; GetSdTextByLabs casts it to int.
        /// </summary>
        public SoilDescriptionObjectType SdObjectType { private set; get; }

        /// <summary>
        /// Код описания грунта
        /// </summary>
        public string ucSD_ID { get; set; }

        /// <summary>
        /// Установка кода описания грунта и загрузка данных
        /// </summary>
        public void SetIDAndLoadData(string ucsd_id)
        {
            // The ID must parse as an int, because InitControlsForSoilDescription passes it
            // through Convert.ToInt32.
            ucSD_ID = ucsd_id;
            LoadData();
        }

        /// <summary>
        /// Обновление значения уровня грунтовых вод
        /// </summary>
        public double? ucBS_WATER_LEVEL
        {
            set
            {
                bs_water_level = value;
                // Rebuilds the text at once; BuildSoilDescription returns early while loading or
                // before a helper exists, so setting this early does nothing more than store the
                // value.
                BuildSoilDescription();
            }
            get { return bs_water_level; }
        }

        /// <summary>
        /// Ввод описания грунтат пользователем
        /// </summary>
        public string ucTextUser
        {
            set
            {
                // The next BuildSoilDescription keeps this text unless it is blank or equal to the
                // current automatic text.
                memoActualText.Text = value;
            }
            get
            {
                return memoActualText.Text;
            }
        }

        /// <summary>
        /// Автоматически формируемое описание грунта
        /// </summary>
        public string ucTextAuto { get { return memoAutoText.Text; } }


        public ucSoilDescription()
        {
            InitializeComponent();
        }

        private void ucSoilDescription_Load(object sender, EventArgs e)
        {
        }

        public event EventHandler ucClickOK;

        /// <summary>
        /// Stores the helper, then loads whatever ucSD_ID currently holds.
        /// </summary>
        public void ucLoadControl(MainDBHelper pDBHelper)
        {
            _dbhelper = pDBHelper;
            LoadData();
        }

        private void LoadData()
        {
            // Raised so that handlers fired by the assignments below skip saving, and
            // BuildSoilDescription returns immediately.
            IsLoading = true;
            needFillerQuestion = true;
            InitControlsForSoilDescription(ucSD_ID);
            // Base adjective list first, then the filler list, each refilling its DataTable field.
            SetCheckADJItems(ucSD_ID);
            SetCheckADJItems(ucSD_ID, false);
            IsLoading = false;
            // With true, only the laboratory text and the button state are refreshed; selections
            // stay untouched.
            GetSdTextByLabs(true);
            // Runs after IsLoading is cleared, since the build inside
            // InitControlsForSoilDescription returned without effect.
            BuildSoilDescription();
        }

        private void GetSdTextByLabs(bool OnlyShowText)
        {
            string sdText;
            // The returned list holds the base kind ID first and subkind IDs after it, and the
            // text comes back through sdText.
            List<int> skIDs = Utils.GetSdTextByLabs(SdObjectType == SoilDescriptionObjectType.INGEO ? GB_ID : BS_ID, (int)SdObjectType, null, out sdText);
            memoLabText.Text = sdText;
            // The replace button is enabled only when at least one returned ID is positive.
            btnSuperButton.Enabled = skIDs.Count(id => id > 0) > 0;
            if (OnlyShowText)
                return;
            // needFillerQuestion is lowered so that unchecking the filler here skips the
            // confirmation prompt, then restored.
            needFillerQuestion = false;
            chkDefineFiller.Checked = false;
            needFillerQuestion = true;
            // Requires a non-empty list; for example [12, 40, 41] gives base kind 12 and subkinds
            // 40 and 41.
            baseSK_ID = skIDs[0].ToString();
            cmbBaseKind.EditValue = skIDs[0];
            if (!IsLoading)
                _dbhelper.SaveBaseSoilKindForSoilDescription(ucSD_ID, baseSK_ID);
            // After removing the base kind, only subkind IDs remain to be saved.
            skIDs.RemoveAt(0);
            _dbhelper.SaveBaseSubkindsForSoilDescription(_sd_id, skIDs);
            cmbBaseSubkind.EditValue = _dbhelper.GetBaseSelectedSubkindsCaption(_sd_id);
            // Reloads the popup grid so its check marks match the saved subkinds.
            gridFillSubkind.DataSource = _dbhelper.GetBaseSoilGroupSubkind(baseSK_ID, _sd_id);
        }

        /// <summary>
        /// The Plus button adds a new base adjective and the Ellipsis button reorders the existing
        /// ones.
        /// </summary>
        private void cmbADJChecked_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                var frm = new OrderResultPropsNote(_dbhelper) { Text = "Добавить уточнение" };
                frm.cmbNotes.Properties.MaxLength = 200;
                frm.cmbNotes.Properties.DataSource = _dbhelper.GetAll_CL_SOIL_SUBKIND_ADJ();
                frm.ShowDialog(this);

                // Nothing is saved when the dialog is cancelled or returns empty text.
                if (!frm.OK)
                    return;

                if (frm.StringResult.Length == 0)
                    return;

                // The new adjective gets an order one above the highest SA_ORDER in dtSoilAdj,
                // placing it last; the two calls differ in the AppType given to ExecManager.
                ExecManager.ExecuteCode(() => _dbhelper.FormularSaveNewSubkindADJ(_sd_id, frm.StringResult, true, GetMaxOrder(dtSoilAdj)), AppType.DESKTOP);
                ExecManager.ExecuteCode(() => _dbhelper.SaveNewSubkindADJ(_sd_id, frm.StringResult, GetMaxOrder(dtSoilAdj)), AppType.WEBPROSPECT);

                // Reloads the list and dtSoilAdj so the new item appears.
                SetCheckADJItems(ucSD_ID);
                BuildSoilDescription();
            }
            else if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                // The dialog receives the raw display text captured in
                // cmbBaseADJChecked_CustomDisplayText, which still contains the '!' separators.
                var SubAdjFrm = new SubkindAdjOrderSelection(cmbBaseADJText, cmbBaseADJChecked.Properties.SeparatorChar);
                if (SubAdjFrm.ShowDialog(this) == DialogResult.OK)
                {
                    // Each name's position in the returned string becomes its new SA_ORDER.
                    string[] subAdjArr = SubAdjFrm.SubAdjStr.Split(cmbBaseADJChecked.Properties.SeparatorChar);
                    for (int i = 0; i < subAdjArr.Length; i++)
                    {
                        DataRow[] rows = dtSoilAdj.Select("SSA_NAME = '" + subAdjArr[i].Trim() + "'");
                        // Only a name that matches exactly one row gets a new order; a name
                        // matching no row or several rows keeps its old order.
                        if (rows.Length == 1)
                        {
                            rows[0]["SA_ORDER"] = i;
                        }
                    }
                    // Saves the IDs sorted by the new orders, then reloads and rebuilds.
                    _dbhelper.SaveSubkindADJsForSoilDescription(ucSD_ID, CreateSubIdStrByOrder(dtSoilAdj), cmbBaseADJChecked.Properties.SeparatorChar);
                    SetCheckADJItems(ucSD_ID);
                    BuildSoilDescription();
                }
            }
        }

        private void cmbADJChecked_Properties_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Saves only when the popup closes with the value accepted; the string contains the
            // dtSoilAdj rows that have an SA_ORDER, in that order.
            if (e.AcceptValue)
            {
                _dbhelper.SaveSubkindADJsForSoilDescription(ucSD_ID, CreateSubIdStrByOrder(dtSoilAdj), cmbBaseADJChecked.Properties.SeparatorChar);
                SetCheckADJItems(ucSD_ID);
                BuildSoilDescription();
            }
        }

        /// <summary>
        /// Инициализация объекта управления
        /// </summary>
        /// <param name="SD_ID">Код описания грунта</param>
        private void InitControlsForSoilDescription(string SD_ID)
        {
            // Later calls that use _sd_id depend on this assignment.
            _sd_id = SD_ID;

            SOIL_DESCRIPTIONRow row;

            var dtSoilDescribe = _dbhelper.DS.SOIL_DESCRIPTION;
            // When no row exists for the ID, the controls keep their previous contents.
            if ((row = dtSoilDescribe.FindBySD_ID(Convert.ToInt32(_sd_id))) == null)
                return;

            DataTable dt;
            ImageComboBoxItem noEditComboItem;
            string filter;
            cmbFillKind.Properties.DataSource = _dbhelper.GetSoilClassKinds();
            // A missing filler kind becomes 0, so fillSK_ID becomes "0".
            cmbFillKind.EditValue = row.IsNull("SK_ID_FILLER") ? 0 : row["SK_ID_FILLER"];
            fillSK_ID = cmbFillKind.EditValue.ToString();
            // The popup grid starts with subkinds of the base kind, or "0" when there is none.
            gridFillSubkind.DataSource = _dbhelper.GetBaseSoilGroupSubkind(row.IsNull(dtSoilDescribe.SK_ID_BASEColumn.ColumnName) ? "0" : row["SK_ID_BASE"].ToString(), _sd_id);
            cmbBaseSubkind.EditValue = _dbhelper.GetBaseSelectedSubkindsCaption(_sd_id);
            cmbFillSubkind.EditValue = _dbhelper.GetFillerSoilGroupSubkindCaption(_sd_id);

            cmbSoilColor.Properties.Items.Clear();
            cmbFillerSoilColor.Properties.Items.Clear();
            cmbSoilColor.EditValue = null;
            var clTypes = Convert.ToByte(CL_Types.SOIL_DESC_COLOR);
            dt = DRARARO_ClassifiersCore.Utils.GetTermins(clTypes.ToString());
            // The "<не определен>" item carries DBNull; one instance is added to both lists, at
            // the top of the base list and at the bottom of the filler list.
            noEditComboItem = new ImageComboBoxItem() { Description = "<не определен>" };
            noEditComboItem.Value = DBNull.Value;
            cmbSoilColor.Properties.Items.Add(noEditComboItem);
            foreach (DataRow dr in dt.Rows)
            {
                cmbSoilColor.Properties.Items.Add(new ImageComboBoxItem(dr["name"].ToString(), dr["CLT_ID"]));
                cmbFillerSoilColor.Properties.Items.Add(new ImageComboBoxItem(dr["name"].ToString(), dr["CLT_ID"]));
            }
            if (!row.IsNull(dtSoilDescribe.CLT_ID_COLORColumn.ColumnName))
                cmbSoilColor.EditValue = row["CLT_ID_COLOR"];
            cmbFillerSoilColor.EditValue = null;
            cmbFillerSoilColor.Properties.Items.Add(noEditComboItem);
            if (!row.IsNull(dtSoilDescribe.CLT_ID_COLOR_FILLERColumn.ColumnName))
                cmbFillerSoilColor.EditValue = row["CLT_ID_COLOR_FILLER"];
            // Filler counts as defined when it has a kind, any adjectives or a colour;
            // CheckedChanged only enables pageFiller here, because IsLoading is set.
            chkDefineFiller.Checked = (!row.IsNull("SK_ID_FILLER") || row.GetSOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRows().Length != 0 || !row.IsNull("CLT_ID_COLOR_FILLER"));
            baseSK_ID = row.IsNull("SK_ID_BASE") ? "0" : row["SK_ID_BASE"].ToString();
            // With a filler, only kinds allowed as a base are listed, plus the current base so it
            // still displays; base 7 gives "SK_BASE_ENABLE=1 or SK_ID=7", while "1=1" keeps every
            // kind.
            filter = chkDefineFiller.Checked ? "SK_BASE_ENABLE=1 or SK_ID=" + baseSK_ID : "1=1";
            // CopyToDataTable throws InvalidOperationException when the filter matches no row.
            DataTable dtReferenced = _dbhelper.GetSoilClassKinds().Select(filter).CopyToDataTable();
            cmbBaseKind.Properties.DataSource = dtReferenced;
            cmbBaseKind.EditValue = baseSK_ID;
            // Removes any auto-filter row criteria left from an earlier record.
            cmbBaseKind.Properties.View.ClearColumnsFilter();
            cmbBaseKind.Refresh();

            //переключить на первую страничку - нужно для того чтобы селекторы на 2 странице заполнились нормально. Причину не нашел почему они так делают :(
            tabSoilSelect.SelectedTabPageIndex = 0;

            // Cleared so the previous record's text cannot be kept; the build that follows returns
            // at once during LoadData, and the stored SD_TEXT then fills the box.
            memoActualText.Text = String.Empty;
            BuildSoilDescription();
            if (!row.IsNull("SD_TEXT"))
                memoActualText.Text = row["SD_TEXT"].ToString();

            // Button index 1 is the Plus button; it follows the permission flag, and the block
            // passed with AppType.DESKTOP disables it again.
            var canAddValues = _dbhelper.GetCanAddClassifValues();
            cmbFillerADJChecked.Properties.Buttons[1].Enabled = canAddValues;
            cmbBaseADJChecked.Properties.Buttons[1].Enabled = canAddValues;
            ExecManager.ExecuteCode(() =>
            {
                cmbBaseADJChecked.Properties.Buttons[1].Enabled = false;
                cmbFillerADJChecked.Properties.Buttons[1].Enabled = false;
            }, AppType.DESKTOP);
        }

        /// <summary>
        /// Установка элементов со стребостью в проверяемом виде из запроса
        /// </summary>
        /// <param name="SD_ID">Код описания грунта</param>
        private void SetCheckADJItems(string SD_ID)
        {
            // Without the flag, the base adjective list is the one refreshed.
            SetCheckADJItems(SD_ID, true);
        }

        /// <summary>
        /// Установка элементов со стребостью в проверяемом виде из запроса
        /// </summary>
        /// <param name="SD_ID">Код описания грунта</param>
        private void SetCheckADJItems(string SD_ID, bool IsBase)
        {
            CheckedComboBoxEdit cmbItem = IsBase ? cmbBaseADJChecked : cmbFillerADJChecked;

            DataTable dt;
            // Batches the clear and add operations into a single repaint.
            cmbItem.Properties.BeginUpdate();
            cmbItem.Properties.Items.Clear();
            if (IsBase)
            {
                // Kept in a field because reordering, closing the popup and GetMaxOrder all read
                // it.
                dtSoilAdj = _dbhelper.GetSoilADJ(SD_ID);
                dt = dtSoilAdj;
            }
            else
            {
                dtSoilAdjFiller = _dbhelper.GetSoilADJFiller(SD_ID);
                dt = dtSoilAdjFiller;
            }
            foreach (DataRow dr in dt.Rows)
            {
                // A row in HISTORY status is hidden unless it is already checked, so retired
                // adjectives stay visible only on records that use them.
                if (!(dr["STATUS"].ToString() == Convert.ToInt32(ProcessingStatus.HISTORY).GetProcessingStatus()
                    && dr["SSA_CHECK"].ToString() != "1"))
                {
                    cmbItem.Properties.Items.Add(dr["SSA_ID"], dr["SSA_NAME"].ToString(), dr["SSA_CHECK"].ToString() == "1" ? CheckState.Checked : CheckState.Unchecked, true);
                }
            }

            // The tooltip shows the full text, which the narrow editor may cut off.
            cmbItem.ToolTip = cmbItem.Text;

            cmbItem.Properties.EndUpdate();
        }
        /// <summary>
        /// Создание описание грунта
        /// </summary>
        private void BuildSoilDescription()
        {
            if (IsLoading || _dbhelper == null)
                return;

            // A null kind or colour becomes 0, and the DBNull of the "<не определен>" item also
            // becomes 0; kind values are passed through ToString before parsing because they may
            // arrive as strings or ints.
            string bufdescr = Utils.GetSoilDescriptionText(cmbBaseKind.EditValue == null ? 0 : int.Parse(cmbBaseKind.EditValue.ToString()),
                                            cmbFillKind.EditValue == null ? 0 : int.Parse(cmbFillKind.EditValue.ToString()),
                                            cmbSoilColor.EditValue == null ? 0 : cmbSoilColor.EditValue == DBNull.Value ? 0 : int.Parse(cmbSoilColor.EditValue.ToString()),
                                            _dbhelper.GetBaseSelectedSubkindsCaption(_sd_id, false),
                                            _dbhelper.GetFillerSoilGroupSubkindCaption(_sd_id, false),
                                            _dbhelper.GetSoilAdjIDs(_sd_id),
                                            ucBS_WATER_LEVEL,
                                            _dbhelper.GetSoilAdjIDs(_sd_id, false),
                                            cmbFillerSoilColor.EditValue == null ? 0 : cmbFillerSoilColor.EditValue == DBNull.Value ? 0 : int.Parse(cmbFillerSoilColor.EditValue.ToString()));
            // User edits are preserved; with auto text "A", an actual text of "A" is replaced by
            // the new text, but "A, wet" is kept.
            if (memoActualText.Text.Trim().Length == 0 || memoActualText.Text == memoAutoText.Text)
            {
                memoActualText.Text = bufdescr;
                memoActualText.ToolTip = bufdescr;
            }
            else
                memoActualText.ToolTip = memoActualText.Text;
            // Updated only after the comparison above, so that check uses the previous automatic
            // text.
            memoAutoText.Text = bufdescr;
            memoAutoText.ToolTip = bufdescr;
        }
        /// <summary>
        /// Признак того, что нужно показывать вопрос и проверять данные в cmbBaseKind. На этапе инициализации - не нужно.
        /// </summary>
        bool needFillerQuestion;
        private MainDBHelper _dbhelper;
        /// <summary>
        /// Base adjective rows for the current record, replaced on every base refresh.
        /// </summary>
        private DataTable dtSoilAdj;
        private DataTable dtSoilAdjFiller;
        /// <summary>
        /// Raw text of the base adjective editor with its '!' separators, captured before display
        /// and used as input to the reorder dialog.
        /// </summary>
        private string cmbBaseADJText;
        private string cmbFillerADJText;
        /// <summary>
        /// A single check editor serves both subkind grids, and tab index 0 routes the save to the
        /// base.
        /// </summary>
        private void repSelectSubkindCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Replacing the data source resets the grid's focus, so the focused row is remembered
            // and restored afterwards.
            int focusedRowHandle = viewFillSubkind.FocusedRowHandle;
            if (tabSoilSelect.SelectedTabPageIndex == 0)
            {
                _dbhelper.SaveBaseSubkindsForSoilDescription(ucSD_ID,
                    viewFillSubkind.GetFocusedRowCellValue("SG_ID").ToString(),
                    viewFillSubkind.GetFocusedRowCellValue("SS_ID").ToString(),
                    ((CheckEdit)sender).EditValue.ToString() == "1");
                gridFillSubkind.DataSource = _dbhelper.GetBaseSoilGroupSubkind(baseSK_ID, ucSD_ID);
                cmbBaseSubkind.EditValue = _dbhelper.GetBaseSelectedSubkindsCaption(ucSD_ID);
            }
            else
            {
                _dbhelper.SaveFillerSubkindsForSoilDescription(ucSD_ID,
                    viewFillSubkind.GetFocusedRowCellValue("SG_ID").ToString(),
                    viewFillSubkind.GetFocusedRowCellValue("SS_ID").ToString(),
                    ((CheckEdit)sender).EditValue.ToString() == "1");
                gridFillSubkind.DataSource = _dbhelper.GetFillerSoilGroupSubkind(fillSK_ID, ucSD_ID);
                cmbFillSubkind.EditValue = _dbhelper.GetFillerSoilGroupSubkindCaption(ucSD_ID);
            }
            viewFillSubkind.FocusedRowHandle = focusedRowHandle;
            BuildSoilDescription();
        }

        private void cmbBaseKind_EditValueChanged(object sender, EventArgs e)
        {
            // Skips changes when the lookup view has no focused data row.
            if (viewBaseKind.FocusedRowHandle < 0 || viewBaseKind.GetFocusedRow() == null)
                return;

            baseSK_ID = cmbBaseKind.EditValue == null ? null : cmbBaseKind.EditValue.ToString();
            // Subkinds belong to the old kind, so the caption is cleared and the grid is reloaded
            // for the new kind.
            cmbBaseSubkind.EditValue = null;
            if (!IsLoading)
                _dbhelper.SaveBaseSoilKindForSoilDescription(ucSD_ID, baseSK_ID);
            gridFillSubkind.DataSource = _dbhelper.GetBaseSoilGroupSubkind(baseSK_ID, ucSD_ID);
            BuildSoilDescription();
        }

        private void cmbFillKind_EditValueChanged(object sender, EventArgs e)
        {
            if (viewFillKind.FocusedRowHandle < 0 || viewFillKind.GetFocusedRow() == null)
                return;

            // A null filler kind is ignored, leaving fillSK_ID unchanged.
            if (cmbFillKind.EditValue == null)
                return;

            fillSK_ID = cmbFillKind.EditValue.ToString();

            cmbFillSubkind.EditValue = null;
            if (!IsLoading)
                _dbhelper.SaveFillerSoilKindForSoilDescription(ucSD_ID, fillSK_ID);

            gridFillSubkind.DataSource = _dbhelper.GetFillerSoilGroupSubkind(fillSK_ID, ucSD_ID);
            BuildSoilDescription();
        }

        /// <summary>
        /// Runs before the checkbox changes and can veto switching the filler on.
        /// </summary>
        private void chkDefineFiller_EditValueChanging(object sender, ChangingEventArgs e)
        {
            //проверяем, не у видимого ли пользователем элемента это событие. Предполагается, что у невидимого и нельзя передавать нулл в эдиткалуе датасурс - будет исключение
            if (!Visible)
                return;

            // No question is asked when there is no base kind, or when the kind is "0".
            if (cmbBaseKind.EditValue == null || cmbBaseKind.EditValue.ToString() == "0")
                return;

            // Only switching the filler on can require confirmation.
            if (!Convert.ToBoolean(e.NewValue))
                return;

            string filter = "SK_BASE_ENABLE=1";
            DataTable dtReferenced = _dbhelper.GetSoilClassKinds().Select(filter).CopyToDataTable();
            // A base kind that is allowed as a base needs no confirmation.
            if (dtReferenced.Select("SK_ID=" + cmbBaseKind.EditValue).Length != 0)
                return;

            // Declining cancels the change; when needFillerQuestion is false, the change goes
            // ahead without asking.
            if (needFillerQuestion && DialogResult.Yes != ShowMessage.ShowYesNo("Текущий грунт не может являтся основой.\nЗначения текущего вида грунта и разновидностей будут удалены. \nПродолжить?", "Выбор грунта"))
                e.Cancel = true;
        }

        private void chkDefineFiller_CheckedChanged(object sender, EventArgs e)
        {
            // Runs even while loading, so the filler page follows the stored data.
            pageFiller.PageEnabled = chkDefineFiller.Checked;
            if (IsLoading)
                return;
            // If the user refuses to remove the filler, the box is checked again, which re-enters
            // this handler through its checked branch before the outer call returns to pageBase.
            if (needFillerQuestion && !chkDefineFiller.Checked && DialogResult.No == ShowMessage.ShowYesNo("Будут удалены данные заполнителя.\nПродолжить?", "Внимание"))
            {
                tabSoilSelect.BeginUpdate();
                chkDefineFiller.Checked = true;
                tabSoilSelect.SelectedTabPage = pageBase;
                tabSoilSelect.EndUpdate();
                return;
            }
            bool needSwitch = true;
            if (!chkDefineFiller.Checked)
            {

                // An empty kind clears the stored filler kind; the full kind list is restored and
                // every filler editor is emptied.
                _dbhelper.SaveFillerSoilKindForSoilDescription(_sd_id, "");
                cmbBaseKind.Properties.DataSource = _dbhelper.GetSoilClassKinds();
                cmbFillKind.EditValue = null;
                cmbFillSubkind.EditValue = null;
                foreach (CheckedListBoxItem item in cmbFillerADJChecked.Properties.Items)
                {
                    item.CheckState = CheckState.Unchecked;
                }
                cmbFillerADJChecked.EditValue = null;
                cmbFillerSoilColor.EditValue = null;
            }
            else
            {
                // Checked is always true in this branch, so the filter is "SK_BASE_ENABLE=1".
                string filter = chkDefineFiller.Checked ? "SK_BASE_ENABLE=1" : "1=1";
                DataTable dtReferenced = _dbhelper.GetSoilClassKinds().Select(filter).CopyToDataTable();

                // A base kind not allowed as a base is cleared along with its subkind rows, and
                // the base page stays active so a new base can be picked.
                if (cmbBaseKind.EditValue == null || dtReferenced.Select("SK_ID=" + cmbBaseKind.EditValue).Length == 0)
                {
                    cmbBaseKind.EditValue = null;
                    cmbBaseSubkind.EditValue = null;
                    SOIL_DESCRIPTIONRow r = _dbhelper.AppendSoilDescription(Convert.ToInt32(_sd_id));
                    r["SK_ID_BASE"] = DBNull.Value;
                    _dbhelper.DeleteRows(r.GetSOIL_DESCR_SUBKIND_BASERows());
                    needSwitch = false;
                }
                cmbBaseKind.Properties.DataSource = dtReferenced;
            }
            // Otherwise the filler page opens with its kind editor focused.
            if (pageFiller.PageEnabled && needSwitch)
            {
                tabSoilSelect.SelectedTabPage = pageFiller;
                cmbFillKind.Focus();
            }
            BuildSoilDescription();
        }

        private void btnCopyText_Click(object sender, EventArgs e)
        {
            memoActualText.Text = memoAutoText.Text;
            memoActualText.ToolTip = memoActualText.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Invokes the delegate directly, so a subscriber must be attached before the button is
            // clicked.
            ucClickOK(sender, e);
        }

        private void cmbSoilColor_EditValueChanged(object sender, EventArgs e)
        {
            SOIL_DESCRIPTIONRow row;
            var dtSoilDescribe = _dbhelper.DS.SOIL_DESCRIPTION;
            // Writes straight into the dataset row; nothing is written while loading or when the
            // row is missing.
            if ((row = dtSoilDescribe.FindBySD_ID(Convert.ToInt32(ucSD_ID))) == null || IsLoading)
                return;
            // A null selection is stored as DBNull.
            row["CLT_ID_COLOR"] = cmbSoilColor.EditValue ?? DBNull.Value;

            BuildSoilDescription();
        }

        private void cmbBaseSubkind_EditValueChanged(object sender, EventArgs e)
        {
            BuildSoilDescription();
        }

        private void tabSoilSelect_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The page Tag values "0" and "1" come from the designer; the shared popup is attached
            // to the active page's editor and reloaded for that page's kind.
            if (e.Page.Tag.ToString() == "0")
            {
                cmbBaseKind.Focus();
                cmbBaseSubkind.Properties.PopupControl = popupSelectSubkinds;
                gridFillSubkind.DataSource = _dbhelper.GetBaseSoilGroupSubkind(cmbBaseKind.EditValue == null ? null : cmbBaseKind.EditValue.ToString(), _sd_id);
            }
            else
            {
                cmbFillKind.Focus();
                cmbFillSubkind.Properties.PopupControl = popupSelectSubkinds;
                gridFillSubkind.DataSource = _dbhelper.GetFillerSoilGroupSubkind(cmbFillKind.EditValue == null ? null : cmbFillKind.EditValue.ToString(), _sd_id);
            }
        }

        private void cmbFillADJChecked_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the base adjective popup.
            if (Keys.Space == e.KeyCode)
                cmbBaseADJChecked.ShowPopup();
        }

        private void cmbBaseKind_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The view groups by two columns, and expanding every group shows all kinds at once.
            cmbBaseKind.Properties.View.ExpandAllGroups();
        }

        private void cmbBaseSubkind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into the closed editor opens the popup and searches SS_NAME for the typed
            // character.
            if (cmbBaseSubkind.IsPopupOpen)
                return;
            //открываем
            cmbBaseSubkind.ShowPopup();
            //ищем
            viewFillSubkind.OptionsFind.FindFilterColumns = "SS_NAME";
            viewFillSubkind.ShowFindPanel();
            // FindClick is set only while the filter is applied, then the default mode is
            // restored.
            viewFillSubkind.OptionsFind.FindMode = FindMode.FindClick;
            viewFillSubkind.ApplyFindFilter(e.KeyChar.ToString());
            viewFillSubkind.OptionsFind.FindMode = FindMode.Default;
        }

        private void btnPopupOK_Click(object sender, EventArgs e)
        {
            // Whichever editor owns the open popup gets a fresh caption before the popup closes.
            if (cmbBaseSubkind.IsPopupOpen)
            {
                cmbBaseSubkind.EditValue = _dbhelper.GetBaseSelectedSubkindsCaption(ucSD_ID);
                cmbBaseSubkind.ClosePopup();
            }
            if (cmbFillSubkind.IsPopupOpen)
            {
                cmbFillSubkind.EditValue = _dbhelper.GetFillerSoilGroupSubkindCaption(ucSD_ID);
                cmbFillSubkind.ClosePopup();
            }
        }

        private void viewFillSubkind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the grid acts like the Close button.
                btnPopupOK_Click(sender, e);
            }
        }

        private void cmbFillSubkind_EditValueChanged(object sender, EventArgs e)
        {
            BuildSoilDescription();
        }

        /// <summary>
        /// Same as cmbBaseSubkind_KeyPress, but for the filler editor.
        /// </summary>
        private void cmbFillSubkind_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbFillSubkind.IsPopupOpen)
                return;
            //открываем
            cmbFillSubkind.ShowPopup();
            //ищем
            viewFillSubkind.OptionsFind.FindFilterColumns = "SS_NAME";
            viewFillSubkind.ShowFindPanel();
            viewFillSubkind.OptionsFind.FindMode = FindMode.FindClick;
            viewFillSubkind.ApplyFindFilter(e.KeyChar.ToString());
            viewFillSubkind.OptionsFind.FindMode = FindMode.Default;
        }

        private void cmbFillKind_QueryPopUp(object sender, CancelEventArgs e)
        {
            cmbFillKind.Properties.View.ExpandAllGroups();
        }

        private void cmbSoilColor_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Space == e.KeyCode)
                cmbSoilColor.ShowPopup();
        }

        private void cmbFillerSoilColor_EditValueChanged(object sender, EventArgs e)
        {
            SOIL_DESCRIPTIONRow row;
            var dtSoilDescribe = _dbhelper.DS.SOIL_DESCRIPTION;
            // Same as cmbSoilColor_EditValueChanged, but writes the filler colour column.
            if ((row = dtSoilDescribe.FindBySD_ID(Convert.ToInt32(ucSD_ID))) == null || IsLoading)
                return;
            row["CLT_ID_COLOR_FILLER"] = cmbFillerSoilColor.EditValue ?? DBNull.Value;

            BuildSoilDescription();
        }

        private void cmbFillerSoilColor_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Space == e.KeyCode)
                cmbFillerSoilColor.ShowPopup();
        }

        /// <summary>
        /// Filler counterpart of cmbADJChecked_ButtonClick; false selects the filler adjective set.
        /// </summary>
        private void cmbFillerADJChecked_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                var frm = new OrderResultPropsNote(_dbhelper) { Text = "Добавить уточнение" };
                frm.cmbNotes.Properties.MaxLength = 200;
                frm.cmbNotes.Properties.DataSource = _dbhelper.GetAll_CL_SOIL_SUBKIND_ADJ();
                frm.ShowDialog(this);

                if (!frm.OK)
                    return;

                if (frm.StringResult.Length == 0)
                    return;

                // The new filler adjective is ordered after the highest order in dtSoilAdjFiller.
                ExecManager.ExecuteCode(() => _dbhelper.FormularSaveNewSubkindADJ(_sd_id, frm.StringResult, false, GetMaxOrder(dtSoilAdjFiller)), AppType.DESKTOP);
                ExecManager.ExecuteCode(() => _dbhelper.SaveNewSubkindADJ(_sd_id, frm.StringResult, false, GetMaxOrder(dtSoilAdjFiller)), AppType.WEBPROSPECT);

                SetCheckADJItems(ucSD_ID, false);
                BuildSoilDescription();
            }
            else if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                var SubAdjFrm = new SubkindAdjOrderSelection(cmbFillerADJText, cmbFillerADJChecked.Properties.SeparatorChar);
                if (SubAdjFrm.ShowDialog(this) == DialogResult.OK)
                {
                    string[] subAdjArr = SubAdjFrm.SubAdjStr.Split(cmbFillerADJChecked.Properties.SeparatorChar);
                    for (int i = 0; i < subAdjArr.Length; i++)
                    {
                        DataRow[] rows = dtSoilAdjFiller.Select("SSA_NAME = '" + subAdjArr[i].Trim() + "'");
                        if (rows.Length == 1)
                        {
                            rows[0]["SA_ORDER"] = i;
                        }
                    }
                    // Saves the filler IDs in their new order, then reloads and rebuilds.
                    _dbhelper.SaveFillerADJs(ucSD_ID, CreateSubIdStrByOrder(dtSoilAdjFiller), cmbFillerADJChecked.Properties.SeparatorChar);
                    SetCheckADJItems(ucSD_ID, false);
                    BuildSoilDescription();
                }
            }
        }

        private void cmbFillerADJChecked_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Space == e.KeyCode)
                cmbFillerADJChecked.ShowPopup();
        }

        private void cmbFillerADJChecked_Properties_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Saves the filler adjective order only when the popup closes with the value accepted.
            if (e.AcceptValue)
            {
                _dbhelper.SaveFillerADJs(ucSD_ID, CreateSubIdStrByOrder(dtSoilAdjFiller), cmbFillerADJChecked.Properties.SeparatorChar);
                SetCheckADJItems(ucSD_ID, false);
                BuildSoilDescription();
            }
        }

        private void btnSuperButton_Click(object sender, EventArgs e)
        {
            // After confirmation, the base kind and subkinds are replaced from the laboratory
            // result.
            if (DialogResult.Yes != ShowMessage.ShowYesNo("Заменить вид и разновидности грунта?", "Описание грунта"))
                return;
            // With false, the kind and subkind values are applied and saved, not only displayed.
            GetSdTextByLabs(false);
            BuildSoilDescription();
        }

        private void cmbBaseADJChecked_Properties_Popup(object sender, EventArgs e)
        {
            System.Windows.Forms.Control popUp = ((DevExpress.Utils.Win.IPopupControl)sender).PopupWindow;
            // Passes the popup window with true for the base list; the filler handler passes
            // false.
            SetEventsForItems(popUp, true);
        }

        private void cmbFillerADJChecked_Properties_Popup(object sender, EventArgs e)
        {
            System.Windows.Forms.Control popUp = ((DevExpress.Utils.Win.IPopupControl)sender).PopupWindow;
            SetEventsForItems(popUp, false);
        }

        private string CreateSubIdStrByOrder(DataTable dt)
        {
            string ret = string.Empty;
            // Setting DefaultView.Sort leaves the caller's table view sorted after this method
            // returns.
            dt.DefaultView.Sort = "SA_ORDER";
            dt = dt.DefaultView.ToTable();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // Rows without SA_ORDER are skipped; orders 0 and 1 on IDs 5 and 9 give "5! 9".
                if (dr["SA_ORDER"] != DBNull.Value)
                {
                    int order = Convert.ToInt32(dr["SA_ORDER"]);
                    ret += dr["SSA_ID"].ToString() + cmbBaseADJChecked.Properties.SeparatorChar.ToString() + " ";
                }
            }
            if (ret.Length > 0)
            {
                // Drops the trailing "! "; an empty result stays "".
                ret = ret.Substring(0, ret.Length - 2);
            }
            return ret;
        }

        /// <summary>
        /// Returns one more than the highest non-null SA_ORDER; orders 0 and 3 give 4, and an empty
        /// table gives 1.
        /// </summary>
        private int GetMaxOrder(DataTable dt)
        {
            int maximum = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["SA_ORDER"] != DBNull.Value && Convert.ToInt32(dr["SA_ORDER"]) > maximum)
                {
                    maximum = Convert.ToInt32(dr["SA_ORDER"]);
                }
            }
            return maximum + 1;
        }

        private void cmbBaseADJChecked_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Keeps the raw text for the reorder dialog, then shows commas in place of separators,
            // so "a! b" displays as "a, b".
            cmbBaseADJText = e.DisplayText;
            e.DisplayText = e.DisplayText.Replace(cmbBaseADJChecked.Properties.SeparatorChar, ',');
        }

        private void cmbFillerADJChecked_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            cmbFillerADJText = e.DisplayText;
            // Uses the base editor's separator; both editors are set to '!' in the designer.
            e.DisplayText = e.DisplayText.Replace(cmbBaseADJChecked.Properties.SeparatorChar, ',');
        }
    }
}
