/*
 * Moves data in both directions between the point editor's controls and the typed rows it edits: a
 * mark row (drMark), a station row (drStation), an optional address row (drAddress), and a
 * relations grid backed by a plain DataTable. LoadRecord fills the controls from the rows.
 * UpdateRecord writes the controls back inside an edit session that BeginEditRows opens and
 * EndEditRows closes. It also reconciles the grid with the GBASE_MARK_RELATE table and stamps
 * status, GUID or modifier data depending on the mode. When the form closes, CancelEditRows rolls
 * back any open session. In Add mode, while notUpdated is still true, it also deletes the new
 * rows; UpdateRecord clears that flag as its last step. The helpers at the end walk the mark
 * hierarchy through geoPointsDBHelper and return comma-separated ID lists.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns.Helpers;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DRARARO_Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using ExcelExporter;

namespace GarveVel.GeoItem {
    /// <summary>
    /// Форма редактирования\просмотра\добавления пункта
    /// </summary>
    public partial class frmGeoItemEditortp : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Returns at once in View mode, so a read-only form never touches the rows. Otherwise
        /// every value is written after BeginEditRows, so the mark and station changes stay
        /// proposed until EndEditRows near the end.
        /// </summary>
        private void UpdateRecord() {

            if (mode == Mode.View) return;

            BeginEditRows();

            drMark.GNM_NUM = this.txtGNM_NUM.Text;
            drMark.GNM_NAME = txtGNM_NAME.Text;

            // Unlike the other lookups, the network is never set to null here, because
            // Convert.ToInt32 turns a null EditValue into 0.
            drMark.GB_NETWORK_ID = Convert.ToInt32(NetWorkCombo.EditValue);

            // A combo or lookup counts as empty when its EditValue is null or prints as an empty
            // string, and the column is then set to DB null. For example, a cleared type combo
            // holding "" leads to SetGNS_TYPENull, while a value of 3 is stored as 3.
            if ((cmbGNS_TYPE.EditValue != null) && (!string.IsNullOrEmpty(cmbGNS_TYPE.EditValue.ToString())))
                drStation.GNS_TYPE = Convert.ToInt32(cmbGNS_TYPE.EditValue);
            else
                drStation.SetGNS_TYPENull();

            if ((cmbGNS_CENTER.EditValue != null) && (!string.IsNullOrEmpty(cmbGNS_CENTER.EditValue.ToString())))
                drStation.GNS_CENTER = Convert.ToInt32(cmbGNS_CENTER.EditValue);
            else
                drStation.SetGNS_CENTERNull();

            // A date editor reporting DateTime.MinValue is treated as "no date" and stored as
            // null; every date field below follows this rule.
            if (deDATE_LAYING.DateTime != DateTime.MinValue)
                drStation.DATE_LAYING = deDATE_LAYING.DateTime;
            else
                drStation.SetDATE_LAYINGNull();

            if ((this.lookupCLT_ORG_LAYING_ID.EditValue != null) && (!string.IsNullOrEmpty(lookupCLT_ORG_LAYING_ID.EditValue.ToString())))
                drStation.CLT_ORG_LAYING_ID = Convert.ToInt32(lookupCLT_ORG_LAYING_ID.EditValue);
            else
                drStation.SetCLT_ORG_LAYING_IDNull();
            #region ORG_CALC
            if ((this.lookupCLT_ORG_CALC_ID.EditValue != null) && (!string.IsNullOrEmpty(lookupCLT_ORG_CALC_ID.EditValue.ToString())))
                drMark.CLT_ORG_CALC_ID = Convert.ToInt32(lookupCLT_ORG_CALC_ID.EditValue);
            else
                drMark.SetCLT_ORG_CALC_IDNull();
            #endregion

            if ((cmbGNM_CLASS.EditValue != null) && !String.IsNullOrEmpty(cmbGNM_CLASS.EditValue.ToString()))
                drMark.GNM_CLASS = Convert.ToInt32(cmbGNM_CLASS.EditValue);
            else
                drMark.SetGNM_CLASSNull();

            if ((cmbGNM_RANK.EditValue != null) && !String.IsNullOrEmpty(cmbGNM_RANK.EditValue.ToString()))
                drMark.GNM_RANK = Convert.ToInt32(cmbGNM_RANK.EditValue);
            else
                drMark.SetGNM_RANKNull();

            // Empty text is stored as null rather than as an empty string, so a cleared map number
            // and one never entered read back the same way.
            if (!string.IsNullOrEmpty(this.txtMapNmb.Text))
                drMark.GNM_MAP_NMB = this.txtMapNmb.Text;
            else
                drMark.SetGNM_MAP_NMBNull();

            // A zero spin value is stored as null, so a height of exactly 0 cannot be saved: 0
            // becomes null, while 125.4 is stored as is.
            if (spinH_CALC.Value != 0)
                drStation.H_CALC = spinH_CALC.Value;
            else
                drStation.SetH_CALCNull();

            if (!string.IsNullOrEmpty(this.meNote.Text))
                drMark.GNM_NOTE = this.meNote.Text;
            else
                drMark.SetGNM_NOTENull();

            if (deXY_CALC_DATE.DateTime != DateTime.MinValue)
                drMark.XY_CALC_DATE = deXY_CALC_DATE.DateTime;
            else
                drMark.SetXY_CALC_DATENull();

            if (deDATE_H_CALC.DateTime != DateTime.MinValue)
                drMark.DATE_H_CALC = deDATE_H_CALC.DateTime;
            else
                drMark.SetDATE_H_CALCNull();


            #region H_CALC
            if ((this.lookupCLT_ORG_H_CALC_ID.EditValue != null) && (!string.IsNullOrEmpty(lookupCLT_ORG_H_CALC_ID.EditValue.ToString())))
                drMark.CLT_ORG_H_CALC_ID = Convert.ToInt32(lookupCLT_ORG_H_CALC_ID.EditValue);
            else
                drMark.SetCLT_ORG_H_CALC_IDNull();
            #endregion

            #region STATE
            if ((cmbGeoState.EditValue != null) && !String.IsNullOrEmpty(cmbGeoState.EditValue.ToString()))
                drMark.STATE = Convert.ToInt32(cmbGeoState.EditValue);
            else
                drMark.SetSTATENull();

            if (!string.IsNullOrEmpty(this.txtStateNote.Text))
                drMark.STATE_NOTE = this.txtStateNote.Text;
            else
                drMark.SetSTATE_NOTENull();
            #endregion

            #region DESTR
            // The check boxes are three-state: Checked stores true, Unchecked stores false, and
            // the indeterminate state stores null. The two tags below follow the same mapping.
            if (ceDestr.CheckState == CheckState.Checked)
                drStation.TAG_DESTR = true;
            else if (ceDestr.CheckState == CheckState.Unchecked)
                drStation.TAG_DESTR = false;
            else
                drStation.SetTAG_DESTRNull();

            if (ceTagSave.CheckState == CheckState.Checked)
                drStation.TAG_SAVE = true;
            else if (ceTagSave.CheckState == CheckState.Unchecked)
                drStation.TAG_SAVE = false;
            else
                drStation.SetTAG_SAVENull();

            if (ceTagObserve.CheckState == CheckState.Checked)
                drStation.TAG_OBSERVE = true;
            else if (ceTagObserve.CheckState == CheckState.Unchecked)
                drStation.TAG_OBSERVE = false;
            else
                drStation.SetTAG_OBSERVENull();

            if (!string.IsNullOrEmpty(this.txtACT_DESTR.Text))
                drStation.ACT_DESTR = this.txtACT_DESTR.Text;
            else
                drStation.SetACT_DESTRNull();

            if (deDATE_DESTR.DateTime != DateTime.MinValue)
                drStation.DATE_DESTR = deDATE_DESTR.DateTime;
            else
                drStation.SetDATE_DESTRNull();

            if (deDateSave.DateTime != DateTime.MinValue)
                drStation.DATE_SAVE = deDateSave.DateTime;
            else
                drStation.SetDATE_SAVENull();

            if (deDateObserve.DateTime != DateTime.MinValue)
                drStation.DATE_OBSERVE = deDateObserve.DateTime;
            else
                drStation.SetDATE_OBSERVENull();

            if ((lookupOrgDestr.EditValue != null) && (!string.IsNullOrEmpty(lookupOrgDestr.EditValue.ToString())))
                drStation.CLT_ORG_DESTR = Convert.ToInt32(lookupOrgDestr.EditValue);
            else
                drStation.SetCLT_ORG_DESTRNull();

            if ((lookupOrgObserve.EditValue != null) && (!string.IsNullOrEmpty(lookupOrgObserve.EditValue.ToString())))
                drStation.CLT_ORG_OBSERVE = Convert.ToInt32(lookupOrgObserve.EditValue);
            else
                drStation.SetCLT_ORG_OBSERVENull();

            if ((lookupOrgSave.EditValue != null) && (!string.IsNullOrEmpty(lookupOrgSave.EditValue.ToString())))
                drStation.CLT_ORG_SAVE = Convert.ToInt32(lookupOrgSave.EditValue);
            else
                drStation.SetCLT_ORG_SAVENull();
            #endregion

            #region CADASTRE
            if (!string.IsNullOrEmpty(this.txtCadNum.Text))
                drStation.CAD_NUM = this.txtCadNum.Text;
            else
                drStation.SetCAD_NUMNull();

            if (deCadDate.DateTime != DateTime.MinValue)
                drStation.CAD_DATE = deCadDate.DateTime;
            else
                drStation.SetCAD_DATENull();

            // As with the height, a cadastral cost of 0 is stored as null.
            if (spinCadCost.Value != 0)
                drStation.CAD_COST = spinCadCost.Value;
            else
                drStation.SetCAD_COSTNull();

            if ((lookupCadOrg.EditValue != null) && (!string.IsNullOrEmpty(lookupCadOrg.EditValue.ToString())))
                drStation.CAD_ORG_ID = Convert.ToInt32(lookupCadOrg.EditValue);
            else
                drStation.SetCAD_ORG_IDNull();
            #endregion

            #region address
            // The address control's ucPRF_ID decides the outcome. With an existing row and a
            // nonzero ID, that row is updated. With no row and a nonzero ID, a new row is created
            // and linked to the station. With a row but an ID of 0, the row is deleted and the
            // station's ADR_ID is nulled. With neither, nothing happens.
            if ((drAddress != null) && (ucAddress1.ucPRF_ID != 0)) {
                drAddress.PRF_ID = ucAddress1.ucPRF_ID;
                ucAddress1.pnlMain.SetDataToDataRow(drAddress);
            } else if ((drAddress == null) && (ucAddress1.ucPRF_ID != 0)) {
                drAddress = _dbhelper.DS.ADDRESS.NewADDRESSRow();
                // The new row is added to the ADDRESS table before drStation.ADDRESSRow points at
                // it, so the link is made to a row that already belongs to the dataset.
                _dbhelper.DS.ADDRESS.AddADDRESSRow(drAddress);
                drStation.ADDRESSRow = drAddress;
                drAddress.ORDER_ID = 0;
                drAddress.PRF_ID = ucAddress1.ucPRF_ID;
                ucAddress1.pnlMain.SetDataToDataRow(drAddress);
            } else if ((drAddress != null) && (ucAddress1.ucPRF_ID == 0)) {
                drAddress.Delete();
                drStation.SetADR_IDNull();
            }
            #endregion

            #region Plans
            if ((lookupPlScale10000.EditValue != null) && (!string.IsNullOrEmpty(lookupPlScale10000.EditValue.ToString())))
                drStation.PL_ID = Convert.ToInt32(lookupPlScale10000.EditValue);
            else
                drStation.SetPL_IDNull();

            if ((lookupPlScale2000.EditValue != null) && (!string.IsNullOrEmpty(lookupPlScale2000.EditValue.ToString())))
                drStation.PL_2000_ID = Convert.ToInt32(lookupPlScale2000.EditValue);
            else
                drStation.SetPL_2000_IDNull();

            if ((lookupPlScale500.EditValue != null) && (!string.IsNullOrEmpty(lookupPlScale500.EditValue.ToString())))
                drStation.PL_500_ID = Convert.ToInt32(lookupPlScale500.EditValue);
            else
                drStation.SetPL_500_IDNull();
            #endregion


            #region Обновляем GBASE_MARK_RELATE
            // The grid's DataTable holds the relations as edited on screen, with ID and
            // RELATE_TYPE columns. Two passes bring GBASE_MARK_RELATE in line with it: the first
            // updates or deletes existing relation rows, the second adds relations that appear
            // only in the grid.
            DataTable dt = (DataTable)grdGbaseMarkRelate.DataSource;

            //Удаляем те ,что удалили
            foreach (GarveVel.TopoPlan.TopoPlanDS.DSPlanOrders.GBASE_MARK_RELATERow rlt in _dbhelper.DS.GBASE_MARK_RELATE) {
                bool found = true;
                foreach (DataRow r in dt.Rows) {
                    if (rlt.GB_MARK_RELATE_ID == Convert.ToInt32(r["ID"])) {
                        found = false;
                        if (r["RELATE_TYPE"] == DBNull.Value) {
                            rlt.SetRELATE_TYPENull();
                            break;
                        }

                        rlt.RELATE_TYPE = r["RELATE_TYPE"].ToString();
                        break;

                    }
                }
                if (found) {
                    rlt.Delete();
                    continue;
                }
            }

            //Добавляем. Чтобы не добавлять те, что уже есть
            foreach (DataRow r in dt.Rows) {
                int id = Convert.ToInt32(r["ID"]);
                bool addit = true;
                foreach (GarveVel.TopoPlan.TopoPlanDS.DSPlanOrders.GBASE_MARK_RELATERow rlt in _dbhelper.DS.GBASE_MARK_RELATE) {
                    // Rows deleted in the first pass are skipped, because reading a column of a
                    // deleted DataRow throws. This means a grid ID only counts as present when a
                    // live relation row has it.
                    if (rlt.RowState == DataRowState.Deleted) continue;
                    if (id == rlt.GB_MARK_RELATE_ID) {
                        addit = false;
                        break;
                    }
                }
                if (addit) {
                    // A new relation is tied to drMark through the FK_GB_MARK_REL_GB_MARK parent
                    // relation and stamped with the current time as DATE_MARK. RELATE_TYPE is
                    // copied from the grid, with DBNull stored as null.
                    GarveVel.TopoPlan.TopoPlanDS.DSPlanOrders.GBASE_MARK_RELATERow rlt = _dbhelper.DS.GBASE_MARK_RELATE.NewGBASE_MARK_RELATERow();
                    rlt.GBASE_MARKRowByFK_GB_MARK_REL_GB_MARK = drMark;
                    rlt.GB_MARK_RELATE_ID = Convert.ToInt32(r["ID"]);
                    rlt.DATE_MARK = DateTime.Now;
                    if (r["RELATE_TYPE"] == DBNull.Value) {
                        rlt.SetRELATE_TYPENull();
                    } else {
                        rlt.RELATE_TYPE = r["RELATE_TYPE"].ToString();
                    }
                    _dbhelper.DS.GBASE_MARK_RELATE.AddGBASE_MARK_RELATERow(rlt);
                }
            }
            #endregion


            #region Состояние и дата создания
            // Only a new point gets its creation values. The mark receives status "F" and a fresh
            // GUID string. The station receives status "A", a copy of the mark's name as GNS_NAME,
            // and IS_ACTUAL set to true.
            if (mode == Mode.Add) {
                drMark.STATUS = "F";
                drMark.GUID = Guid.NewGuid().ToString();
                drStation.STATUS = "A";
                drStation.GNS_NAME = drMark.GNM_NAME;
                drStation.IS_ACTUAL = true;
            }
            #endregion

            #region Состояние и дата редактирования
            // Only Edit mode stamps the modification time and the current user's login on the
            // mark; Add mode leaves these untouched.
            if (mode == Mode.Edit) {
                drMark.DATE_MODIF = DateTime.Now;
                drMark.MODIFIER = CommonUtils.CurrentUserLogin;
            }
            #endregion

            // This sweeps the whole GBASE_MARK_COORDSYS table. Modified coordinate rows are
            // stamped with the current user and time, and added rows are attached to drMark as
            // their parent mark.
            foreach (GarveVel.TopoPlan.TopoPlanDS.DSPlanOrders.GBASE_MARK_COORDSYSRow crd in _dbhelper.DS.GBASE_MARK_COORDSYS) {
                if (crd.RowState == DataRowState.Modified) {
                    crd.MODIFIER = CommonUtils.CurrentUserLogin;
                    crd.DATE_MODIF = DateTime.Now;
                }
                if (crd.RowState == DataRowState.Added) {
                    crd.GBASE_MARKRow = drMark;
                }
            }

            // Commits the proposed mark and station values and clears isEditing, so the
            // CancelEditRows call on closing has nothing to roll back.
            EndEditRows();

            // With notUpdated false, CancelEditRows no longer deletes the rows of a newly added
            // point when the form closes.
            notUpdated = false;
        }

        /// <summary>
        /// In Add mode this only disables the detail editors for destruction, observation and
        /// saving, then returns; every other control keeps its designer default. In other modes
        /// each column that is not null is copied into its control, and null columns leave the
        /// control as it is.
        /// </summary>
        private void LoadRecord() {

            if (mode == Mode.Add) {
                deDATE_DESTR.Enabled = false;
                lookupOrgDestr.Enabled = false;
                txtACT_DESTR.Enabled = false;
                deDateObserve.Enabled = false;
                lookupOrgObserve.Enabled = false;
                deDateSave.Enabled = false;
                lookupOrgSave.Enabled = false;

                return;
            }

            txtGNM_NUM.Text = drMark.GNM_NUM;
            txtGNM_NAME.Text = drMark.GNM_NAME;

            // The FindByID result on the next line is dereferenced directly, so the mark's network
            // row must already be in DS.GBASE_NETWORK at this point. GN_KIND itself is then read
            // through drMark.GBASE_NETWORKRow.
            var dr = _dbhelper.FillandGetNetWorkRowByID(drMark.GB_NETWORK_ID);

            if (!_dbhelper.DS.GBASE_NETWORK.FindByID(drMark.GB_NETWORK_ID).IsGN_KINDNull()) {
                cmbGN_KIND.EditValue = drMark.GBASE_NETWORKRow.GN_KIND;
            }

            NetWorkCombo.EditValue = dr["ID"];

            // Moves the focus in the lookup's popup view to the row of the chosen network, so the
            // popup opens on the current selection.
            NetWorkCombo.Properties.View.SetFocusedValue(NetWorkCombo.EditValue);

            if (!drStation.IsGNS_TYPENull())
                cmbGNS_TYPE.EditValue = drStation.GNS_TYPE;

            if (!drStation.IsGNS_CENTERNull())
                cmbGNS_CENTER.EditValue = drStation.GNS_CENTER;

            // The status is assigned without a null check, unlike the optional columns around it.
            cmbStatus.EditValue = drMark.STATUS;

            #region STATE
            if (!drMark.IsSTATENull())
                cmbGeoState.EditValue = drMark.STATE;
            if (!drMark.IsSTATE_NOTENull())
                txtStateNote.Text = drMark.STATE_NOTE;
            #endregion



            if (!drStation.IsDATE_LAYINGNull())
                deDATE_LAYING.DateTime = drStation.DATE_LAYING;

            if (!drStation.IsCLT_ORG_LAYING_IDNull())
                lookupCLT_ORG_LAYING_ID.EditValue = drStation.CLT_ORG_LAYING_ID;

            #region ORG_CALC
            if (!drMark.IsCLT_ORG_CALC_IDNull())
                lookupCLT_ORG_CALC_ID.EditValue = drMark.CLT_ORG_CALC_ID;
            #endregion

            #region CLASS
            if (!drMark.IsGNM_CLASSNull())
                cmbGNM_CLASS.EditValue = drMark.GNM_CLASS;
            #endregion

            #region RANK
            if (!drMark.IsGNM_RANKNull())
                cmbGNM_RANK.EditValue = drMark.GNM_RANK;
            #endregion

            #region MAP_NMB
            if (!drMark.IsGNM_MAP_NMBNull()) {
                txtMapNmb.Text = drMark.GNM_MAP_NMB;
            }
            #endregion

            #region H_CALC
            if (!drStation.IsH_CALCNull())
                spinH_CALC.Value = drStation.H_CALC;
            #endregion

            #region NOTE
            if (!drMark.IsGNM_NOTENull())
                meNote.Text = drMark.GNM_NOTE;
            #endregion

            #region DATE_MODIF
            if (!drMark.IsDATE_MODIFNull())
                deDATE_MODIF.DateTime = drMark.DATE_MODIF;
            #endregion

            if (!drMark.IsXY_CALC_DATENull())
                deXY_CALC_DATE.DateTime = drMark.XY_CALC_DATE;

            if (!drMark.IsDATE_H_CALCNull())
                deDATE_H_CALC.DateTime = drMark.DATE_H_CALC;

            #region H_CALC
            if (!drMark.IsCLT_ORG_H_CALC_IDNull())
                lookupCLT_ORG_H_CALC_ID.EditValue = drMark.CLT_ORG_H_CALC_ID;
            #endregion

            #region DESTR
            if (!drStation.IsTAG_DESTRNull())
                ceDestr.Checked = drStation.TAG_DESTR;

            if (!drStation.IsTAG_OBSERVENull())
                ceTagObserve.Checked = drStation.TAG_OBSERVE;

            if (!drStation.IsTAG_SAVENull())
                ceTagSave.Checked = drStation.TAG_SAVE;

            if (!drStation.IsACT_DESTRNull())
                txtACT_DESTR.Text = drStation.ACT_DESTR;

            if (!drStation.IsDATE_DESTRNull())
                deDATE_DESTR.DateTime = drStation.DATE_DESTR;

            if (!drStation.IsDATE_SAVENull())
                deDateSave.DateTime = drStation.DATE_SAVE;

            if (!drStation.IsDATE_OBSERVENull())
                deDateObserve.DateTime = drStation.DATE_OBSERVE;

            if (!drStation.IsCLT_ORG_DESTRNull())
                lookupOrgDestr.EditValue = drStation.CLT_ORG_DESTR;

            if (!drStation.IsCLT_ORG_OBSERVENull())
                lookupOrgObserve.EditValue = drStation.CLT_ORG_OBSERVE;

            if (!drStation.IsCLT_ORG_SAVENull())
                lookupOrgSave.EditValue = drStation.CLT_ORG_SAVE;

            // Each detail editor is enabled only when its tag check box ended up checked. A null
            // tag leaves the box at its default, so its editors stay disabled unless the box
            // starts checked.
            deDATE_DESTR.Enabled = ceDestr.Checked;
            lookupOrgDestr.Enabled = ceDestr.Checked;
            txtACT_DESTR.Enabled = ceDestr.Checked;
            deDateObserve.Enabled = ceTagObserve.Checked;
            lookupOrgObserve.Enabled = ceTagObserve.Checked;
            deDateSave.Enabled = ceTagSave.Checked;
            lookupOrgSave.Enabled = ceTagSave.Checked;
            #endregion

            #region CADASTRE
            if (!drStation.IsCAD_NUMNull())
                txtCadNum.Text = drStation.CAD_NUM;

            if (!drStation.IsCAD_DATENull())
                deCadDate.DateTime = drStation.CAD_DATE;

            if (!drStation.IsCAD_COSTNull())
                spinCadCost.Value = drStation.CAD_COST;

            if (!drStation.IsCAD_ORG_IDNull())
                lookupCadOrg.EditValue = drStation.CAD_ORG_ID;
            #endregion

            #region address
            // Only an existing address row is shown. ucPRF_ID is set before GetDataToControls
            // fills the panel from the row.
            if (drAddress != null) {
                ucAddress1.ucPRF_ID = drAddress.PRF_ID;
                ucAddress1.pnlMain.GetDataToControls(drAddress);
            }
            #endregion

            #region Plans
            if (!drStation.IsPL_IDNull())
                lookupPlScale10000.EditValue = drStation.PL_ID;

            if (!drStation.IsPL_2000_IDNull())
                lookupPlScale2000.EditValue = drStation.PL_2000_ID;

            if (!drStation.IsPL_500_IDNull())
                lookupPlScale500.EditValue = drStation.PL_500_ID;
            #endregion
        }

        /// <summary>
        /// The isEditing flag keeps repeated calls from opening a second session. Only the mark and
        /// station rows take part; address, relation and coordinate rows are changed directly,
        /// outside this session.
        /// </summary>
        private void BeginEditRows() {
            if (!isEditing) {
                drMark.BeginEdit();
                drStation.BeginEdit();
                isEditing = true;
            }
        }

        /// <summary>
        /// Rolls back any open session first. A point still in Add mode whose UpdateRecord never
        /// finished then has its new mark, station and, if present, address rows deleted, which
        /// removes rows that were only ever added from the dataset.
        /// </summary>
        private void CancelEditRows() {
            if (isEditing) {
                drMark.CancelEdit();
                drStation.CancelEdit();
                isEditing = false;
            }
            if ((mode == Mode.Add) && (notUpdated)) {
                drMark.Delete();
                drStation.Delete();
                if (drAddress != null)
                    drAddress.Delete();
            }
        }

        /// <summary>
        /// Commits only when a session is open, so calling it twice, or without BeginEditRows, does
        /// nothing.
        /// </summary>
        private void EndEditRows() {
            if (isEditing) {
                drMark.EndEdit();
                drStation.EndEdit();
                isEditing = false;
            }
        }

        /// <summary>
        /// Runs on every close. After a completed UpdateRecord both guards in CancelEditRows are
        /// already false, so the saved values survive.
        /// </summary>
        private void frmGeoItemEditortp_FormClosing(object sender, FormClosingEventArgs e) {
            CancelEditRows();
        }

        /// <summary>
        /// Shows the menu from SetMarkRelateRowMenu at the click point, and only when that method
        /// returns one.
        /// </summary>
        private void viewGbaseMarkRelate_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
            DevExpress.XtraGrid.Menu.GridViewMenu menu = SetMarkRelateRowMenu();
            if (menu != null)
                grdGbaseMarkRelate.MenuManager.ShowPopupMenu(menu, grdGbaseMarkRelate, e.Point);
        }

        private void btnAddRelate_Click(object sender, EventArgs e) {
            AddMarkRelate();
        }

        /// <summary>
        /// Append and Remove are routed to the form's own handlers, and Handled is set so the
        /// grid's built-in append and remove do not also run. Other navigator buttons keep their
        /// default behaviour.
        /// </summary>
        private void grdGbaseMarkRelate_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e) {
            switch (e.Button.ButtonType) {
                case DevExpress.XtraEditors.NavigatorButtonType.Append:
                    AddMarkRelate();
                    e.Handled = true;
                    break;
                case DevExpress.XtraEditors.NavigatorButtonType.Remove:
                    DeleteMarkRelate();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Builds an exclusion list of the mark's own ID plus every ID already in the grid. For
        /// example, mark 15 with grid rows 7 and 9 gives "15,7,9," and, after TrimEnd, the filter
        /// "GBASE_MARK.ID not in (15,7,9)". Starting with the own ID means the list is never empty,
        /// even when the grid has no rows.
        /// </summary>
        private void AddMarkRelate() {
            string exceptId = drMark.ID + ",";
            for (int i = 0; i < viewGbaseMarkRelate.RowCount; i++) {
                exceptId += viewGbaseMarkRelate.GetRowCellValue(i, viewGbaseMarkRelate.Columns["ID"]) + ",";
            }
            exceptId = exceptId.TrimEnd(',');
            var frmSelect = new GeoItemSelect("GBASE_MARK.ID not in (" + exceptId + ")", true);
            // The dialog is shown only if it is not already disposed after construction. The
            // selected IDs are appended as new grid rows, and the dataset itself changes only
            // later, in UpdateRecord.
            if ((!frmSelect.IsDisposed) && (frmSelect.ShowDialog() == DialogResult.OK)) {
                DataTable dt = grdGbaseMarkRelate.DataSource as DataTable;
                foreach (int gidBase in frmSelect.ListId) {
                    DataRow rw = dt.NewRow();
                    rw["ID"] = gidBase;
                    // ROWNUM is the row count before the add plus one, so rows appended to a grid
                    // of 2 get 3, 4 and so on.
                    rw["ROWNUM"] = dt.Rows.Count + 1;
                    // Name, number and modification date come from the first row returned for the
                    // ID; if no row comes back, those cells stay DBNull.
                    DataTable dtGnm = geoPointsDBHelper.GetGnmData(gidBase);
                    if (dtGnm.Rows.Count > 0) {
                        DataRow rwGnm = dtGnm.Rows[0];
                        rw["GNM_NAME"] = rwGnm["GNM_NAME"];
                        rw["GNM_NUM"] = rwGnm["GNM_NUM"];
                        rw["DATE_MODIF"] = rwGnm["DATE_MODIF"];
                    }
                    dt.Rows.Add(rw);
                }
            }
        }

        /// <summary>
        /// The focused row is removed from the grid table outright rather than marked deleted.
        /// UpdateRecord then finds its ID missing and deletes the matching relation row.
        /// </summary>
        private void DeleteMarkRelate() {
            DataRow rw = viewGbaseMarkRelate.GetFocusedDataRow();
            ((DataTable)grdGbaseMarkRelate.DataSource).Rows.Remove(rw);
        }

        /// <summary>
        /// Reloads the files control on every tab change. A negative mark ID, as for a point not
        /// yet saved, loads ID -1 with true as the second argument. A saved mark passes whether the
        /// form is in View mode, and only that branch sets filesLoaded.
        /// </summary>
        private void tabbedControlGroup1_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e) {
            if (drMark.ID < 0) {
                ucGeoItemFiles1.LoadData(-1, true);
            } else {
                ucGeoItemFiles1.LoadData(drMark.ID, mode == Mode.View);
                filesLoaded = true;
            }
        }

        /// <summary>
        /// The layout file sits under the application folder in Resources\Layout\Editors\Default.
        /// If it is absent, the designer layout stays in place.
        /// </summary>
        private void RestoreLayout() {
            //restore Layout from Xml file if exsists
            string fileLayout = Application.StartupPath + @"\Resources\Layout\Editors\Default\GeoItemEditor.xml";
            if (File.Exists(fileLayout)) {
                layoutControl1.RestoreLayoutFromXml(fileLayout);
            }
        }

        /// <summary>
        /// Copies GN_KIND from the popup view's focused network row, but only while the view
        /// reports at least one selected row.
        /// </summary>
        private void NetWorkCombo_EditValueChanged(object sender, EventArgs e) {
            if (NetWorkCombo.Properties.View.SelectedRowsCount != 0) {
                cmbGN_KIND.EditValue = NetWorkCombo.Properties.View.GetFocusedDataRow()["GN_KIND"];
            }
        }

        /// <summary>
        /// Walks the mark's descendants breadth first. The list starts with drMark.ID; each loop
        /// takes the first unchecked entry, marks it checked, and appends its children. The result
        /// includes the mark itself, in discovery order. For example, mark 15 with children 22 and
        /// 23, where 22 has child 40, gives "15, 22, 23, 40".
        /// </summary>
        private string GetAllChildren() {
            List<IDS> ids = new List<IDS>();
            int id = 0;

            ids.Add(new IDS {
                id = drMark.ID
            });

            // The loop ends once every entry is checked, that is, once the last IDs found have no
            // children of their own.
            while (ids.Exists(ass=>!ass.Checked)) {
                foreach (IDS item in ids) {
                    if (!item.Checked) {
                        id = item.id;
                        item.Checked = true;
                        break;
                    }
                }
                // id is the entry just marked checked, so each ID is queried for children once.
                DataTable dt = geoPointsDBHelper.GetidsChildren(id);
                if (dt.Rows.Count > 0){
                    ids.AddRange(GetChildren(dt));
                }
            }

            string iDString = "";

            // Joins the IDs with ", "; the first one is written without a separator, so the string
            // has no leading comma.
            foreach (var item in ids) {
                if (iDString=="") {
                    iDString += item.id.ToString();
                } else {
                    iDString += ", " + item.id.ToString();
                }
            }
            return iDString;
        }

        /// <summary>
        /// Turns each row's ID column into a new, unchecked IDS entry, so GetAllChildren will visit
        /// it later.
        /// </summary>
        private List<IDS> GetChildren(DataTable dt) {
            List<IDS> ids = new List<IDS>();
            foreach (DataRow item in dt.Rows) {
                ids.Add(new IDS {
                    id = Convert.ToInt32(item["ID"])
                });
            }
            return ids;
        }

        /// <summary>
        /// Climbs from Mark's PARENT_ID. Each step appends the current parent, asks GetidsParent
        /// for it, and reads the next parent from the second column of the first returned row; a
        /// DBNull there becomes -1 and stops the loop. Unlike GetAllChildren, the mark itself is
        /// left out, and a mark without a parent gives "". For example, parent 8, whose parent is 3
        /// with a null parent, gives "8, 3".
        /// </summary>
        private string GetAllParents() {
            string parentString = "";
            if (!Mark.IsPARENT_IDNull()){
                int parentId = Mark.PARENT_ID;
                while (parentId != -1) {
                    if (parentString == "") {
                        parentString += parentId.ToString();
                    } else {
                        parentString += ", " + parentId.ToString();
                    }
                    DataTable dt = geoPointsDBHelper.GetidsParent(parentId);
                    // Rows[0] is read without a count check, so each queried parent ID must return
                    // at least one row.
                    parentId = dt.Rows[0][1] == DBNull.Value ? -1 : Convert.ToInt32(dt.Rows[0][1]);
                }
            }
            return parentString;
        }
    }
}
