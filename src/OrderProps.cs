/*
 * Lets the user view, create or edit one order record and its address, working against one of two
 * data back ends chosen by the constructor: MainDBHelper with ORDERSRow, or geoPointsDS with
 * DSOrders.ORDERSRow. _mdHelper records which one, and every method that touches rows or the
 * database switches on it. On Load, FormLoad sets the caption and read-only state from the mode,
 * fills the lookups and copies the row into the controls. OK runs ExistsInputErrors, then SaveData
 * writes the controls back into the rows and saves before the form closes. FormClosing keeps the
 * form open while the address popup is showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DRARARO_ClassifiersCore;
using DRARARO_Utils;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;
using DRARARO_Utils.CommonServices;
using AppContext = DRARARO_Utils.CommonServices.AppContext;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.DBAccess.DataSets;
using static DRARARO_Utils.DBAccess.Main;
using GarveVel.GeoItem;
using GarveVel.GeoItem.GeoItemDS;
using GarveVel.TopoPlan.TopoPlanDS;


namespace GarveVel
{
    public partial class OrderProps : XtraForm
    {
        //выбранная строка ВНИМАНИЕ: теже данные есть и в других DS и в других формах тоже есть свои строки приведенные к типу других DS 
        private ORDERSRow _orderRow;
        /// <summary>
        /// Order row in GeoItem mode; it stays null for a new order until SaveData creates it.
        /// </summary>
        private DSOrders.ORDERSRow _orderRow2;

        /// <summary>
        ///Строка заказа ТПО.
        /// </summary>
        private DSPlanOrders.ORDERSRow _orderRow3;
        /// <summary>
        /// First address row of _orderRow, or null if the order has none yet; SaveData creates or
        /// drops it.
        /// </summary>
        private ADDRESSRow _addressRow;
        /// <summary>
        /// GeoItem counterpart of _addressRow, taken from the first address row of _orderRow2.
        /// </summary>
        private DSOrders.ADDRESSRow _addressRow2;
        /// <summary>
        /// Заказ другой DS в одной из которых 3 версии ORDERSRow
        /// </summary>
        private DSPlanOrders.ADDRESSRow _addressRow3;
        /// <summary>
        /// Режим формы добавление/редактирование/просмотр
        /// </summary>
        private FormMode _mode;

        /// <summary>
        /// Back end in Orders mode; only one of _dbhelper and _dbhelper2 is set per instance.
        /// </summary>
        private MainDBHelper _dbhelper;
        private geoPointsDS _dbhelper2;
        private topoOrders _dbhelper3;

        /// <summary>
        /// Executor organisations bound to CLT_ID_EXECUTOR. Its first column is made the primary
        /// key so GetOrgs can test Rows.Contains by CLT_ID before importing the order's own
        /// executor.
        /// </summary>
        private readonly DataTable _orgTabls;

        /// <summary>
        /// Вспомогательный тип для упрощения логики - чтобы из геологии не было зависимости с Топо
        /// </summary>
        private _modeHelper _mdHelper;

        /// <summary>
        /// Id of the edited order, 0 for a new one. It is passed to the editability and
        /// duplicate-number checks, and SaveData refreshes it from the saved row so the caller can
        /// read the id of a newly created order.
        /// </summary>
        public int OrderId { get; private set; }

        private string captionText = "Свойства уведомления (задания)";


        /// <summary>
        /// Orders-mode constructor; row may be null for a new order, otherwise it must be an
        /// ORDERSRow, and only its first address row is kept.
        /// </summary>
        public OrderProps(MainDBHelper pDBHelper, DataRow row, FormMode Mode)
        {
            _dbhelper = pDBHelper;
            _mdHelper = _modeHelper.Orders;
            _mode = Mode;
            if (row != null)
            {
                _orderRow = row as ORDERSRow;
                OrderId = _orderRow.ORDER_ID;
                ADDRESSRow[] addressrows = _orderRow.GetADDRESSRows();
                if (addressrows.Length > 0)
                {
                    _addressRow = addressrows[0];
                }
            }

            // Loaded before InitializeComponent; GetOrgs later adds the order's current executor
            // to this table if it is missing.
            _orgTabls = DRARARO_ClassifiersCore.Utils.GetTermins((byte)CL_Types.ORDERS_EXECUTOR, false);
            _orgTabls.PrimaryKey = new[] { _orgTabls.Columns[0] };

            InitializeComponent();

            // The add-purpose button is usable only when the back end reports the right to add
            // classifier values.
            btnAddObjPurp.Enabled = _dbhelper.GetCanAddClassifValues();
        }

        /// <summary>
        /// GeoItem-mode constructor; it mirrors the Orders one but works on DSOrders rows and then
        /// reshapes the layout.
        /// </summary>
        public OrderProps(geoPointsDS pDBHelper, DataRow row, FormMode Mode)
        {
            _dbhelper2 = pDBHelper;
            _mdHelper = _modeHelper.GeoItem;
            _mode = Mode;
            if (row != null)
            {
                _orderRow2 = row as DSOrders.ORDERSRow;
                OrderId = _orderRow2.ORDER_ID;

                DSOrders.ADDRESSRow[] addressrows = _orderRow2.GetADDRESSRows();
                if (addressrows.Length > 0)
                {
                    _addressRow2 = addressrows[0];
                }
            }

            _orgTabls = DRARARO_ClassifiersCore.Utils.GetTermins((byte)CL_Types.ORDERS_EXECUTOR, false);
            _orgTabls.PrimaryKey = new[] { _orgTabls.Columns[0] };

            InitializeComponent();

            btnAddObjPurp.Enabled = _dbhelper2.GetCanAddClassifValues();

            // Must follow InitializeComponent, because it moves and hides controls the designer
            // created.
            MakeLook_GeoItem();

        }

        /// <summary>
        /// Designer-only constructor; with no back end set, _mdHelper keeps its default, Orders.
        /// </summary>
        public OrderProps()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load. Lookups are filled and GetOrgs binds the executor list before
        /// GetDataToControls, so the values copied from the row have matching items to select.
        /// </summary>
        public void FormLoad()
        {
            errorProvider1.Clear();
            switch (_mode)
            {
                case FormMode.Browse:
                    this.Text = captionText + " - просмотр";
                    SetFormReadonly();
                    break;
                case FormMode.Create:
                    this.Text = captionText + " - создание";
                    break;
                case FormMode.Edit:
                    // In Edit mode the back end decides whether the order may still be changed; if
                    // not, the form falls back to read-only with its own caption.
                    switch (_mdHelper)
                    {
                        case _modeHelper.GeoItem:
                            if (geoPointsDS.IsOrderEditable(_dbhelper2, this.OrderId))
                            {
                                this.Text = captionText + " - редактирование";
                            }
                            else
                            {
                                this.Text = captionText + " - только просмотр";
                                SetFormReadonly();
                            }
                            break;
                        default:
                            if (Utils.IsOrderEditable(_dbhelper, this.OrderId))
                            {
                                this.Text = captionText + " - редактирование";
                            }
                            else
                            {
                                this.Text = captionText + " - только просмотр";
                                SetFormReadonly();
                            }
                            break;
                    }
                    break;
            }
            GetOrgs();

            foreach (DataRow dr in DRARARO_ClassifiersCore.Utils.GetTermins(((byte)CL_Types.ORDERS_OBJ_PURP).ToString()).Rows)
            {
                CLT_ID_OBJ_PURP.Properties.Items.Add(new ImageComboBoxItem(dr["name"].ToString(), dr["CLT_ID"]));
            }
            foreach (DataRow dr in DRARARO_ClassifiersCore.Utils.GetTermins(((byte)CL_Types.ORDERS_WORK_KIND).ToString()).Rows)
            {
                CLT_ID_WORK_KIND.Properties.Items.Add(new ImageComboBoxItem(dr["name"].ToString(), dr["CLT_ID"]));
            }

            // Outside CommonUse apps, order type key 1 is never offered when creating. When
            // editing it is offered only if the order already has type 1: an order of type 2 loses
            // the option, an order of type 1 keeps it. Browse mode filters nothing.
            foreach (CommonUtils.CmbItem cmb in CommonUtils.GetOrderTypes())
            {
                if (AppContext.Current.AppType != AppType.CommonUse)
                {
                    if (_mode == FormMode.Create && cmb.key == 1)
                        continue;

                    switch (_mdHelper)
                    {
                        case _modeHelper.GeoItem:
                            if (_mode == FormMode.Edit && _orderRow2 != null && cmb.key == 1 && _orderRow2.ORDER_TYPE != 1)
                                continue;
                            break;
                        default:
                            if (_mode == FormMode.Edit && _orderRow != null && cmb.key == 1 && _orderRow.ORDER_TYPE != 1)
                                continue;
                            break;
                    }
                }

                // Values are stored as Byte, and ExistsInputErrors reads EditValue back with
                // Convert.ToByte.
                ORDER_TYPE.Properties.Items.Add(new ImageComboBoxItem(cmb.name, (Byte)cmb.key));
            }

            //начитка районов для ОМСУ
            ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem() { Description = "<не указан>", Value = null });
            // The leading null item lets the district be left unset.
            foreach (DataRow dr in DbQueries.Get_CL_ADM_DISTRICT().Rows)
            {
                ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem() { Description = dr["ADM_NAME"].ToString(), Value = dr["ADM_ID"] });
            }

            switch (_mdHelper)
            {
                case _modeHelper.GeoItem:
                    // Controls are filled only for an existing order (positive id). The address is
                    // copied only if it has a positive ADR_ID, and PRF_ID is passed to ucAddress1
                    // only when positive, so 0 keeps the control's "no address" state.
                    if (_orderRow2 != null && OrderId > 0)
                    {
                        DRARARO_Utils.CommonUtils.GetDataToControls(pnlDataControls, _orderRow2);
                        if (_addressRow2 != null && _addressRow2.ADR_ID > 0)
                        {
                            DRARARO_Utils.CommonUtils.GetDataToControls(ucAddress1.pnlMain, _addressRow2);
                            if (_addressRow2.PRF_ID > 0) ucAddress1.ucPRF_ID = _addressRow2.PRF_ID;
                        }
                        // Once the order has related info rows, its type can no longer be changed.
                        if (_mode == FormMode.Edit && geoPointsDBHelper.ExistsOrderInfo(OrderId))
                        {
                            ORDER_TYPE.Enabled = false;
                        }
                    }
                    break;
                default:
                    if (_orderRow != null && OrderId > 0)
                    {
                        DRARARO_Utils.CommonUtils.GetDataToControls(pnlDataControls, _orderRow);
                        if (_addressRow != null && _addressRow.ADR_ID > 0)
                        {
                            DRARARO_Utils.CommonUtils.GetDataToControls(ucAddress1.pnlMain, _addressRow);
                            if (_addressRow.PRF_ID > 0) ucAddress1.ucPRF_ID = _addressRow.PRF_ID;
                        }
                        if (_mode == FormMode.Edit && DbQueries.ExistsOrderInfo(OrderId))
                        {
                            ORDER_TYPE.Enabled = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Disables every control on the form, then turns Cancel back on as the only way out,
        /// relabelled as exit; closing comes from its designer DialogResult.Cancel.
        /// </summary>
        private void SetFormReadonly()
        {
            CommonUtils.SetControlsState(this, false);
            btnOK.Visible = false;
            btnCancel.Enabled = true;
            btnCancel.Text = "Выход";
        }

        private void OrderProps_Load(object sender, EventArgs e)
        {
            FormLoad();
        }

        /// <summary>
        /// Centers the data panel in its parent by integer halves: parent width 533 and panel width
        /// 529 give Left = 266 - 264 = 2.
        /// </summary>
        private void CenterControls()
        {
            pnlDataControls.Left = pnlDataControls.Parent.Width / 2 - pnlDataControls.Width / 2;
            pnlDataControls.Top = pnlDataControls.Parent.Height / 2 - pnlDataControls.Height / 2;
        }

        private void pnlDataControls_Resize(object sender, EventArgs e)
        {
            CenterControls();
        }

        /// <summary>
        /// Nothing to do here; the button's DialogResult.Cancel closes the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Возвращает организации, используемые исполнителем или заказчиком
        /// </summary>
        private void GetOrgs()
        {
            // Builds the executor grid columns from the Organizations classifier structure taken
            // from its first row, hides the address, licence, date, contact and bank columns, sets
            // widths, and makes "name" filter by substring.
            int clt_id = (int)CL_ClassifiersTypes.Organizations;
            DataTable tbl = DRARARO_ClassifiersCore.DBHelper.GetClassifiers(clt_id.ToString()).Tables[0];
            string strFormat = tbl.Rows[0]["CL_Struct"].ToString();
            DRARARO_ClassifiersCore.Utils.GetClassifierColumns(viewCLT_ID_EXECUTOR.Columns, strFormat);
            foreach (GridColumn col in viewCLT_ID_EXECUTOR.Columns)
            {
                if (col.FieldName == "address" || col.FieldName == "str_licnum" || col.FieldName == "str_licdate" || col.FieldName == "inp_date" ||
                    col.FieldName == "contacts" || col.FieldName == "banks")
                {
                    col.Visible = false;
                }
                if (col.FieldName == "name")
                {
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                    col.Width = 140;
                }
                if (col.FieldName == "geo_licnum")
                {
                    col.Width = 95;
                }
                if (col.FieldName == "geo_licdate")
                {
                    col.Width = 95;
                }
                if (col.FieldName == "type")
                {
                    col.Width = 55;
                }
                // Clears the dropdown buttons of lookup and date cell editors in the popup grid.
                if (col.ColumnEdit != null)
                {
                    if (col.ColumnEdit.GetType() == typeof(DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit))
                    {
                        (col.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit).Buttons.Clear();
                    }
                    if (col.ColumnEdit.GetType() == typeof(DevExpress.XtraEditors.Repository.RepositoryItemDateEdit))
                    {
                        (col.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemDateEdit).Buttons.Clear();
                    }

                }
            }

            // The executor list is loaded with the false flag in the constructor, so the order's
            // saved executor may be absent from it. Here it is fetched by CLT_ID with the true
            // flag and imported unless already present, so the lookup can still show it; the
            // Contains check keeps a second row with the same key out of the table.
            switch (_mdHelper)
            {
                case _modeHelper.GeoItem:
                    if (_orderRow2 != null && _orderRow2["CLT_ID_EXECUTOR"] != DBNull.Value)
                    {
                        DataRow NewRow = DRARARO_ClassifiersCore.Utils.GetTermins((byte)CL_Types.ORDERS_EXECUTOR, true, "CLT_ID=" + _orderRow2["CLT_ID_EXECUTOR"]).Rows[0];
                        if (NewRow != null && !_orgTabls.Rows.Contains(NewRow["CLT_ID"]))
                        {
                            _orgTabls.ImportRow(NewRow);
                        }
                    }
                    break;
                default:
                    if (_orderRow != null && _orderRow["CLT_ID_EXECUTOR"] != DBNull.Value)
                    {
                        DataRow NewRow = DRARARO_ClassifiersCore.Utils.GetTermins((byte)CL_Types.ORDERS_EXECUTOR, true, "CLT_ID=" + _orderRow["CLT_ID_EXECUTOR"]).Rows[0];
                        if (NewRow != null && !_orgTabls.Rows.Contains(NewRow["CLT_ID"]))
                        {
                            _orgTabls.ImportRow(NewRow);
                        }
                    }
                    break;
            }

            // Bound last, after the possible import, so the saved value can be found.
            CLT_ID_EXECUTOR.Properties.DataSource = _orgTabls;
        }

        /// <summary>
        /// Uses errorProvider1.Tag as a flag: reset to "0" here, set to "1" by each InitError call,
        /// so the result is true when any check failed. All checks run, so every faulty field is
        /// marked at once.
        /// </summary>
        private bool ExistsInputErrors()
        {
            errorProvider1.Clear();
            errorProvider1.Tag = "0";

            if (string.IsNullOrEmpty(CLT_ID_EXECUTOR.Text))
            {
                InitError(lblCLT_ID_EXECUTOR, "Не выбрана организация исполнитель");
            }

            if (CLT_ID_OBJ_PURP.SelectedIndex < 0)
            {
                InitError(lblCLT_ID_OBJ_PURP, "Не выбрано назначение объекта");
            }

            if (CLT_ID_WORK_KIND.SelectedIndex < 0)
            {
                InitError(lblCLT_ID_WORK_KIND, "Не выбран вид работ");
            }

            if (ORDER_TYPE.SelectedIndex < 0)
            {
                InitError(lblORDER_TYPE, "Не выбран тип задания");
            }

            if (ORDER_CUST.Text.Trim().Length == 0)
            {
                InitError(lblORDER_CUST, "Не введен заказчик");
            }

            // The duplicate check below runs only when a type is chosen, because it converts the
            // type's EditValue to a byte. Its message replaces an earlier one on the same label.
            if (ORDER_PERM_NUM.Text.Trim().Length == 0)
            {
                InitError(lblORDER_PERM_NUM, "Не введен номер уведомления");
            }

            if (ORDER_TYPE.SelectedIndex > -1)
            {
                switch (_mdHelper)
                {
                    case _modeHelper.GeoItem:
                        if (geoPointsDBHelper.ExistsOrderPermNum(OrderId, ORDER_PERM_NUM.Text, Convert.ToByte(ORDER_TYPE.EditValue)))
                        {
                            InitError(lblORDER_PERM_NUM, "Уведомление с указанным номером существует.");
                        }
                        break;
                    default:
                        if (_dbhelper.ExistsOrderPermNum(OrderId, ORDER_PERM_NUM.Text, Convert.ToByte(ORDER_TYPE.EditValue)))
                        {
                            InitError(lblORDER_PERM_NUM, "Уведомление с указанным номером существует.");
                        }
                        break;
                }
            }

            return errorProvider1.Tag.ToString() == "1";
        }

        /// <summary>
        /// Shows the message against the field's label rather than its editor and raises the Tag
        /// flag read by ExistsInputErrors.
        /// </summary>
        private void InitError(Control cnt, string error)
        {
            errorProvider1.SetError(cnt, error);
            errorProvider1.SetIconAlignment(cnt, ErrorIconAlignment.BottomRight);
            errorProvider1.SetIconPadding(cnt, 2);
            errorProvider1.Tag = "1";
        }

        /// <summary>
        /// With any input error the form stays open and nothing is saved.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ExistsInputErrors())
            {
                return;
            }
            SaveData();
            this.Close();
        }

        /// <summary>
        /// First makes sure an order row exists: a new order is created by the back end and its
        /// first address row taken, so GetNewOrder must return an order that already has one.
        /// </summary>
        private void SaveData()
        {
            switch (_mdHelper)
            {
                case _modeHelper.GeoItem:
                    if (_orderRow2 == null)
                    {
                        _orderRow2 = _dbhelper2.GetNewOrder();
                        _addressRow2 = _orderRow2.GetADDRESSRows()[0];
                    }
                    break;
                default:
                    if (_orderRow == null)
                    {
                        _orderRow = _dbhelper.GetNewOrder();
                        _addressRow = _orderRow.GetADDRESSRows()[0];
                    }
                    break;
            }
            

            // An address row is created if still missing and filled from ucAddress1. ucPRF_ID 0
            // means no address was chosen, so the row is dropped. A negative ADR_ID is a row not
            // yet stored, removed from the ADDRESS table outright; a non-negative one is marked
            // deleted so the save removes it from the database.
            switch (_mdHelper)
            {
                case _modeHelper.GeoItem:
                    if (_addressRow2 == null)
                    {
                        _addressRow2 = _dbhelper2.GetNewOrderAddress(_orderRow2.ORDER_ID);
                    }
                    DRARARO_Utils.CommonUtils.SetDataToDataRow(ucAddress1.pnlMain, _addressRow2);
                    if (ucAddress1.ucPRF_ID == 0)
                    {
                        if (_addressRow2 != null)
                        {
                            if (_addressRow2.ADR_ID < 0)
                            {
                                if (_dbhelper2.DS.ADDRESS.Rows.Contains(_addressRow2.ADR_ID))
                                {
                                    _dbhelper2.DS.ADDRESS.Rows.Remove(_addressRow2);
                                }
                            }
                            else
                            {
                                _addressRow2.Delete();
                            }
                        }
                    }
                    else
                    {
                        _addressRow2.PRF_ID = Convert.ToInt32(ucAddress1.ucPRF_ID);
                    }
                    // GeoItem copies the address before the order controls and saves the given
                    // row. Orders copies the order first and saves its whole helper.
                    DRARARO_Utils.CommonUtils.SetDataToDataRow(pnlDataControls, _orderRow2);
                    _dbhelper2.SaveOrderToDB(_orderRow2);
                    // Read back after saving, so a new order reports its stored id.
                    OrderId = _orderRow2.ORDER_ID;
                    break;
                default:
                    if (_addressRow == null)
                    {
                        _addressRow = _dbhelper.GetNewOrderAddress(_orderRow.ORDER_ID);
                    }
                    DRARARO_Utils.CommonUtils.SetDataToDataRow(pnlDataControls, _orderRow);
                    DRARARO_Utils.CommonUtils.SetDataToDataRow(ucAddress1.pnlMain, _addressRow);
                    if (ucAddress1.ucPRF_ID == 0)
                    {
                        if (_addressRow != null)
                        {
                            if (_addressRow.ADR_ID < 0)
                            {
                                if (_dbhelper.DS.ADDRESS.Rows.Contains(_addressRow.ADR_ID))
                                {
                                    _dbhelper.DS.ADDRESS.Rows.Remove(_addressRow);
                                }
                            }
                            else
                            {
                                _addressRow.Delete();
                            }
                        }
                    }
                    else
                    {
                        _addressRow.PRF_ID = Convert.ToInt32(ucAddress1.ucPRF_ID);
                    }
                    _dbhelper.SaveOrderToDB();
                    OrderId = _orderRow.ORDER_ID;
                    break;
            }
        }

        /// <summary>
        /// Each Leave handler clears the error icon on its field's label once the user moves on,
        /// without re-checking the value.
        /// </summary>
        private void CLT_ID_EXECUTOR_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblCLT_ID_EXECUTOR, null);
        }

        private void CLT_ID_OBJ_PURP_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblCLT_ID_OBJ_PURP, null);
        }

        private void CLT_ID_WORK_KIND_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblCLT_ID_WORK_KIND, null);
        }

        private void ORDER_PERM_NUM_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblORDER_PERM_NUM, null);
        }

        private void ORDER_TYPE_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblORDER_TYPE, null);
        }

        private void ORDER_CUST_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblORDER_CUST, null);
        }

        /// <summary>
        /// Opens the purpose editor and, on OK, turns its fields into the classifier's XML record.
        /// If a purpose with that name already exists it is selected; otherwise a new one is saved,
        /// put first in the list and selected.
        /// </summary>
        private void btnAddObjPurp_Click(object sender, EventArgs e)
        {
            ObjectPurpouseProps frm = new ObjectPurpouseProps();

            if (DialogResult.OK == frm.ShowDialog(this))
            {
                // The schema is wrapped in a root element so its elements can be walked as
                // children and their text filled in.
                string sSchema = DRARARO_ClassifiersCore.Utils.GetTerminXmlSchema(Convert.ToInt32((byte)CL_Types.ORDERS_OBJ_PURP));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<root>" + sSchema + "</root>");
                XmlElement xRoot = doc.DocumentElement;
                Control ctrlData;
                string name = "";
                foreach (XmlNode node in xRoot.ChildNodes)
                {
                    // Fields are matched by control name to element name; elements without a
                    // control keep the schema's text.
                    ctrlData = frm.panelData.Controls[node.Name];
                    if (ctrlData != null)
                    {
                        if (node.Name == "name") { name = ctrlData.Text; }
                        // A TextEdit gives its Text, any other editor its EditValue as a string,
                        // and null becomes an empty string.
                        node.InnerText = ctrlData.GetType() == typeof(TextEdit) ? ctrlData.Text : (((BaseEdit)ctrlData).EditValue == null ? "" : ((BaseEdit)ctrlData).EditValue.ToString());
                    }
                }

                int id_clt = DRARARO_ClassifiersCore.DBHelper.GetTerminIdByName(Convert.ToInt32((byte)CL_Types.ORDERS_OBJ_PURP).ToString(), name);
                // A result of 0 means no purpose with this name exists yet.
                if (id_clt == 0)
                {
                    string clt_id = DRARARO_ClassifiersCore.DBHelper.SaveTermin(Convert.ToInt32((byte)CL_Types.ORDERS_OBJ_PURP).ToString(), "", name, xRoot.InnerXml);
                    CLT_ID_OBJ_PURP.Properties.Items.Insert(0, new ImageComboBoxItem() { Description = name, Value = clt_id });
                    CLT_ID_OBJ_PURP.EditValue = clt_id;
                }
                else
                {
                    CLT_ID_OBJ_PURP.EditValue = id_clt;
                }
            }
        }

        /// <summary>
        /// ВНИМАНИЕ - для предотвращения переиспользования старого адреса - матерился если не нажать кнопку в autocomplete
        /// -Invalid cast from 'System.Int64' to 'System.Int32'.
        /// </summary>
        private void OrderProps_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shutdown and application exit are never blocked.
            if (e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            // While the address autocomplete popup is open, the close is refused.
            if (ucAddress1.PopupVisible)
            {
                e.Cancel = true;
            }
        }



        /// <summary>
        /// основное различие в том, что есть примечание распечатки - так как распечатки для Геологии не нужны
        /// </summary>
        private void MakeLook_GeoItem()
        {
            // The fund check box is hidden and a date editor named ORDER_PERM_DATE takes its
            // place. It is added inside pnlDataControls, the panel that GetDataToControls and
            // SetDataToDataRow read and write.
            labelControl1.Text = "Дата выдачи";

            ORDER_IS_FUND.Enabled = false;
            ORDER_IS_FUND.Visible = false;

            DateEdit dt = new DateEdit();
            dt.Size = ORDER_TYPE.Size;
            dt.Location = ORDER_IS_FUND.Location;
            dt.EditValue = DBNull.Value;
            dt.Name = "ORDER_PERM_DATE";

            // In Browse mode the date editor loses its dropdown button; FormLoad's SetFormReadonly
            // also disables it later.
            if (_mode == FormMode.Browse)
            {
                dt.Properties.Buttons.Clear();
            }

            this.panelControl3.Controls.Add(dt);
        }

        #region Private Enum

        /// <summary>
        /// Picks the back end used by each switch; Orders is 0 and so is the default value.
        /// </summary>
        private enum _modeHelper
        {
            Orders = 0,
            GeoItem = 1
        }

        #endregion Private Enum
    }
}
