/*
 * Drives the order-results grid and the geo-point grid beneath it on the topographic work summary
 * form. Focusing a result reloads its geo points, stations, vertices and plan sheets, all keyed by
 * OR_ID, and then refreshes the navigator buttons of the three grids. The status code "H" on a
 * result or a geo point is checked throughout to disable menu items and buttons, to hide edit
 * commands and to send double-clicks to read-only viewing. Geo points are shown, added and edited
 * through the modal frmGeoItemEditortp. Saves and removals go through _dbhelper, and each one is
 * followed by rebinding grWorkGeo from geoPointsDBHelper. FODExport writes the dataset of the
 * focused result to an XML file chosen by the user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using DRARARO_Utils;
using DRARARO_Utils.Common;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using GarveVel.GeoItem;
using DevExpress.Utils;
using DRARARO_Utils.GridEx;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using GarveVel.TopoPlan.TopoPlanDS;
using DRARARO_ClassifiersCore;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DRARARO_Domain;
using System.IO;
using Microsoft.Win32;
using DevExpress.XtraRichEdit;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;

namespace GarveVel.TopoPlan
{   
    /// <summary>
    /// форма "сводка по топографо-геодезическим работам в районе ..."
    /// </summary>
    public partial class PlanOrders : VelmelinXtraForm
    {
        #region Обработчики событий для результатов выполненя
        #region разное
        /// <summary>
        /// Shows the shared orResRowMenu in place of the grid's own row menu. Item enabling is
        /// recomputed on every call from the current row counts and the focused result's status.
        /// </summary>
        void viewOrderResults_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Negative row handles are group rows or points with no data row under them. The row
            // menu is suppressed there.
            if (e.HitInfo.RowHandle < 0 && e.MenuType == GridMenuType.Row)
            {
                // Leaves the handler before any item is enabled or the menu is shown. This happens
                // when the parent orders grid is empty.
                e.Allow = false;
                return;
            }
            //неактивные пункты меню для без данных
            if (viewOrders.RowCount == 0) return;
            // With no results, items 0 and 2 to 8 are disabled. Item 1 is never set here, so it
            // keeps whatever state the previous call left.
            bool _enabled = viewOrderResults.RowCount != 0;
            orResRowMenu.Items[0].Enabled = _enabled;
            orResRowMenu.Items[2].Enabled = _enabled;
            orResRowMenu.Items[3].Enabled = _enabled;
            orResRowMenu.Items[4].Enabled = _enabled;
            orResRowMenu.Items[5].Enabled = _enabled;
            orResRowMenu.Items[6].Enabled = _enabled;
            orResRowMenu.Items[7].Enabled = _enabled;
            orResRowMenu.Items[8].Enabled = _enabled;

            //Выполненные заказы не могут быть изменены
            if (viewOrderResults.GetFocusedRowCellValue("OR_STATUS") != null)
            {
                // For a result with status "H", items 2, 3 and 4 are disabled on top of the count
                // rule. For example, a focused "H" result among 3 rows gets items 0 and 5 to 8
                // enabled and items 2 to 4 disabled.
                if (viewOrderResults.GetFocusedRowCellValue("OR_STATUS").ToString() == "H")
                {
                    orResRowMenu.Items[2].Enabled =
                    orResRowMenu.Items[3].Enabled =
                    orResRowMenu.Items[4].Enabled = false;
                }
            }

            gridOrderResults.MenuManager.ShowPopupMenu(
                                                             orResRowMenu,
                                                             gridOrderResults,
                                                             e.Point
                                                           );
            // Once ShowPopupMenu returns, every item is set back to enabled. The next call
            // therefore starts from a fully enabled menu, and item 1 stays enabled.
            for (int i = 0; i < orResRowMenu.Items.Count; i++)
            {
                orResRowMenu.Items[i].Enabled = true;
            }
            
        }
        #endregion разное


        /// <summary>
        /// Exports the ORDER_RESULT_GEODESY row for OR_ID. It returns silently if that row is
        /// missing. The steps run in order: pick a file, remember its folder, clear any old file,
        /// ask about coordinate rounding, then write the dataset returned by
        /// GetFullDataSetForExport.
        /// </summary>
        private void FODExport()
        {
            TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow or =
                _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);

            if (or == null)
                return;

            string strFileName = "";
            SaveFileDialog sfd = new SaveFileDialog();
            // The last export folder is read from the user's registry values. If no value is
            // stored, the dialog opens in the application's startup folder.
            object o = CommonUtils.getUserAppDataRegistryValue("FormularGeoExportPath");
            sfd.InitialDirectory = o == null ? Application.StartupPath : o.ToString();
            sfd.DefaultExt = "xml";
            sfd.SupportMultiDottedExtensions = true;
            // The suggested name uses OR_NAME when it is set and the order's permanent number
            // otherwise. Illegal characters are removed before the name is wrapped as
            // fd_<name>.xml.
            string _name = or.ORDERSRow.ORDER_PERM_NUM;
            if(!or.IsOR_NAMENull())
                _name = or.OR_NAME;

            sfd.FileName = String.Format("fd_{0}.xml"
                , CommonUtils.RemoveIllegalFileNameSymbols(_name));
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                strFileName = sfd.FileName;
            }
            else
                return;
            // Remembers the chosen folder for the next export.
            CommonUtils.setUserAppDataRegistryValue("FormularGeoExportPath", Path.GetDirectoryName(sfd.FileName));
            // File.Create would also overwrite an existing file. Deleting it first reports a
            // locked or protected file in a message box and stops the export before any data is
            // built.
            if (File.Exists(strFileName))
            {
                try
                {
                    File.Delete(strFileName);
                }
                catch (Exception exc )
                {
                    ShowMessage.Show(exc.Message,
                        "Ошибка доступа к файлу!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Yes means the coordinates are coarsened in the exported dataset. Any other answer
            // exports them unchanged.
            bool IsRounding = ShowMessage.ShowYesNo("Выполнить загрубление координат?", "Загрубление координат") == DialogResult.Yes;
            TopoPlanDS.DSPlanOrders tds = this._dbhelper.GetFullDataSetForExport(or,IsRounding);
            FileStream fs = File.Create(strFileName);
            // WriteXml writes every table of the built dataset into the single file.
            tds.WriteXml(fs);
            fs.Close();
            ShowMessage.ShowOK("Файл успешно сохранен.", "Информация");
        }

        #region обработчики событий
        /// <summary>
        /// Replaces the navigator's default Remove, Append and Edit actions with the form's own
        /// methods. Setting e.Handled stops the built-in action from also running.
        /// </summary>
        private void gridOrderResults_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)//удалить результат выполнения
            {
                // With an empty grid, the handler returns before e.Handled is set.
                if (viewOrderResults.RowCount == 0) return;
                OrderResultRemove();
                e.Handled = true;
            }
            else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)//добавить результат выполнения
            {
                OrderResultAdd();
                e.Handled = true;
            }
            else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Edit)//редактировать результат выполнения
            {
                OrderResultEdit();
                e.Handled = true;
            }
        }

        private void viewOrderResults_DoubleClick(object sender, EventArgs e)
        {
            // Ignores double-clicks on group rows, on empty space and on handles that have no data
            // row behind them.
            if (viewOrderResults.FocusedRowHandle < 0 || viewOrderResults.GetFocusedDataRow() == null) return;
            OrderResultEdit();
        }

        private void viewOrderResults_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {//фокус сменился на другой результат выполнения
            // The flag is cleared before the row checks, so it ends up false even when the new
            // handle is not a data row.
            raiseORFocusedRowChanged = false;
            if (e.FocusedRowHandle < 0 || viewOrderResults.GetFocusedDataRow() == null)
                return;
            // Rebinding grWorkGeo, filling the stations, vertices and plan sheets, and then
            // rebinding gridPlan must happen before the navigator buttons are recomputed.
            // SetGeoItemNavigatorCommands and SetPlanNavigatorCommands read those grids.
            grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);

            // Загружаем станции и вершины из базы
            _dbhelper.FillRecordsetWithGeo(OR_ID, false);
            _dbhelper.FillRecordsetWithPlanshet(OR_ID);

            // TOPO_PLAN is rebound after FillRecordsetWithPlanshet so the grid shows the rows
            // loaded for this OR_ID.
            gridPlan.DataSource = _dbhelper.DS.TOPO_PLAN;
            SetOrderResultNavigatorCommands();
            SetGeoItemNavigatorCommands();
            SetPlanNavigatorCommands();

        }

        /// <summary>
        /// Shows results whose status equals the code for the active processing status in grey
        /// italics. All other rows keep their default look.
        /// </summary>
        private void viewOrderResults_RowStyle(object sender, RowStyleEventArgs e)
        {//покраска заказов, которые в процессе составления
            RowStyleEventArgs rv = e as RowStyleEventArgs;
            if (rv == null || rv.RowHandle < 0) return;
            if (viewOrderResults.RowCount == 0) return;
            object s = viewOrderResults.GetRowCellValue(rv.RowHandle, "OR_STATUS");
            if (s == null) return;
            // The enum value is converted to its number, and GetProcessingStatus maps that number
            // to the status string stored in OR_STATUS.
            if (s.ToString() == DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Active)))//в процессе составления
            {
                // A new italic Font is built from the current one on each styling call for a
                // matching row.
                rv.Appearance.Font = new System.Drawing.Font(rv.Appearance.Font, System.Drawing.FontStyle.Italic);
                rv.Appearance.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Append is enabled from the parent orders grid, not from the results grid. Zero results
        /// under an existing order still leaves + usable.
        /// </summary>
        private void viewOrderResults_RowCountChanged(object sender, EventArgs e)
        {//иначе при отсутствии результатов выполнения не сработает клик по + гридконтрола
            if (viewOrders.RowCount == 0)
                gridOrderResults.EmbeddedNavigator.Buttons.Append.Enabled = false;
            else
                gridOrderResults.EmbeddedNavigator.Buttons.Append.Enabled = true;

            SetGeoItemNavigatorCommands();
            SetPlanNavigatorCommands();
        }

        /// <summary>
        /// Remove and Edit are first enabled and then disabled for an "H" result. Without the
        /// reset, a button disabled on an "H" row would stay off after moving to an editable row.
        /// Append is not changed here.
        /// </summary>
        private void SetOrderResultNavigatorCommands()
        {//разрешенные и запрещенные
            gridOrderResults.EmbeddedNavigator.Buttons.Remove.Enabled = true;
            gridOrderResults.EmbeddedNavigator.Buttons.Edit.Enabled = true;
            //Если статус выпоненного заказа «Исполнено, выдано», то результат окончательно фиксирован, кнопки «Удалить», «Изменить» - заблокированы
            if (viewOrderResults.GetFocusedRowCellValue("OR_STATUS") != null)
            {
                if (viewOrderResults.GetFocusedRowCellValue("OR_STATUS").ToString() == "H")//Если статус выпоненного заказа «Исполнено, выдано»
                {
                    gridOrderResults.EmbeddedNavigator.Buttons.Remove.Enabled = false;
                    gridOrderResults.EmbeddedNavigator.Buttons.Edit.Enabled = false;
                }
            }
        }
        #endregion обработчики событий
        
        #region геопункты
        #region обработчики событий

        //открыть форму результатов геодезии

        private void viewWorkGeo_DoubleClick(object sender, EventArgs e)
        {
            // Null, "H" and "A" statuses open the point read-only. Any other status, such as "F",
            // opens the editor. object.Equals compares the boxed cell value with the literal by
            // string value.
            if (viewWorkGeo.RowCount == 0)
                return;
            if (viewWorkGeo.GetFocusedRowCellValue("STATUS") == null || object.Equals(viewWorkGeo.GetFocusedRowCellValue("STATUS"), "H") || object.Equals(viewWorkGeo.GetFocusedRowCellValue("STATUS"), "A"))
                GeoShow();
            else
                GeoEdit();
        }

        /// <summary>
        /// Handled is set before the guards for Remove and Edit. The built-in action is therefore
        /// suppressed even when the guards skip the custom one.
        /// </summary>
        private void grWorkGeo_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)//удалить результат геодезии
            {
                e.Handled = true;
                if (viewWorkGeo.RowCount == 0)
                    return;
                // Only "H" points are protected here. Unlike the double-click and the context
                // menu, the Edit button still opens "A" points in the editor.
                if (object.Equals(viewWorkGeo.GetFocusedRowCellValue("STATUS"), "H"))
                    return;
                GeoRemove();
            }
            else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)//добавить результат геодезии
            {
                GeoAdd();
                e.Handled = true;
            }
            else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Edit)//редактировать результат геодезии
            {
                e.Handled = true;
                if (viewWorkGeo.RowCount == 0)
                    return;
                if (object.Equals(viewWorkGeo.GetFocusedRowCellValue("STATUS"), "H"))
                    return;
                GeoEdit();
            }
        }
        #endregion обработчики событий

        #region меню
        /// <summary>
        /// Builds a fresh menu on every request, so the items reflect the focus and statuses at
        /// that moment. Example: a non-"H" result with a focused "A" point gives add, show, remove,
        /// show on map, add from list, add from map and remove from result. Edit is left out
        /// because the status is "A".
        /// </summary>
        GridViewMenu GeoRowMenu()
        {
            GridViewMenu menu = new GridViewMenu(viewWorkGeo);
            DXMenuItem item_show = new DXMenuItem("показать");
            DXMenuItem item_add = new DXMenuItem("добавить");
            DXMenuItem item_edit = new DXMenuItem("редактировать");
            DXMenuItem item_remove = new DXMenuItem("удалить");
            DXMenuItem item_load = new DXMenuItem("загрузить из файла");
            DXMenuItem item_addtoORfromList = new DXMenuItem("добавить к результату выполнения из списка");
            DXMenuItem item_addtoORfromMegaMap = new DXMenuItem("добавить к результату выполнения из карты");
            DXMenuItem item_RemoveFromOR = new DXMenuItem("удалить из результата выполнения");
            item_load.BeginGroup = true;
            item_addtoORfromList.BeginGroup = true;
            item_show.Image = CommonUtils.GetImage(CommonUtils.ImageType.Preview);
            item_add.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            item_remove.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);
            item_edit.Image = CommonUtils.GetImage(CommonUtils.ImageType.Modify);
            item_addtoORfromList.Image = CommonUtils.GetImage(CommonUtils.ImageType.SignPointList);
            item_addtoORfromMegaMap.Image = CommonUtils.GetImage(CommonUtils.ImageType.SignPointMap);
            item_RemoveFromOR.Image = CommonUtils.GetImage(CommonUtils.ImageType.RemovePointofOrder);


            item_show.Click += (object sender, EventArgs e) => { GeoShow(); };
            item_add.Click += (object sender, EventArgs e) => { GeoAdd(); };
            item_edit.Click += (object sender, EventArgs e) => { GeoEdit(); };
            item_remove.Click += (object sender, EventArgs e) => { GeoRemove(); };
            item_load.Click += (object sender, EventArgs e) => { GeoLoadFromExcel(); };
            item_addtoORfromList.Click += (object sender, EventArgs e) => { AddFromList(); };
            item_addtoORfromMegaMap.Click += (object sender, EventArgs e) => { AddFromMegaMap(); };
            item_RemoveFromOR.Click += (object sender, EventArgs e) => { RemoveGeoFromWork(); };

            // With no results, none of the show, add, edit or remove items are added. Only "show
            // on map" can appear, when a point row is focused.
            if (viewOrderResults.RowCount != 0)
            {
                if (!object.Equals(viewOrderResults.GetFocusedRowCellValue("OR_STATUS"), "H"))//статус выпоненного заказа «Исполнено, выдано»
                {//и указаны результаты выполнения заказа
                    menu.Items.Add(item_add);                    
                }
                    
                if (viewWorkGeo.RowCount > 0 && viewWorkGeo.FocusedRowHandle >= 0)
                {//иначе пункты редактирования не показываем
                    menu.Items.Add(item_show);
                    // Edit and remove need both the point and its result to be something other
                    // than "H". Edit is further withheld from "A" points.
                    if (!object.Equals(viewWorkGeo.GetFocusedRowCellValue("STATUS"), "H") &&
                        !object.Equals(viewOrderResults.GetFocusedRowCellValue("OR_STATUS"), "H"))//статус выпоненного заказа «Исполнено, выдано»
                    {
                        if (!object.Equals(viewWorkGeo.GetFocusedRowCellValue("STATUS"), "A"))
                            menu.Items.Add(item_edit);
                        menu.Items.Add(item_remove);
                    }
                }
            }

            DXMenuItem item_cge_show = new DXMenuItem("показать на карте");
            item_cge_show.BeginGroup = true;
            item_cge_show.Image = CommonUtils.GetImage(CommonUtils.ImageType.GeoPunkt);
            item_cge_show.Click += (object sender, EventArgs e) => { ShowOnMapGeoItem(); };
            
            if (viewWorkGeo.RowCount > 0 && viewWorkGeo.FocusedRowHandle >= 0)
            {
                menu.Items.Add(item_cge_show);
            }
            // команды для работы с результатами выполнения
            if (viewOrderResults.RowCount != 0 && !object.Equals(viewOrderResults.GetFocusedRowCellValue("OR_STATUS"), "H"))//статус выпоненного заказа «Исполнено, выдано»
            {
                menu.Items.Add(item_addtoORfromList);
                menu.Items.Add(item_addtoORfromMegaMap);
                if (viewWorkGeo.RowCount > 0)
                {
                    menu.Items.Add(item_RemoveFromOR);
                }

            }

            return menu;
        }

        /// <summary>
        /// Replaces the default grid menu with the one built by GeoRowMenu at the moment of the
        /// click.
        /// </summary>
        void viewWorkGeo_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridViewMenu menu = GeoRowMenu();
            grWorkGeo.MenuManager.ShowPopupMenu(
                                                          menu,
                                                          grWorkGeo,
                                                          e.Point
                                                         );
        }
        #endregion меню
        #region создание гридконтрола
        /// <summary>
        /// Creates the lookup editors for the point columns. It then fills them through
        /// CreateGeoItemGridCombo, which needs the editors to exist and be named first.
        /// </summary>
        void CreateGeoItemGrid()
        {

            ComboCenterType = new RepositoryItemImageComboBox();
            ComboNetWorkKind = new RepositoryItemImageComboBox();
            ComboOrg = new RepositoryItemImageComboBox();
            ComboSType = new RepositoryItemImageComboBox();
            ComboClass = new RepositoryItemImageComboBox();
            ComboRank = new RepositoryItemImageComboBox();

            // AddInGeoItemCombo passes each Name to geoPointsDBHelper.GetCombo as the key for its
            // data. Renaming an editor changes which list it receives.
            ComboCenterType.Name = "ComboCenterType";
            ComboNetWorkKind.Name = "ComboNetWorkKind";
            ComboOrg.Name = "ComboOrg";
            ComboSType.Name = "ComboSType";
            ComboClass.Name = "ComboClass";
            ComboRank.Name = "ComboRank";


            viewWorkGeo.Columns["GN_KIND"].ColumnEdit = ComboNetWorkKind;
            viewWorkGeo.Columns["S_TYPE"].ColumnEdit = ComboSType;
            viewWorkGeo.Columns["CEN_TYPE"].ColumnEdit = ComboCenterType;
            viewWorkGeo.Columns["ORGANIZATION"].ColumnEdit = ComboOrg;            
            viewWorkGeo.Columns["RankGNM"].ColumnEdit = ComboRank;
            CreateGeoItemGridCombo();
        }
        #endregion создание гридконтрола
        #region работа с комбобоксами

        /// <summary>
        /// Sets up the class/rank lookup grid: a hidden id column, a name column and a network-type
        /// column. The network-type column shows names for CLT_ID values from the network-type
        /// classifier.
        /// </summary>
        void FillrepClass()
        {
            // BeginUpdate and EndUpdate group the column and data-source changes into one refresh.
            repGrGN_CLASSRANK.BeginUpdate();
            repGrGN_CLASSRANK.DisplayMember = "name_center";

            DevExpress.XtraGrid.Columns.GridColumn cltId = repGrGN_CLASSRANK.View.Columns.AddField(CL_TYPES.CLT_ID.ToString());
            cltId.VisibleIndex = 0;
            cltId.Caption = "id";
            cltId.Visible = false;

            DevExpress.XtraGrid.Columns.GridColumn classRank = repGrGN_CLASSRANK.View.Columns.AddField(CLASSRank.name_center.ToString());
            classRank.VisibleIndex = 2;
            classRank.Caption = "Наименование";

            DevExpress.XtraGrid.Columns.GridColumn type_center = repGrGN_CLASSRANK.View.Columns.AddField(CLASSRank.type_center.ToString());
            type_center.VisibleIndex = 3;
            type_center.Caption = "Тип сети";

            repComboBox_GN_TYPE1.BeginUpdate();
            // The network-type classifier code is passed as the decimal string of its byte value.
            foreach (DataRow r in DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_NETWORK_TYPE).ToString()).Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = r["name"].ToString();
                // Value keeps the boxed type of the CLT_ID cell here, whereas AddInGeoItemCombo
                // converts its values to Int32.
                item.Value = r["CLT_ID"];
                repComboBox_GN_TYPE1.Items.Add(item);
            }
            repComboBox_GN_TYPE1.EndUpdate();
            type_center.ColumnEdit = repComboBox_GN_TYPE1;


            repGrGN_CLASSRANK.DataSource = DRARARO_ClassifiersCore.Utils.GetTermins((int)Consts.CL_Types.GBASE_MARK_CLASS, true);
            repGrGN_CLASSRANK.EndUpdate();
        }

        /// <summary>
        /// Fills the point editors in a fixed order: four classifier combos, the class/rank lookup,
        /// then ranks.
        /// </summary>
        void CreateGeoItemGridCombo()
        {
            AddInGeoItemCombo(ComboCenterType);
            AddInGeoItemCombo(ComboNetWorkKind);
            AddInGeoItemCombo(ComboOrg);
            AddInGeoItemCombo(ComboSType);

            FillrepClass();
            AddInGeoItemCombo(ComboRank);

            // The three status codes match those checked across this form: "A" current, "H"
            // history, "F" created. Items are appended, not replaced, so a second call would list
            // each status twice.
            repActiveStateCmb.Items.Add(new ImageComboBoxItem { Description = "Актуально", Value = "A" });
            repActiveStateCmb.Items.Add(new ImageComboBoxItem { Description = "История", Value = "H" });
            repActiveStateCmb.Items.Add(new ImageComboBoxItem { Description = "Создано", Value = "F" });
            
            DRARARO_ClassifiersCore.Utils.FillComboFromTermin(this.ricmbGeoState, (int)DRARARO_Utils.Consts.CL_Types.GBASE_MARK_STATE, true, CL_TYPES.CLT_ID.ToString());
        }

        /// <summary>
        /// Adds one item per row of the table returned for the combo's Name. CLT_NAME is the text
        /// and CLT_ID, converted to Int32, is the value. A null table leaves the combo unchanged.
        /// </summary>
        private void AddInGeoItemCombo(RepositoryItemImageComboBox Combo)
        {
            DataTable dt = geoPointsDBHelper.GetCombo(Combo.Name);

            if (dt != null)
            {
                Combo.BeginUpdate();
                string caption = "CLT_NAME";
                string cltID = "CLT_ID";
                foreach (DataRow dr in dt.Rows)
                {
                    ImageComboBoxItem item = new ImageComboBoxItem();
                    item.Description = dr[caption].ToString();
                    // Convert.ToInt32 throws on a DBNull CLT_ID.
                    item.Value = Convert.ToInt32((dr[cltID]));
                    Combo.Items.Add(item);
                }
                Combo.EndUpdate();
            }
        }

        #endregion работа с комбобоксами

        /// <summary>
        /// wGeoId stays 0 unless the helper fills it from the IDWorkGeo cell. A 0 result means
        /// there is no point to open.
        /// </summary>
        void GeoShow()
        {
            if (viewWorkGeo.RowCount == 0) return;
            int wGeoId = 0;
            GridHelper.GetFocusedRowPK_ID(viewWorkGeo, "IDWorkGeo", ref wGeoId);
            if (wGeoId == 0)//у геопунктов нет номера
                return;
            
            // Opens the point in View mode as a modal dialog. Nothing is saved afterwards.
            frmGeoItemEditortp ed = new frmGeoItemEditortp(_dbhelper, wGeoId, OR_ID, frmGeoItemEditortp.Mode.View, false);
            ed.ShowDialog();
        }

        void GeoAdd()
        {
            if (viewOrderResults.RowCount == 0) return;
            // The editor is created in Add mode for OR_ID. If the geodesy row for OR_ID has a
            // network id, it is passed on so the new point starts in that network.
            frmGeoItemEditortp ed = new frmGeoItemEditortp(_dbhelper, -1, OR_ID, frmGeoItemEditortp.Mode.Add, false);
            //-1 - признак того, что для отображения геодезии новый геопункт
                        
            //проставляем id сети у геопункта, если в результате выполнения был указан ТГС
            TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow or =
                _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
            if (!or.IsGB_NETWORK_IDNull())
                ed.Net_id = or.GB_NETWORK_ID;

            // ShowDialog is attempted only while the editor has not been disposed.
            if (!ed.IsDisposed && ed.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The new mark and station are saved with OR_ID, and the grid is rebound. The loop
                // then focuses the row whose IDWorkGeo equals the new mark's ID. It has no break,
                // so the last match wins.
                _dbhelper.SaveGeoEntityToDB(ed.Mark, ed.Station, OR_ID);
                grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);
                
                for (int rind = 0; rind < viewWorkGeo.RowCount; rind++)
                {//переходим на только что созданную запись
                    if (Convert.ToInt32(viewWorkGeo.GetRowCellValue(rind, viewWorkGeo.Columns["IDWorkGeo"])) == ed.Mark.ID)
                        viewWorkGeo.FocusedRowHandle = rind;
                }
            }
        }

        void GeoEdit()
        {
            if (viewWorkGeo.RowCount == 0) return;
            int wGeoId = 0;
            GridHelper.GetFocusedRowPK_ID(viewWorkGeo, "IDWorkGeo", ref wGeoId);
            if (wGeoId == 0)//у геопунктов нет номера
                return;

            // The position is remembered by row handle, not by ID. If the rebound list comes back
            // in a different order, a different row gets focus.
            int curSelIndex = viewWorkGeo.FocusedRowHandle;

            frmGeoItemEditortp ed = new frmGeoItemEditortp(_dbhelper, wGeoId, OR_ID, frmGeoItemEditortp.Mode.Edit, false);

            if (!ed.IsDisposed && ed.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Edit saves with -1 in the place where GeoAdd passes OR_ID.
                _dbhelper.SaveGeoEntityToDB(ed.Mark, ed.Station, -1);                
                grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);
                viewWorkGeo.FocusedRowHandle = curSelIndex;
            }   
        }

        void GeoRemove()
        {
            if (viewWorkGeo.RowCount == 0) return;
            int wGeoId = 0;
            GridHelper.GetFocusedRowPK_ID(viewWorkGeo, "IDWorkGeo", ref wGeoId);
            if (wGeoId == 0)//у геопунктов нет номера
                return;

            // After confirmation, the outcome depends on the mark's status. "A" becomes "H" on the
            // mark and its station and is sent to history. "F" is marked for deletion. Any other
            // status, such as "H", is left unchanged.
            if (DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                TopoPlanDS.DSPlanOrders.GBASE_MARKRow  mrow = _dbhelper.DS.GBASE_MARK.FindByID(wGeoId);
                
                if (mrow.STATUS == "A")
                {
                    mrow.STATUS = "H";
                    mrow.GBASE_STATIONRow.STATUS = "H";
                    _dbhelper.MarkRowToHistory(mrow);
                }
                else if(mrow.STATUS == "F")
                    _dbhelper.MarkRowToDelete(mrow);
                // The grid is rebound from the helper after every confirmed removal, whichever
                // status branch ran.
                grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);
            }
        }

        //загрузить результат (станции и вершины) из файла - т.е. создать новый результат выполнения
        void GeoLoadFromExcel()
        {
        }
        #endregion геопункты
        #endregion
    }
}
