/*
 * Moves a survey mark record and its station record between the editor's controls and the shared
 * typed dataset, and manages the list of related marks shown in a grid. LoadRecord fills the
 * controls from drMark, drStation and drAddress, and UpdateRecord writes them back inside an edit
 * bracket opened by BeginEditRows and closed by EndEditRows. CancelEditRows runs when the form
 * closes. It rolls back uncommitted edits and, for a new record that was never saved, deletes the
 * rows that were created for it. The related-marks grid is edited only as a local DataTable, and
 * UpdateRecord then syncs it into the GBASE_MARK_RELATE table. GetAllChildren and GetAllParents
 * walk the mark hierarchy through database queries and return comma-separated ID lists.
 */
#region Using Directives

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DRARARO_Utils;

#endregion

namespace GarveVel.GeoItem
{
    public partial class frmGeoItemEditor
    {
        /// <summary>
        /// Copies every control back into drMark and drStation, creates, updates or deletes the
        /// address row, syncs related marks, and stamps service fields. The same rule repeats
        /// throughout: an empty or null edit value, a zero spin value, a DateTime.MinValue date or
        /// an indeterminate check box stores DBNull, not a default value.
        /// </summary>
        void UpdateRecord()
        {
            // View mode is read-only, so nothing is written and notUpdated stays as it was.
            if (mode == Mode.View)
                return;
            // Opens the edit bracket on both rows before any column is set, so that CancelEditRows
            // can still roll these assignments back until EndEditRows commits them.
            BeginEditRows();
            drMark.GNM_NUM = txtGNM_NUM.Text;
            drMark.GNM_NAME = txtGNM_NAME.Text;
            // Unlike the other lookups, the network is written without a null check.
            // Convert.ToInt32 turns a null EditValue into 0.
            drMark.GB_NETWORK_ID = Convert.ToInt32(NetWorkCombo.EditValue);    
            if ((cmbGNS_TYPE.EditValue != null) && !String.IsNullOrEmpty(cmbGNS_TYPE.EditValue.ToString()))
                drStation.GNS_TYPE = Convert.ToInt32(cmbGNS_TYPE.EditValue);
            else
                drStation.SetGNS_TYPENull();

            if ((cmbGNS_CENTER.EditValue != null) && !String.IsNullOrEmpty(cmbGNS_CENTER.EditValue.ToString()))
                drStation.GNS_CENTER = Convert.ToInt32(cmbGNS_CENTER.EditValue);
            else
                drStation.SetGNS_CENTERNull();

            if (deDATE_LAYING.DateTime != DateTime.MinValue)
                drStation.DATE_LAYING = deDATE_LAYING.DateTime;
            else
                drStation.SetDATE_LAYINGNull();
            if ((lookupCLT_ORG_LAYING_ID.EditValue != null) && !String.IsNullOrEmpty(lookupCLT_ORG_LAYING_ID.EditValue.ToString()))
                drStation.CLT_ORG_LAYING_ID = Convert.ToInt32(lookupCLT_ORG_LAYING_ID.EditValue);
            else
                drStation.SetCLT_ORG_LAYING_IDNull();

            if ((lookupCLT_ORG_CALC_ID.EditValue != null) && !String.IsNullOrEmpty(lookupCLT_ORG_CALC_ID.EditValue.ToString()))
                drMark.CLT_ORG_CALC_ID = Convert.ToInt32(lookupCLT_ORG_CALC_ID.EditValue);
            else
                drMark.SetCLT_ORG_CALC_IDNull();

            if ((cmbGNM_CLASS.EditValue != null) && !String.IsNullOrEmpty(cmbGNM_CLASS.EditValue.ToString()))
                drMark.GNM_CLASS = Convert.ToInt32(cmbGNM_CLASS.EditValue);
            else
                drMark.SetGNM_CLASSNull();
            if ((cmbGNM_RANK.EditValue != null) && !String.IsNullOrEmpty(cmbGNM_RANK.EditValue.ToString()))
                drMark.GNM_RANK = Convert.ToInt32(cmbGNM_RANK.EditValue);
            else
                drMark.SetGNM_RANKNull();

            if (!String.IsNullOrEmpty(txtMapNmb.Text))
                drMark.GNM_MAP_NMB = txtMapNmb.Text;
            else
                drMark.SetGNM_MAP_NMBNull();
            // A height of exactly 0 cannot be stored. The spin editor's zero is treated as "not
            // entered" and becomes DBNull.
            if (spinH_CALC.Value != 0)
                drStation.H_CALC = spinH_CALC.Value;
            else
                drStation.SetH_CALCNull();
            if (!String.IsNullOrEmpty(meNote.Text))
                drMark.GNM_NOTE = meNote.Text;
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
            if ((lookupCLT_ORG_H_CALC_ID.EditValue != null) && !String.IsNullOrEmpty(lookupCLT_ORG_H_CALC_ID.EditValue.ToString()))
                drMark.CLT_ORG_H_CALC_ID = Convert.ToInt32(lookupCLT_ORG_H_CALC_ID.EditValue);
            else
                drMark.SetCLT_ORG_H_CALC_IDNull();

            //GEOSTATE4MARK
            if ((cmbGeoState.EditValue != null) && !String.IsNullOrEmpty(cmbGeoState.EditValue.ToString()))
                drMark.STATE = Convert.ToInt32(cmbGeoState.EditValue);
            else
                drMark.SetSTATENull();

            if (!String.IsNullOrEmpty(txtStateNote.Text))
                drMark.STATE_NOTE = txtStateNote.Text;
            else
                drMark.SetSTATE_NOTENull();

            // The three tag check boxes map all three CheckState values: Checked gives true,
            // Unchecked gives false, and Indeterminate gives a null column.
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

            if (!String.IsNullOrEmpty(txtACT_DESTR.Text))
                drStation.ACT_DESTR = txtACT_DESTR.Text;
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
            if ((lookupOrgDestr.EditValue != null) && !String.IsNullOrEmpty(lookupOrgDestr.EditValue.ToString()))
                drStation.CLT_ORG_DESTR = Convert.ToInt32(lookupOrgDestr.EditValue);
            else
                drStation.SetCLT_ORG_DESTRNull();
            if ((lookupOrgObserve.EditValue != null) && !String.IsNullOrEmpty(lookupOrgObserve.EditValue.ToString()))
                drStation.CLT_ORG_OBSERVE = Convert.ToInt32(lookupOrgObserve.EditValue);
            else
                drStation.SetCLT_ORG_OBSERVENull();
            if ((lookupOrgSave.EditValue != null) && !String.IsNullOrEmpty(lookupOrgSave.EditValue.ToString()))
                drStation.CLT_ORG_SAVE = Convert.ToInt32(lookupOrgSave.EditValue);
            else
                drStation.SetCLT_ORG_SAVENull();

            if (!String.IsNullOrEmpty(txtCadNum.Text))
                drStation.CAD_NUM = txtCadNum.Text;
            else
                drStation.SetCAD_NUMNull();

            if (deCadDate.DateTime != DateTime.MinValue)
                drStation.CAD_DATE = deCadDate.DateTime;
            else
                drStation.SetCAD_DATENull();

            if (spinCadCost.Value != 0)
                drStation.CAD_COST = spinCadCost.Value;
            else
                drStation.SetCAD_COSTNull();

            if ((lookupCadOrg.EditValue != null) && !String.IsNullOrEmpty(lookupCadOrg.EditValue.ToString()))
                drStation.CAD_ORG_ID = Convert.ToInt32(lookupCadOrg.EditValue);
            else
                drStation.SetCAD_ORG_IDNull();

            if ((lookupPlScale10000.EditValue != null) && !String.IsNullOrEmpty(lookupPlScale10000.EditValue.ToString()))
                drStation.PL_ID = Convert.ToInt32(lookupPlScale10000.EditValue);
            else
                drStation.SetPL_IDNull();
            if ((lookupPlScale2000.EditValue != null) && !String.IsNullOrEmpty(lookupPlScale2000.EditValue.ToString()))
                drStation.PL_2000_ID = Convert.ToInt32(lookupPlScale2000.EditValue);
            else
                drStation.SetPL_2000_IDNull();
            if ((lookupPlScale500.EditValue != null) && !String.IsNullOrEmpty(lookupPlScale500.EditValue.ToString()))
                drStation.PL_500_ID = Convert.ToInt32(lookupPlScale500.EditValue);
            else
                drStation.SetPL_500_IDNull();

            //ADDRESS

            if ((drAddress != null) && ucAddress1.ucPRF_ID != 0)
            {
                // Case one: the address row exists and an address is chosen in the address
                // control. Only its values are refreshed.
                drAddress.PRF_ID = ucAddress1.ucPRF_ID;
                // Copies the address control values into drAddress. PRF_ID is assigned on the line
                // before, directly from ucPRF_ID.
                CommonUtils.SetDataToDataRow(ucAddress1.pnlMain, drAddress);
            }
            else if (drAddress == null && ucAddress1.ucPRF_ID != 0)
            {
                // Case two: a new address was entered for a record with no address row. The row is
                // added to the ADDRESS table before it is linked to drStation, and then filled.
                drAddress = _dbhelper.DS.ADDRESS.NewADDRESSRow();
                _dbhelper.DS.ADDRESS.AddADDRESSRow(drAddress);
                drStation.ADDRESSRow = drAddress;
                // A newly created address row gets ORDER_ID 0.
                drAddress.ORDER_ID = 0;
                drAddress.PRF_ID = ucAddress1.ucPRF_ID;
                CommonUtils.SetDataToDataRow(ucAddress1.pnlMain, drAddress);
            }
            else if (drAddress != null && ucAddress1.ucPRF_ID == 0)
            {
                // Case three: the address control was cleared. The row is deleted and the
                // station's ADR_ID is nulled. When there is no row and no address, nothing
                // happens.
                drAddress.Delete();
                drStation.SetADR_IDNull();
            }
            //GB_RELATED
            DataTable grdTbl = grdGbaseMarkRelate.DataSource as DataTable;

            // First pass of the related-mark sync. Each dataset row whose GB_MARK_RELATE_ID
            // matches a grid ID gets the grid's RELATE_TYPE copied in. A row with no match in the
            // grid was removed by the user and is deleted.
            foreach (GeoItemDS.DSOrders.GBASE_MARK_RELATERow row in _dbhelper.DS.GBASE_MARK_RELATE)
            {
                bool NeedDelete = true;
                foreach (DataRow drGrd in grdTbl.Rows)
                {
                    // The grid's ID column holds the related mark's ID. It is compared with
                    // GB_MARK_RELATE_ID, not with the relation row's own key.
                    if (row.GB_MARK_RELATE_ID == Convert.ToInt32(drGrd["ID"]))
                    {
                        NeedDelete = false;
                        if (drGrd["RELATE_TYPE"] == DBNull.Value)
                            row.SetRELATE_TYPENull();
                        else
                            row.RELATE_TYPE = drGrd["RELATE_TYPE"].ToString();
                        break;
                    }
                }

                if (NeedDelete)
                    row.Delete();
            }

            // Second pass: each grid row that has no matching row in the dataset is new and gets a
            // new relation row. For example, if the grid holds IDs 3 and 4 and the dataset holds
            // only 3, one row for 4 is added.
            foreach (DataRow drGrd in grdTbl.Rows)
            {
                int id = Convert.ToInt32(drGrd["ID"]);
                bool NeedAdd = true;
                foreach (GeoItemDS.DSOrders.GBASE_MARK_RELATERow dsRow in _dbhelper.DS.GBASE_MARK_RELATE)
                {
                    // Rows deleted in the first pass are skipped. Reading a column of a deleted
                    // DataRow throws, and a deleted match must not stop a re-add.
                    if (dsRow.RowState == DataRowState.Deleted)
                        continue;
                    if (id == dsRow.GB_MARK_RELATE_ID)
                    {
                        NeedAdd = false;
                        break;
                    }
                }

                if (NeedAdd)
                {
                    GeoItemDS.DSOrders.GBASE_MARK_RELATERow drNew = _dbhelper.DS.GBASE_MARK_RELATE.NewGBASE_MARK_RELATERow();
                    // Links the new relation row to the current mark through the
                    // FK_GB_MARK_REL_GB_MARK relation, so the row carries drMark's key.
                    drNew.GBASE_MARKRowByFK_GB_MARK_REL_GB_MARK = drMark;
                    drNew.GB_MARK_RELATE_ID = Convert.ToInt32(drGrd["ID"]); ;
                    // DATE_MARK is set only when the relation is created. Existing relations keep
                    // their date and only have their type updated.
                    drNew.DATE_MARK = DateTime.Now;
                    if (drGrd["RELATE_TYPE"] == DBNull.Value)
                        drNew.SetRELATE_TYPENull();
                    else
                        drNew.RELATE_TYPE = drGrd["RELATE_TYPE"].ToString();
                    _dbhelper.DS.GBASE_MARK_RELATE.AddGBASE_MARK_RELATERow(drNew);
                }
            }



            // Service fields for a new record. The station's name is copied from the mark name
            // assigned earlier in this method, so this must come after that assignment.
            if (mode == Mode.Add)
            {
                //Заполняем поля для служебных таблиц
                drMark.STATUS = "F";
                drMark.GUID = Guid.NewGuid().ToString();
                drStation.STATUS = "A";
                drStation.GNS_NAME = drMark.GNM_NAME;
                drStation.IS_ACTUAL = true;
            }
            // An edited record is stamped with the current time and login. A new record is not.
            if (mode == Mode.Edit || mode == Mode.PartialEdit)
            {
                drMark.DATE_MODIF = DateTime.Now;
                drMark.MODIFIER = CommonUtils.CurrentUserLogin;
            }
            // Coordinate-system rows edited elsewhere in the form get audit stamps if modified.
            // Rows added for this mark are attached to drMark here, so they get its key before
            // saving.
            foreach (GeoItemDS.DSOrders.GBASE_MARK_COORDSYSRow drCs in _dbhelper.DS.GBASE_MARK_COORDSYS)
            {
                if (drCs.RowState == DataRowState.Modified)
                {
                    drCs.MODIFIER = CommonUtils.CurrentUserLogin;
                    drCs.DATE_MODIF = DateTime.Now;
                }
                if (drCs.RowState == DataRowState.Added)
                {
                    drCs.GBASE_MARKRow = drMark;
                }
            }
            // Commits the edits on both rows. After this, CancelEditRows has nothing to roll back.
            EndEditRows();
            // Clearing notUpdated tells CancelEditRows not to delete a new record's rows when the
            // form closes.
            notUpdated = false;


        }
       
        /// <summary>
        /// Fills the controls from the current rows. A column that is null leaves its control at
        /// its default, which UpdateRecord then writes back as null again.
        /// </summary>
        void LoadRecord()
        {
            // A new record has nothing to load. The date, organisation and act fields that depend
            // on the destroyed, observed and saved tags start disabled, because those tags start
            // unchecked.
            if (mode == Mode.Add)
            {
                deDATE_DESTR.Enabled = false;
                lookupOrgDestr.Enabled = false;
                txtACT_DESTR.Enabled = false;
                deDateObserve.Enabled = false;
                lookupOrgObserve.Enabled = false;
                deDateSave.Enabled = false;
                lookupOrgSave.Enabled = false;
                return;
            }
                
            else
            {

                txtGNM_NUM.Text = drMark.GNM_NUM;
                txtGNM_NAME.Text = drMark.GNM_NAME;
                // Loads the network row for GB_NETWORK_ID. The FindByID on the next line reads
                // GBASE_NETWORK, so this fill has to run first.
                DataRow drBG = _dbhelper.FillandGetNetWorkRowByID(drMark.GB_NETWORK_ID);
                if (!(_dbhelper.DS.GBASE_NETWORK.FindByID(drMark.GB_NETWORK_ID).IsGN_KINDNull()))
                    cmbGN_KIND.EditValue = drMark.GBASE_NETWORKRow.GN_KIND;
                NetWorkCombo.EditValue = drBG["ID"];
                // Moves focus in the network combo's dropdown view to the row with the selected
                // ID, as well as setting its value.
                NetWorkCombo.Properties.View.SetFocusedValue(NetWorkCombo.EditValue);

                if (!drStation.IsGNS_TYPENull())
                    cmbGNS_TYPE.EditValue = drStation.GNS_TYPE;

                if (!drStation.IsGNS_CENTERNull())
                    cmbGNS_CENTER.EditValue = drStation.GNS_CENTER;

                // The status is loaded unconditionally, with no null check like the other columns.
                cmbStatus.EditValue = drMark.STATUS;
              
                if (!drMark.IsSTATENull())
                    cmbGeoState.EditValue = drMark.STATE;

                if (!drMark.IsSTATE_NOTENull())
                    txtStateNote.Text = drMark.STATE_NOTE;

                
                if (!drStation.IsDATE_LAYINGNull())
                    deDATE_LAYING.DateTime = drStation.DATE_LAYING;

                if (!drStation.IsCLT_ORG_LAYING_IDNull())
                    lookupCLT_ORG_LAYING_ID.EditValue = drStation.CLT_ORG_LAYING_ID;

                if (!drMark.IsCLT_ORG_CALC_IDNull())
                    lookupCLT_ORG_CALC_ID.EditValue = drMark.CLT_ORG_CALC_ID;

                if (!drMark.IsCLT_ORG_H_CALC_IDNull())
                    lookupCLT_ORG_H_CALC_ID.EditValue = drMark.CLT_ORG_H_CALC_ID;

                if (!drMark.IsGNM_CLASSNull())
                    cmbGNM_CLASS.EditValue = drMark.GNM_CLASS;
                if (!drMark.IsGNM_RANKNull())
                    cmbGNM_RANK.EditValue = drMark.GNM_RANK;

                if (!drMark.IsGNM_MAP_NMBNull())
                    txtMapNmb.Text = drMark.GNM_MAP_NMB;

                if (!drStation.IsH_CALCNull())
                    spinH_CALC.Value = drStation.H_CALC;

                if (!drMark.IsGNM_NOTENull())
                    meNote.Text = drMark.GNM_NOTE;

                if (!drMark.IsDATE_MODIFNull())
                    deDATE_MODIF.DateTime = drMark.DATE_MODIF;
                if (!drMark.IsXY_CALC_DATENull())
                    deXY_CALC_DATE.DateTime = drMark.XY_CALC_DATE;
                if (!drMark.IsDATE_H_CALCNull())
                    deDATE_H_CALC.DateTime = drMark.DATE_H_CALC;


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

                // Each dependent field is enabled only when its tag box is checked. This has to
                // run after the check boxes are loaded from the row.
                deDATE_DESTR.Enabled = ceDestr.Checked;
                lookupOrgDestr.Enabled = ceDestr.Checked;
                txtACT_DESTR.Enabled = ceDestr.Checked;
                deDateObserve.Enabled = ceTagObserve.Checked;
                lookupOrgObserve.Enabled = ceTagObserve.Checked;
                deDateSave.Enabled = ceTagSave.Checked;
                lookupOrgSave.Enabled = ceTagSave.Checked;
           
                if (!drStation.IsCAD_NUMNull())
                    txtCadNum.Text = drStation.CAD_NUM;

                if (!drStation.IsCAD_DATENull())
                    deCadDate.DateTime = drStation.CAD_DATE;

                if (!drStation.IsCAD_COSTNull())
                    spinCadCost.Value = drStation.CAD_COST;

                if (!drStation.IsCAD_ORG_IDNull())
                    lookupCadOrg.EditValue = drStation.CAD_ORG_ID;

                // A record without an address row leaves the address control empty. ucPRF_ID is
                // set before GetDataToControls fills the panel.
                if (drAddress != null)
                {
                    ucAddress1.ucPRF_ID = drAddress.PRF_ID;
                    CommonUtils.GetDataToControls(ucAddress1.pnlMain, drAddress);
                }

                if (!drStation.IsPL_IDNull())
                    lookupPlScale10000.EditValue = drStation.PL_ID;
                if (!drStation.IsPL_2000_IDNull())
                    lookupPlScale2000.EditValue = drStation.PL_2000_ID;
                if (!drStation.IsPL_500_IDNull())
                    lookupPlScale500.EditValue = drStation.PL_500_ID;



            }
            
        }

        /// <summary>
        /// The isEditing flag makes repeated calls harmless: BeginEdit runs on both rows only once
        /// per bracket.
        /// </summary>
        void BeginEditRows()
        {
            if (!isEditing)
            {
                drMark.BeginEdit();
                drStation.BeginEdit();
                isEditing = true;
            }
        }

        /// <summary>
        /// Rolls back the open edit bracket if there is one. After that, a new record that was
        /// never written by UpdateRecord has its mark, station and address rows deleted, so no
        /// empty record is left in the dataset.
        /// </summary>
        void CancelEditRows()
        {
            if (isEditing)
            {
                drMark.CancelEdit();
                drStation.CancelEdit();
                isEditing = false;
            }

            if (mode == Mode.Add && notUpdated)
            {
                drMark.Delete();
                drStation.Delete();
                if (drAddress != null)
                    drAddress.Delete();
            }

        }

        /// <summary>
        /// Commits both rows and closes the bracket. It does nothing if BeginEditRows was not
        /// called.
        /// </summary>
        void EndEditRows()
        {
            if (isEditing)
            {
                drMark.EndEdit();
                drStation.EndEdit();
                isEditing = false;
            }
        }

        /// <summary>
        /// Closing the form always runs the cancel logic. After a successful UpdateRecord this is
        /// harmless, because the bracket is already closed and notUpdated is false.
        /// </summary>
        private void frmGeoItemEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            CancelEditRows();
        }

        /// <summary>
        /// In View mode the grid's context menu is suppressed. Otherwise the menu built by
        /// SetMarkRelateRowMenu is shown at the click point, if one is returned.
        /// </summary>
        private void viewGbaseMarkRelate_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (mode == Mode.View)
                return;

            DevExpress.XtraGrid.Menu.GridViewMenu menu = SetMarkRelateRowMenu();
            if (null != menu)
                menu.MenuManager.ShowPopupMenu(menu, grdGbaseMarkRelate, e.Point);
        }

        private void btnAddRelate_Click(object sender, EventArgs e)
        {
            AddMarkRelate();
        }
        /// <summary>
        /// The navigator's Append and Remove buttons are replaced by the custom add and delete
        /// handlers. Setting e.Handled stops the grid's own action, and other buttons keep their
        /// default behaviour.
        /// </summary>
        private void grdGbaseMarkRelate_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            switch (e.Button.ButtonType)
            {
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
        /// Lets the user pick marks to relate and appends them to the grid's local table. Nothing
        /// reaches the dataset until UpdateRecord runs its sync.
        /// </summary>
        private void AddMarkRelate()
        {

            // Builds an exclusion list of the current mark and every mark already in the grid. For
            // ID 12 with grid IDs 3 and 4, Q becomes "12,3,4," and then "12,3,4" after TrimEnd,
            // giving the filter "GBASE_MARK.ID not in (12,3,4)".
            string Q = String.Concat(drMark.ID, ",");
            for (int i = 0; i < viewGbaseMarkRelate.RowCount; i++)
            {
                Q = String.Concat(Q, viewGbaseMarkRelate.GetRowCellValue(i, viewGbaseMarkRelate.Columns["ID"]), ",");
            }
            Q = Q.TrimEnd(',');
            GeoItemSelect frmGeo = new GeoItemSelect("GBASE_MARK.ID not in ("+Q + ")", true);
            // If the selection form is already disposed once it is constructed, no dialog is shown
            // and nothing is added.
            if (!frmGeo.IsDisposed)
            {
                if (frmGeo.ShowDialog() == DialogResult.OK)
                {                    
                    DataTable grdTbl = grdGbaseMarkRelate.DataSource as DataTable;
                    DataRow drGrd;
                    foreach (int gId in frmGeo.ListId)
                    {
                        drGrd = grdTbl.NewRow();                        
                        drGrd["ID"] = gId;
                        // ROWNUM is the table's row count plus one, taken before the new row is
                        // added. With 2 rows present, the new row gets 3.
                        drGrd["ROWNUM"] = grdTbl.Rows.Count + 1;
                        DataTable dt = geoPointsDBHelper.GetGnmData(gId);
                        // Name, number, modification date and coordinates are filled only if the
                        // lookup returns a row. Otherwise the row is added with just ID and
                        // ROWNUM.
                        if (dt.Rows.Count > 0)
                        {
                            DataRow dr = dt.Rows[0];
                            drGrd["GNM_NAME"] = dr["GNM_NAME"];
                            drGrd["GNM_NUM"] = dr["GNM_NUM"];
                            drGrd["DATE_MODIF"] = dr["DATE_MODIF"];
                            drGrd["COORD_1"] = dr["COORD_1"];
                            drGrd["COORD_2"] = dr["COORD_2"];
                            drGrd["COORD_3"] = dr["COORD_3"];
                        }
                     grdTbl.Rows.Add(drGrd);
                    }
                }
            }

        }


        /// <summary>
        /// Removes the focused row from the grid table only. The matching dataset relation row is
        /// deleted later, by the first pass of UpdateRecord's sync.
        /// </summary>
        private void DeleteMarkRelate()
        {
            DataRow dr = viewGbaseMarkRelate.GetFocusedDataRow();
            DataTable grdTbl = grdGbaseMarkRelate.DataSource as DataTable;
            grdTbl.Rows.Remove(dr);
        }
        /// <summary>
        /// A negative ID means the mark has not been saved yet. The files control is loaded with -1
        /// in read-only mode, and filesLoaded is not set.
        /// </summary>
        private void tabbedControlGroup1_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            if (drMark.ID < 0)
            {
                ucGeoItemFiles1.LoadData(-1, true);
                return;
            }
            // A saved mark loads its files, read-only only in View mode.
            ucGeoItemFiles1.LoadData(drMark.ID, (mode == Mode.View));
            filesLoaded = true;
        }


        /// <summary>
        /// Restores the saved form layout from an XML file under the application folder. If the
        /// file is missing, the designer layout is kept.
        /// </summary>
        private void RestoreLayout()
        {
            string fileName = Application.StartupPath + "\\Resources\\Layout\\Editors\\Default\\GeoItemEditor.xml";
            if (System.IO.File.Exists(fileName))
                layoutControl1.RestoreLayoutFromXml(fileName);
        }

        /// <summary>
        /// Copies the network kind from the focused dropdown row, but only when the dropdown view
        /// has a selected row.
        /// </summary>
        private void NetWorkCombo_EditValueChanged(object sender, EventArgs e)
        {
            if (NetWorkCombo.Properties.View.SelectedRowsCount != 0)
                cmbGN_KIND.EditValue = NetWorkCombo.Properties.View.GetFocusedDataRow()["GN_KIND"];
        }
        /// <summary>
        /// Collects the current mark and all its descendants through a worklist. Each round takes
        /// the first unchecked entry, marks it checked, queries its children and appends them,
        /// until every entry is checked. For mark 5 with children 7 and 8, where 7 has child 9, the
        /// result is "5, 7, 8, 9".
        /// </summary>
        private string GetAllChildren()
        {
            List<IDS> lids = new List<IDS>();

            int skip_Up = 0;
            lids.Add(new IDS() { id = drMark.ID });

            // Exists rescans the whole list each round, and entries appended during the previous
            // round are picked up here through their Checked flag.
            while (lids.Exists(new Predicate<IDS>(delegate(IDS id1) { return !id1.Checked; })))
            {
                foreach (IDS id1 in lids)
                {
                    if (!id1.Checked)
                    {
                        skip_Up = id1.id;
                        id1.Checked = true;
                        break;
                    }
                }
                DataTable dt = geoPointsDBHelper.GetidsChildren(skip_Up);
                if (dt.Rows.Count > 0)
                {
                    lids.AddRange(GetChildren(dt));
                }
            }
            // The IDs are joined with ", " and no trailing separator. The first ID is detected by
            // the result still being empty.
            var result = string.Empty;
            foreach (IDS id1 in lids)
            {
                if (result == "")
                {
                    result += id1.id.ToString();
                }
                else
                {
                    result = String.Concat(result, ", ", id1.id.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// Turns each row's ID column into a new IDS entry, so GetAllChildren can queue those IDs
        /// for their own child queries.
        /// </summary>
        private List<IDS> GetChildren(DataTable dt)
        {
            List<IDS> lids = new List<IDS>();

            foreach (DataRow row1 in dt.Rows)
            {
                lids.Add(new IDS() { id = Convert.ToInt32(row1["ID"]) });
            }
            return lids;
        }
        /// <summary>
        /// Walks up from Mark's parent and returns the ancestor IDs nearest first, joined with ",
        /// ". If the parent column is null, the result is an empty string.
        /// </summary>
        private string GetAllParents()
        {
            var result = string.Empty;
            if (!Mark.IsPARENT_IDNull())
            {
                for (int id = Mark.PARENT_ID; id != -1; )
                {
                    if (result == "")
                    {
                        result += id.ToString();
                    }
                    else
                    {
                        result = String.Concat(result, ", ", id.ToString());
                    }
                    // Column 1 of the first returned row holds the next parent ID. DBNull there
                    // ends the climb, because id becomes -1, the loop's stop value.
                    DataTable dt = geoPointsDBHelper.GetidsParent(id); 
                    id = (dt.Rows[0][1] == DBNull.Value )? -1 : Convert.ToInt32(dt.Rows[0][1]);

                }
            }
            return result;
        }
    }


}
