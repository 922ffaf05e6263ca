/*
 * Sets up and drives the borehole properties form, working from the shared _dataRow, _bh_kind,
 * _mode, _dbhelper, _or_id and _bh_id. On load the form is sized to the screen, the
 * main-properties popup is placed and the STATUS list is filled before FormLoad runs. The caption
 * and read-only state come from the borehole kind, name, status and mode, with edit rights checked
 * in the database. BH_KIND_Controls_Switch chooses which tab pages, grids and pressure-factor
 * combos show for the current kind, and binds each grid to data from _dbhelper. OK and Apply both
 * validate first and reopen the popup on errors. After a save, Apply switches Create to Edit and
 * reloads the form, labs and files.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using CommonUtils = DRARARO_Utils.CommonUtils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace GarveVel
{
    public partial class BorehollProps : XtraForm
    {
        /// <summary>
        /// Only wells and water tests (GidroProbing) get type choices. For every
        /// other kind the list stays empty. Item values are bytes 1–6, so BH_TYPE must be read back
        /// as a byte.
        /// </summary>
        private void FillBHTYPE()
        {
            // Items are only added here and the list is never cleared, so what the combo holds
            // depends on this running once per form.
            if (_bh_kind == Consts.BorehollKind.BoreHollWell)
            {
                ImageComboBoxItem hpItem = new ImageComboBoxItem {Value = (byte)1, Description = "простая"};
                BH_TYPE.Properties.Items.Add(hpItem);
                hpItem = new ImageComboBoxItem();
                hpItem.Value = (byte)2;
                hpItem.Description = "геотехническая";
                BH_TYPE.Properties.Items.Add(hpItem);
            }
            if (_bh_kind == Consts.BorehollKind.ГидрогеологИспытание)
            {
                ImageComboBoxItem hpItem = new ImageComboBoxItem();
                hpItem.Value = (byte)3;
                hpItem.Description = "налив";
                BH_TYPE.Properties.Items.Add(hpItem);
                hpItem = new ImageComboBoxItem();
                hpItem.Value = (byte)4;
                hpItem.Description = "экспресс-налив";
                BH_TYPE.Properties.Items.Add(hpItem);
                hpItem = new ImageComboBoxItem();
                hpItem.Value = (byte)5;
                hpItem.Description = "откачка";
                BH_TYPE.Properties.Items.Add(hpItem);
                hpItem = new ImageComboBoxItem();
                hpItem.Value = (byte)6;
                hpItem.Description = "экспресс-откачка";
                BH_TYPE.Properties.Items.Add(hpItem);
            }
        }
        /// <summary>
        /// Builds captionText in four parts: kind label, " - name" when BH_NAME is set, " - status
        /// name", then a mode suffix. For example, a well named 12 in Browse mode gives "Скважина -
        /// 12 - &lt;status&gt; (просмотр)". For a kind not listed in the switch, captionText keeps
        /// its earlier value and the parts are appended to it.
        /// </summary>
        private void SetFormCaption()
        {
            // The kind comes from the row's BH_KIND, not from the _bh_kind field used by the other
            // setup methods.
            switch ((Consts.BorehollKind) _dataRow.BH_KIND)
            {
                case Consts.BorehollKind.BoreHollWell:
                    captionText = "Скважина"; break;
                case Consts.BorehollKind.СтатическоеЗондирование:
                    captionText = "ТСЗ"; break;
                case Consts.BorehollKind.ДинамическоеЗондирование:
                    captionText = "ТДЗ"; break;
                case Consts.BorehollKind.ШтампИспытание:
                    captionText = "Штамповые испытания"; break;
                case Consts.BorehollKind.ГидрогеологИспытание:
                    captionText = "Гидрогеологические испытания"; break;
                case Consts.BorehollKind.PressiometrTests:
                    captionText = "Прессоиметрические испытания"; break;
            }
            
            if (!_dataRow.IsBH_NAMENull())
                captionText += " - " + _dataRow.BH_NAME;
            
            // The status part is added whether or not a name was present.
            captionText += " - " + Consts.GetObjectStatusName(_dataRow.STATUS);
            
            switch (_mode)
            {
                case CommonUtils.FormMode.Browse:
                    captionText += " (просмотр)";
                    SetFormReadonly();
                    break;
                case CommonUtils.FormMode.Create:
                    captionText += " (создание)";
                    break;
                case CommonUtils.FormMode.Edit:
                    // In Edit mode the form stays editable if the order result is editable, and
                    // failing that, if the borehole itself is. Only when both checks fail does the
                    // form turn read-only.
                    if (Utils.IsOrderResultEditable(_dbhelper, Convert.ToInt32(_or_id)))
                        captionText += " (редактирование)";
                    else
                    {
                        if (Utils.IsBorehollEditable(_dbhelper, Convert.ToInt32(_bh_id)))
                            captionText += " (редактирование)";
                        else
                        {
                            captionText += " (только просмотр)";
                            SetFormReadonly();
                        }
                    }
                    break;
            }
            Text = captionText;
            // Copy buttons in the geotech control are offered only once the borehole exists, that
            // is, in any mode other than Create.
            this.ucGeotech1.ucEnableCopyButtons = _mode != CommonUtils.FormMode.Create;
        }

        /// <summary>
        /// Fills the header labels. Order data is always shown, and borehole data only outside
        /// Create mode.
        /// </summary>
        private void SetTopData()
        {
            // Uses the first linked ORDER_RESULT_BOREHOLL row, so at least one such row must
            // exist. If its order row is not yet in the dataset, it is loaded here so that
            // ORDERSRow resolves on the next line.
            if (_dataRow.GetORDER_RESULT_BOREHOLLRows()[0].ORDER_RESULTRow.ORDERSRow == null)
                _dbhelper.AppendOrderToDatset(_dataRow.GetORDER_RESULT_BOREHOLLRows()[0].ORDER_RESULTRow.ORDER_ID);
            lblOrderPermNum.Text = _dataRow.GetORDER_RESULT_BOREHOLLRows()[0].ORDER_RESULTRow.ORDERSRow.ORDER_PERM_NUM;
            if (!_dataRow.GetORDER_RESULT_BOREHOLLRows()[0].ORDER_RESULTRow.IsOR_INV_NUMNull())
                lblORInvNum.Text = _dataRow.GetORDER_RESULT_BOREHOLLRows()[0].ORDER_RESULTRow.OR_INV_NUM;
            // In Create mode the borehole labels are left as they are.
            if (_mode != CommonUtils.FormMode.Create)
            {
                // BH_TYPE is cast to BorehollType and looked up in BorehollTypeDict, so the stored
                // value must be a key of that dictionary.
                if (!_dataRow.IsBH_TYPENull())
                    lblBHType.Text = DRARARO_Utils.Consts.BorehollTypeDict[(DRARARO_Utils.Consts.BorehollType)_dataRow.BH_TYPE];
                lblCoordX.Text = _dataRow.BH_COORD_X.ToString();
                lblCoordX.ToolTip = lblCoordX.Text;
                if (!_dataRow.IsBH_COORD_YNull())
                {
                    lblCoordY.Text = _dataRow.BH_COORD_Y.ToString();
                    lblCoordY.ToolTip = lblCoordY.Text;
                }
                if (!_dataRow.IsBH_COORD_ZNull())
                {
                    lblCoordZ.Text = _dataRow.BH_COORD_Z.ToString();
                    lblCoordZ.ToolTip = lblCoordZ.Text;
                }
                if (!_dataRow.IsBH_DEPTHNull()) 
                    lblBHDepth.Text = _dataRow.BH_DEPTH.ToString();
                // Formatted as a short date in the current culture.
                lblBHBoreDate.Text = _dataRow.BH_DATE_BORE.ToShortDateString(); 
            }
        }

        /// <summary>
        /// Disables every control through SetControlsState, then re-enables only the buttons for
        /// viewing and leaving. The re-enabling has to come after the global disable. Hiding OK and
        /// Apply removes both save paths.
        /// </summary>
        private void SetFormReadonly()
        {
            CommonUtils.SetControlsState(this, false);
            btnShowGeoColumn.Enabled = true;
            btnShowProbingGraph.Enabled = true;
            btnOK.Visible = false;
            btnApply.Visible = false;
            btnCancel.Enabled = true;
            btnShowMainProps.Enabled = true;
            btnCancel.Text = "Выход";
        }

        /// <summary>
        /// Adds one item per entry in BorehollKindDict, with byte values running from 1 to Count,
        /// so kinds are taken to be numbered from 1 without gaps. With 6 entries the values are 1
        /// to 6. The item matching _bh_kind is selected as it is added.
        /// </summary>
        private void FillBorehollCombos()
        {
            BH_KIND.Properties.Items.Clear();
            for (byte i = 1; i <= Consts.BorehollKindDict.Count; i++)
            {
                int ind = BH_KIND.Properties.Items.Add(new ImageComboBoxItem(Consts.GetBorehollKindName((Consts.BorehollKind)i), i));
                if (Convert.ToInt32(_bh_kind) == i)
                    BH_KIND.SelectedIndex = ind;
            }
        }

        /// <summary>
        /// Builds the lookup source for repGeotechGrid from the GEOTECH_BODY schema plus GI_NAME
        /// and GI_CODE. Row 0 is a placeholder with every id set to 0 and the name "&lt;нет&gt;".
        /// It is followed by the current order's geotech bodies, each enriched with its geo index
        /// name and code.
        /// </summary>
        private void FillCmbGeotech()
        {
            DataTable dt = DRARARO_ClassifiersCore.DBHelper.GetGeoIndexes();
            // Clone copies only the schema, so dtComp starts with no rows.
            DataTable dtComp = _dbhelper.DS.GEOTECH_BODY.Clone();
            dtComp.Columns.Add("GI_NAME", typeof(string));
            dtComp.Columns.Add("GI_CODE", typeof(string));
            DataRow newRow = dtComp.NewRow();
            newRow["GB_ID"] = 0;
            newRow["SD_ID"] = 0;
            newRow["OR_ID"] = 0;
            newRow["GB_NMB"] = 0;
            newRow["STATUS"] = "A";
            newRow["GI_NAME"] = "";
            newRow["GB_NAME"] = "<нет>";
            dtComp.Rows.Add(newRow);
            // The filter text is built by concatenating _or_id.
            foreach (DRARARO_Utils.DBAccess.Main.GEOTECH_BODYRow row in _dbhelper.DS.GEOTECH_BODY.Select("OR_ID=" + _or_id))
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    dtComp.ImportRow(row);
                    // The name and code stay empty when the soil description has no GI_ID or the
                    // classifier table has no matching GI_ID.
                    if (!row.SOIL_DESCRIPTIONRow.IsGI_IDNull())
                    {
                        DataRow[] rows = dt.Select("GI_ID=" + row.SOIL_DESCRIPTIONRow.GI_ID);
                        if (rows.Length > 0)
                        {
                            // Rows.Count - 1 is the row that ImportRow just appended.
                            dtComp.Rows[dtComp.Rows.Count - 1]["GI_NAME"] = rows[0]["GI_NAME"];
                            dtComp.Rows[dtComp.Rows.Count - 1]["GI_CODE"] = rows[0]["GI_CODE"];
                        }
                    }
                }
            }
            repGeotechGrid.DataSource = dtComp;
        }

        /// <summary>
        /// Resets the probing-graph button and import menu to visible, then hides or shows pages
        /// and binds grids for the current _bh_kind. Kinds not listed keep the controls as they
        /// were.
        /// </summary>
        private void BH_KIND_Controls_Switch()
        {
            btnShowProbingGraph.Visible = true;
            ddbImportData.Visible = true;
            ImageComboBoxItem cmbItem;
            switch (_bh_kind)
            {
                case Consts.BorehollKind.BoreHollWell:
                    pageProbing.PageVisible = false;
                    pageStamp.PageVisible = false;
                    pageHygro.PageVisible = false;
                    pagePress.PageVisible = false;
                    DataTable dtPairs = _dbhelper.DS.BOREHOLL_LINK.Clone();
                    dtPairs.Columns.Add("BH_NAME_PARENT", typeof (string));
                    dtPairs.Columns.Add("BH_NAME_CHILD", typeof (string));
                    dtPairs.Columns.Add("BH_KIND_CHILD", typeof (string));
                    _dbhelper.GetBorehollPairs(_or_id).Select("BH_ID_PARENT=" + _bh_id).CopyToDataTable(dtPairs,LoadOption.OverwriteChanges);
                    ddbImportData.Visible = false;
                    // The 28-pixel shrink happens only while isFirstLoad is set, so a later call
                    // does not shrink the popup again.
                    if (isFirstLoad)
                    {
                        popupMainProps.Height = popupMainProps.Height - 28;
                    }
                    break;
                case Consts.BorehollKind.СтатическоеЗондирование:
                    lblBH_TYPE.Enabled = false;
                    BH_TYPE.Enabled = false;
                    pageStratums.PageVisible = false;
                    pageLabs.PageVisible = false;
                    pageStamp.PageVisible = false;
                    pageHygro.PageVisible = false;
                    pagePress.PageVisible = false;
                    pageProbing.PageVisible = true;
                    gridProbingStatic.Visible = true;
                    gridProbingDynamic.Visible = false;
                    gridProbingStatic.DataSource = _dbhelper.GetBorehollStatics(_bh_id);
                    DataTable dtPress = _dbhelper.GetPressureFactors();
                    
                    CLU_ID_HEADR.Properties.Items.Clear();
                    CLU_ID_LATR.Properties.Items.Clear();

                    // A placeholder with a null Value sits at index 0 in both combos and stands
                    // for an unknown factor.
                    cmbItem = new ImageComboBoxItem
                              {
                                  Value = null,
                                  Description = "<неизвестно>"
                              };
                    CLU_ID_HEADR.Properties.Items.Add(cmbItem);
                    CLU_ID_LATR.Properties.Items.Add(cmbItem);

                    foreach (DataRow row in dtPress.Rows)
                    {
                        cmbItem = new ImageComboBoxItem
                                  {
                                      Value = Convert.ToInt32(row["CLU_ID"]),
                                      Description = row["CLU_CODE"].ToString()
                                  };
                        CLU_ID_HEADR.Properties.Items.Add(cmbItem);
                        // If the row has no CLU_ID_HEADR, the placeholder is selected. Otherwise
                        // the item whose CLU_ID equals the stored id is selected. If no factor
                        // matches, the selection stays where it was.
                        if (_dataRow.IsCLU_ID_HEADRNull()) CLU_ID_HEADR.SelectedIndex = 0;
                        else
                            if (Convert.ToInt32(cmbItem.Value) == _dataRow.CLU_ID_HEADR) CLU_ID_HEADR.SelectedItem = cmbItem;

                        // A separate item object is built for CLU_ID_LATR with the same value and
                        // code.
                        cmbItem = new ImageComboBoxItem
                                  {
                                      Value = Convert.ToInt32(row["CLU_ID"]),
                                      Description = row["CLU_CODE"].ToString()
                                  };
                        CLU_ID_LATR.Properties.Items.Add(cmbItem);
                        if (_dataRow.IsCLU_ID_LATRNull()) CLU_ID_LATR.SelectedIndex = 0;
                        else
                            if (Convert.ToInt32(cmbItem.Value) == _dataRow.CLU_ID_LATR) CLU_ID_LATR.SelectedItem = cmbItem;
                    }
                    lblCLU_ID_HEADR.Visible = true;
                    CLU_ID_HEADR.Visible = true;
                    lblCLU_ID_LATR.Visible = true;
                    CLU_ID_LATR.Visible = true;
                    // The GRII load submenu is shown for static probing and hidden for dynamic
                    // probing.
                    submStaticLoadGRII.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    break;
                // Dynamic probing reuses the CLU_ID_HEADR combo under a different label.
                case Consts.BorehollKind.ДинамическоеЗондирование:
                    lblBH_TYPE.Enabled = false;
                    BH_TYPE.Enabled = false;
                    pageStratums.PageVisible = false;
                    pageLabs.PageVisible = false;
                    pageStamp.PageVisible = false;
                    pageHygro.PageVisible = false;
                    pagePress.PageVisible = false;
                    gridProbingStatic.Visible = false;
                    gridProbingDynamic.Visible = true;
                    ddbImportData.Visible = true;
                    submStaticLoadGRII.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    gridProbingDynamic.DataSource = _dbhelper.GetBorehollDynamics(_bh_id);
                    lblCLU_ID_HEADR.Visible = true;
                    lblCLU_ID_HEADR.Text = "Условное динамическое сопротивление";
                    CLU_ID_HEADR.Visible = true;
                    CLU_ID_HEADR.Width = 60;
                    // The shift is relative to the current location, so each run of this branch
                    // moves the combo another 45 pixels to the right.
                    CLU_ID_HEADR.Location = new Point(CLU_ID_HEADR.Location.X + 45, CLU_ID_HEADR.Location.Y);
                    DataTable dt = _dbhelper.GetPressureFactors();
                    CLU_ID_HEADR.Properties.Items.Clear();
                    cmbItem = new ImageComboBoxItem
                                  {
                                      Value = null,
                                      Description = "<неизвестно>"
                                  };
                    CLU_ID_HEADR.Properties.Items.Add(cmbItem);
                    foreach (DataRow row in dt.Rows)
                    {
                        cmbItem = new ImageComboBoxItem
                                  {
                                      Value = Convert.ToInt32(row["CLU_ID"]),
                                      Description = row["CLU_CODE"].ToString()
                                  };
                        CLU_ID_HEADR.Properties.Items.Add(cmbItem);
                        // Uses the same selection rule as the static branch: the placeholder when
                        // the value is null, otherwise the item with the matching CLU_ID.
                        if (_dataRow.IsCLU_ID_HEADRNull()) CLU_ID_HEADR.SelectedIndex = 0;
                        else
                        if (Convert.ToInt32(cmbItem.Value) == _dataRow.CLU_ID_HEADR) CLU_ID_HEADR.SelectedItem = cmbItem;
                    }
                    break;
                case Consts.BorehollKind.ШтампИспытание:
                    lblBH_TYPE.Enabled = false;
                    BH_TYPE.Enabled = false;
                    pagePress.PageVisible = false;
                    pageProbing.PageVisible = false;
                    pageHygro.PageVisible = false;
                    gridStamp.DataSource = _dbhelper.GetBorehollPressProbing(_bh_id);
                    break;
                case Consts.BorehollKind.ГидрогеологИспытание:
                    pageStamp.PageVisible = false;
                    pageProbing.PageVisible = false;
                    pagePress.PageVisible = false;
                    pageHygro.PageVisible = true;
                    gridHydro.DataSource = _dbhelper.GetBorehollGidroProbing(_bh_id);
                    break;
                case Consts.BorehollKind.PressiometrTests:
                    lblBH_TYPE.Enabled = false;
                    BH_TYPE.Enabled = false;
                    pageStamp.PageVisible = false;
                    pageProbing.PageVisible = false;
                    pageHygro.PageVisible = false;
                    gridPress.DataSource = _dbhelper.GetBorehollPressProbing(_bh_id);
                    break;
            }
        }

        /// <summary>
        /// Resizes only when the form is wider or taller than the primary working area. It then
        /// becomes the area minus 100 by 50 pixels and is centred. Example: in a 1920x1040 area, a
        /// 2000-wide form becomes 1820x990 with Left = 960 - 910 = 50 and Top = 520 - 495 = 25.
        /// </summary>
        private void AdjustForm()
        {
            int scrWidth = Screen.PrimaryScreen.WorkingArea.Size.Width - 100;
            int scrHeight = Screen.PrimaryScreen.WorkingArea.Size.Height - 50;
            if (Width > Screen.PrimaryScreen.WorkingArea.Size.Width || Height > Screen.PrimaryScreen.WorkingArea.Size.Height)
            {
                Width = scrWidth;
                Height = scrHeight;

                // Centring uses only the working area's size, not its position, so the area is
                // assumed to start at the screen origin.
                Top = Screen.PrimaryScreen.WorkingArea.Size.Height / 2 - Height / 2;
                Left = Screen.PrimaryScreen.WorkingArea.Size.Width / 2 - Width / 2;
            }
            CenterControls();
        }

        private void CenterControls()
        {
            // Centres the panel horizontally. For a 1000-pixel-wide form and a 600-pixel panel,
            // Left is 200.
            pnlDataControls.Left = Width / 2 - pnlDataControls.Width / 2;
        }

        /// <summary>
        /// Order matters here. The form is sized before the popup is placed, and STATUS is filled
        /// before FormLoad runs.
        /// </summary>
        private void BorehollProps_Load(object sender, EventArgs e)
        {
            GridHelper.SetRowColors(gridProbingStatic, false);
            GridHelper.SetRowColors(gridProbingDynamic, false);
            GridHelper.SetRowColors(gridStratum, false);
            GridHelper.SetRowColors(gridDirectives);
            AdjustForm();
            errorProvider1.Clear();
            // Places the popup just below the button's parent, with its right edge 5 pixels past
            // parent.Left + button width.
            popupMainProps.Left = btnShowMainProps.Parent.Left + btnShowMainProps.Width - popupMainProps.Width + 5;
            popupMainProps.Top = btnShowMainProps.Parent.Top + btnShowMainProps.Parent.Height - 5;
            popupMainProps.BringToFront();
            FillStatuses();
            FormLoad();
        }

        private void BorehollProps_Resize(object sender, EventArgs e)
        {
            CenterControls();
            // On resize the popup is pinned 30 pixels from the right edge and 2 pixels below the
            // top panel. This replaces the placement made in Load.
            popupMainProps.Location = new Point(Width - popupMainProps.Width - 30,pnlTopData.Height + 2);
        }

        /// <summary>
        /// Clears and refills the six statuses in a fixed order. Values come from
        /// GetProcessingStatus and labels from GetObjectStatusName, the same call the caption uses.
        /// </summary>
        private void FillStatuses()
        {
            STATUS.Properties.Items.Clear();
            STATUS.Properties.Items.Add(new ImageComboBoxItem
                {
                    Value = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.ТочкаЗадания),
                    Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus((int)Consts.ProcessingStatus.ТочкаЗадания))
                });
            STATUS.Properties.Items.Add(new ImageComboBoxItem
                {
                    Value = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active),
                    Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Active))
                });
            STATUS.Properties.Items.Add(new ImageComboBoxItem
                {
                    Value = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.CommitProcessing),
                    Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus((int)Consts.ProcessingStatus.CommitProcessing))
                });
            STATUS.Properties.Items.Add(new ImageComboBoxItem
                {
                    Value = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Canceled),
                    Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Canceled))
                });
            STATUS.Properties.Items.Add(new ImageComboBoxItem
                {
                    Value = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.EditProcessing),
                    Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus((int)Consts.ProcessingStatus.EditProcessing))
                });
            STATUS.Properties.Items.Add(new ImageComboBoxItem
                {
                    Value = Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Outer),
                    Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus((int)Consts.ProcessingStatus.Outer))
                });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When validation fails, the main-properties popup is shown again and nothing is
            // saved.
            if (ExistsInputErrors())
            {
                popupMainProps.Show();
                return;
            }
            // The form closes only when SaveData reports success, so a failed save leaves it open.
            if(SaveData())
                this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (ExistsInputErrors())
            {
                popupMainProps.Show();
                return;
            }
            // Repaints before the wait cursor is set for the save.
            Refresh();
            Cursor = Cursors.WaitCursor;
            if (!SaveData())
            {
                // On a failed save the cursor is restored and the form is not reloaded.
                Cursor = Cursors.Default;
                return;
            }
            // After the first successful save the record exists, so FormLoad and later saves run
            // in Edit mode.
            if(_mode == CommonUtils.FormMode.Create)
                _mode = CommonUtils.FormMode.Edit;
            FormLoad();
            ucLabData1.LoadLabs(true);
            // Files reload only when _osb_id is non-empty. The call runs through
            // ExecManager.ExecuteCode with a one-element AppType array.
            DRARARO_Utils.Common.ExecManager.ExecuteCode(() =>
            {
                if (!string.IsNullOrEmpty(_osb_id))
                    ucFiles1.LoadData(Convert.ToInt32(_osb_id));
            }, new Consts.AppType[1]);
            Cursor = Cursors.Default;
        }
    }
}
