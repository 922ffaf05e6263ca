/*
 * Dialog for viewing, creating or editing one act record that belongs to an order, keeping the
 * act's per-type text fields as an XML fragment in the row's OA_DATA column. The caller builds it
 * with a data helper, the act row (null for a new act) and a mode, sets OrderRow (and OrderId for
 * a new act), then calls FormLoad, which sets the caption, picks the act type, fills the type
 * combo and, for an existing act, restores the text fields. Each act type has a group of editors
 * whose names end in "_" plus the type number, and GetGroupByActType maps a type to its group.
 * SaveTextFields, LoadTextFields and GetTextTerminLists all rely on that mapping and suffix.
 * SaveData writes the row and its XML through the helper, records the act ID and stores memo texts
 * from one group as classifier terms.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;
using OrderActTypes = DRARARO_Utils.Consts.OrderActTypes;
using ProcessingStatus = DRARARO_Utils.Consts.ProcessingStatus;
using ORDER_ACTRow = DRARARO_Utils.DBAccess.orderReestr.ORDER_ACTRow;

using DRARARO_ClassifiersCore;
using DevExpress.XtraEditors.Controls;
using System.Xml;


namespace GarveVel
{
    public partial class OrderActProps : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// ID обращения, к которому относится акт
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// строка обращения, к которому относится акт
        /// </summary>
        
        public DataRow OrderRow { get; set; }

        /// <summary>
        /// Идентификатор созданного акта
        /// </summary>
        public int OrderActId { get; private set; } 

        /// <summary>
        /// Act row being shown or edited; null means a new act, which SaveData creates on first
        /// save.
        /// </summary>
        private ORDER_ACTRow _dataRow;
        /// <summary>
        /// Mode chosen at construction; FormLoad switches on it for the caption, read-only state
        /// and the prefilled number.
        /// </summary>
        private FormMode _mode;
        /// <summary>
        /// Act type currently in use; it becomes the "_N" suffix that picks the type's editors and
        /// is cast to OrderActTypes for group lookup.
        /// </summary>
        private int actTypeID;
        private string captionText = "Свойства акта ";
        /// <summary>
        /// OI_TYPE value of the parent order, read in FormLoad; it decides the default act type and
        /// which types the combo offers.
        /// </summary>
        private int OI_TYPE;

        /// <summary>
        /// Filled by the field initializer, so the type list is queried once each time the form
        /// object is constructed, before either constructor body runs.
        /// </summary>
        readonly DataTable actTypesList = DbQueries.GetOrderActTypesList();
        private orderReestrDbHelper _dbhelper;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlDataControls;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.TextEdit OA_NUMBER;
        private DevExpress.XtraEditors.LabelControl lblNumber;
        private DevExpress.XtraEditors.DateEdit OA_DATE;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.GroupControl groupTexts;
        private DevExpress.XtraTab.XtraTabControl tabControlActs;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraEditors.ImageComboBoxEdit OA_TYPE;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl_4;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_130_Memo_4;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_2_4;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_1_4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_130_4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_3_4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_150_Memo_0;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_140_Memo_0;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_130_Memo_0;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_120_Memo_0;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_150_0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_100_Memo_0;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_140_0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_130_0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_120_0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_100_0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_150_Memo_1;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_140_Memo_1;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_130_Memo_1;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_120_Memo_1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_150_1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_100_Memo_1;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_140_1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_130_1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_120_1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_100_1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.DateEdit controlDate;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_150_Memo_4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_150_4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_0_0;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_1_0;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_0_1;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_1_1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_1_2;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_0_2;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_150_Memo_2;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_140_Memo_2;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_130_Memo_2;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_120_Memo_2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_150_2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_100_Memo_2;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_140_2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_130_2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_120_2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_100_2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_1_3;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_0_3;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_150_Memo_3;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_140_Memo_3;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_130_Memo_3;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_120_Memo_3;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_150_3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_100_Memo_3;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_140_3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_130_3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_120_3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_100_3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.GroupControl groupControl_5;
        private DevExpress.XtraEditors.DateEdit controlDate2;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_150_Memo_5;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_130_Memo_5;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_2_5;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_1_5;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_150_5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.GridLookUpEdit OA_DATA_130_5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.MemoEdit OA_DATA_3_5;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repMemoTextTermin;

        public OrderActProps()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the helper, row and mode for FormLoad; nothing is loaded here. A null row stays
        /// null through the cast, while a row of any other DataRow type throws
        /// InvalidCastException.
        /// </summary>
        public OrderActProps(orderReestrDbHelper pDBHelper, DataRow row, FormMode Mode)
        {
            InitializeComponent();
            _dbhelper = pDBHelper;
            _dataRow = (ORDER_ACTRow)row;
            _mode = Mode;
        }

        /// <summary>
        /// Must run after OrderRow is set, because OrderRow["OI_TYPE"] is read in every mode and
        /// ORDER_PERM_NUM in Create mode; with OrderRow null the indexer throws.
        /// </summary>
        public void FormLoad()
        {
            errorProvider1.Clear();
            // Points each grid column of the lookup views at the same memo repository item, so
            // lookup cells show long term text as memo text.
            gridColumn1.ColumnEdit = repMemoTextTermin;
            gridColumn2.ColumnEdit = repMemoTextTermin;
            gridColumn3.ColumnEdit = repMemoTextTermin;
            gridColumn4.ColumnEdit = repMemoTextTermin;
            gridColumn5.ColumnEdit = repMemoTextTermin;
            gridColumn6.ColumnEdit = repMemoTextTermin;
            gridColumn7.ColumnEdit = repMemoTextTermin;
            gridColumn8.ColumnEdit = repMemoTextTermin;
            gridColumn9.ColumnEdit = repMemoTextTermin;
            gridColumn10.ColumnEdit = repMemoTextTermin;
            gridColumn11.ColumnEdit = repMemoTextTermin;
            gridColumn12.ColumnEdit = repMemoTextTermin;
            gridColumn13.ColumnEdit = repMemoTextTermin;
            gridColumn14.ColumnEdit = repMemoTextTermin;
            gridColumn16.ColumnEdit = repMemoTextTermin;
            gridColumn17.ColumnEdit = repMemoTextTermin;
            gridColumn18.ColumnEdit = repMemoTextTermin;
            gridColumn19.ColumnEdit = repMemoTextTermin;
            gridColumn20.ColumnEdit = repMemoTextTermin;
            gridColumn21.ColumnEdit = repMemoTextTermin;
            gridColumn22.ColumnEdit = repMemoTextTermin;
            gridColumn23.ColumnEdit = repMemoTextTermin;
            gridColumn24.ColumnEdit = repMemoTextTermin;
            gridColumn25.ColumnEdit = repMemoTextTermin;


            
            
            switch (_mode)
            {
                case FormMode.Browse:
                    Text = captionText + " - просмотр";
                    SetFormReadonly();
                    break;
                case FormMode.Create:
                    Text = captionText + " - создание";
                    // Prefills the number with the order's permanent number and a slash, e.g.
                    // "15/"; ExistsInputErrors treats an unchanged "15/" as an empty number.
                    OA_NUMBER.Text = OrderRow["ORDER_PERM_NUM"] + "/";
                    break;
                case FormMode.Edit:
                    Text = captionText + " - редактирование";
                    break;
                default: break;
            }
            
            OI_TYPE = Convert.ToInt32(OrderRow["OI_TYPE"]);

            // Only a row with a positive OA_ID counts as an existing act: its stored type is kept
            // and its values are copied into the data panel's controls.
            if (_dataRow != null && _dataRow.OA_ID>0)
            {
                actTypeID = _dataRow.OA_TYPE;
                CommonUtils.GetDataToControls(pnlDataControls, _dataRow);
            }
            else
            {
                // Without an existing act the default type follows the order: OI_TYPE 2 gives type
                // 4, and any other value gives type 5.
                actTypeID = (OI_TYPE == 2) ? 4 : 5;
            }
            
            // The combo needs actTypeID already set so it can preselect it, which is why the type
            // is chosen before this call.
            InitActTypesCombobox();
            if (_dataRow != null && _dataRow.OA_ID > 0)
            {
                // Text fields are restored only for an existing act, after the combo setup, so the
                // values loaded from OA_DATA are written into the group last.
                LoadTextFields((OrderActTypes)actTypeID);
            }
        }

        /// <summary>
        /// Adds a combo item for each allowed type from actTypesList, with the type name as text
        /// and the ID as value, and preselects actTypeID.
        /// </summary>
        private void InitActTypesCombobox()
        {
            int index, actType;
            // Stays 0 when actTypeID is not among the added items, so the first listed type is
            // then selected.
            int selInd = 0;

            foreach (DataRow r in actTypesList.Rows)
            {
                actType = Convert.ToInt32(r["ID"]);

                switch (OI_TYPE)
                {
                    // OI_TYPE 1 hides types 1 and 4, OI_TYPE 2 offers only types 1 and 4, and any
                    // other OI_TYPE keeps all types.
                    case 1:
                        if (actType == 1 || actType == 4) continue;
                        break;
                    case 2:
                        if (actType!=1 && actType!=4) continue;
                        break;

                    default:
                        break;
                }
                {
                   index= OA_TYPE.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(r["TypeName"].ToString(), r["ID"]));
                   // IDs are compared as strings, so an ID stored as a decimal or other numeric
                   // type still matches the integer actTypeID when the texts agree.
                   if (r["ID"].ToString()== actTypeID.ToString())
                   {
                       selInd = index;
                   }
                }
            }

            OA_TYPE.SelectedIndex = selInd;
            // Calls the selection handler directly so its logic runs for the initial selection
            // too.
            OA_TYPE_SelectedIndexChanged(OA_TYPE, new EventArgs());
        }

        /// <summary>
        /// Disables the form's controls through CommonUtils and hides OK, leaving only Cancel
        /// active and relabelled as an exit button.
        /// </summary>
        private void SetFormReadonly()
        {
            CommonUtils.SetControlsState(this, false);
            btnOK.Visible = false;
            btnCancel.Enabled = true;
            btnCancel.Text = "Выход";
        }

        /// <summary>
        /// The error provider's Tag serves as the error flag: reset to "0" here and set to "1" by
        /// InitError, so both checks run and every failing field gets its icon.
        /// </summary>
        private bool ExistsInputErrors()
        {
            errorProvider1.Clear();
            errorProvider1.Tag = "0";

            if (OA_DATE.Text.Trim().Length == 0)
            {
                InitError(lblDate, "Не выбрана дата");
            }
            // A number equal to the prefilled "ORDER_PERM_NUM/" prefix counts as missing, so the
            // user must add something after the slash.
            if (OA_NUMBER.Text.Trim().Length == 0 || OA_NUMBER.Text.Trim()==OrderRow["ORDER_PERM_NUM"] + "/")
            {
                InitError(lblNumber, "Не введен номер акта");
            }
            return errorProvider1.Tag.ToString() == "1";
        }

        /// <summary>
        /// Marks one control with an error message and icon and sets the shared flag that
        /// ExistsInputErrors returns.
        /// </summary>
        private void InitError(Control cnt, string error)
        {
            errorProvider1.SetError(cnt, error);
            errorProvider1.SetIconAlignment(cnt, ErrorIconAlignment.BottomRight);
            errorProvider1.SetIconPadding(cnt, 2);
            errorProvider1.Tag = "1";
        }

        /// <summary>
        /// Creates the row when none exists, copies the panel's controls into it, adds it to the
        /// helper's ORDER_ACT table if missing, attaches the XML text fields, saves through the
        /// helper and records the act ID.
        /// </summary>
        private void SaveData()
        {
            if (_dataRow == null)
            {
                _dataRow = _dbhelper.DS.ORDER_ACT.NewORDER_ACTRow();
                // New rows start with type 4, this order's ID and the "created" processing status
                // before the panel values are copied in.
                _dataRow.OA_TYPE = 4;
                _dataRow.ORDER_ID = OrderId;
                _dataRow.STATUS = Consts.GetProcessingStatus((int) ProcessingStatus.Created);
            }

            CommonUtils.SetDataToDataRow(pnlDataControls, _dataRow);

            // Rows.Contains searches by the table's primary key, so a row that is already in the
            // table is not added twice.
            if (!_dbhelper.DS.ORDER_ACT.Rows.Contains(_dataRow.OA_ID))
            {
                _dbhelper.DS.ORDER_ACT.AddORDER_ACTRow(_dataRow);
            }

            // OA_DATA is built from the current actTypeID; with type 4 the suffix is "_4" and only
            // editors named like OA_DATA_1_4 are serialized.
            _dataRow.OA_DATA = SaveTextFields("_"+actTypeID,(OrderActTypes)actTypeID);

            _dbhelper.SaveActToDB();
            // Read after SaveActToDB so the property holds the ID the row has once it has been
            // saved.
            OrderActId= _dataRow.OA_ID;
            // Runs after the act is saved, so term storage happens only once the save call has
            // returned.
            SaveTextAsTermins();
        }

        /// <summary>
        /// Builds a root-less fragment with one element per matching memo editor, named after the
        /// control, e.g. &lt;OA_DATA_1_4&gt;text&lt;/OA_DATA_1_4&gt;; LoadTextFields reads it back
        /// by those names.
        /// </summary>
        private string SaveTextFields(string Suffix, OrderActTypes ActType)
        {
            StringBuilder sb= new StringBuilder();
            GroupControl GC = GetGroupByActType(ActType);
            string ctname;

            // The act types ActTypePerCntrIzmOrder and ActTypeGeodet also store a date, each from
            // its own date editor, written before the memo texts and without escaping.
            if (Suffix == "_" + (int)OrderActTypes.ActTypePerCntrIzmOrder)
            {
                    sb.Append(String.Format("<{0}>{1}</{0}>", controlDate.Name, controlDate.Text));
            }

            if (Suffix == "_" + (int)OrderActTypes.ActTypeGeodet)
            {
                sb.Append(String.Format("<{0}>{1}</{0}>", controlDate2.Name, controlDate2.Text));
            }
            // Only memo editors directly inside the type's group are checked, and only those whose
            // name ends with the suffix are written.
            foreach (Control c in GC.Controls.Cast<Control>().Where(_c => _c is MemoEdit))
            {
                if (c.Name.EndsWith(Suffix))
                {
                    ctname = c.Name;
                    // Text is escaped with SecurityElement.Escape so characters such as < and &
                    // keep the fragment valid XML; "a<b" is stored as "a&lt;b".
                    sb.Append(String.Format("<{0}>{1}</{0}>", ctname, System.Security.SecurityElement.Escape(Convert.ToString(((MemoEdit)c).EditValue))));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Restores editor values from OA_DATA into the group of the given type; a null OA_DATA
        /// leaves the editors as they are.
        /// </summary>
        private void LoadTextFields(DRARARO_Utils.Consts.OrderActTypes ActType)
        {
            if (_dataRow.IsOA_DATANull()) return;

            

            GroupControl GC = GetGroupByActType(ActType);

            XmlDocument docXml = new XmlDocument();
            // The stored fragment has several top-level elements, so it is wrapped in <root> to
            // form one XML document; malformed content makes LoadXml throw.
            docXml.LoadXml("<root>" + _dataRow.OA_DATA + "</root>");
            foreach (XmlNode node in docXml.DocumentElement.ChildNodes)
            {
                // An element is applied only when the group holds a control with the same name;
                // other elements are ignored.
                if (GC.Controls.ContainsKey(node.Name))
                {
                    // InnerText undoes the escaping from SaveTextFields, so "a&lt;b" comes back as
                    // "a<b".
                    if (GC.Controls[node.Name] is MemoEdit)
                    {
                            ((GC.Controls[node.Name]) as MemoEdit).EditValue= node.InnerText;
                    }
                    else 
                        if (GC.Controls[node.Name] is DateEdit && node.InnerText.Trim().Length > 0)
                        {
                            (GC.Controls[node.Name] as DateEdit).DateTime = Convert.ToDateTime(node.InnerText);
                        }
                }
            }
        }

        /// <summary>
        /// Maps each known act type to the group that holds its editors; any other value falls back
        /// to groupControl_4, the same group as ActTypePerCntrIzmOrder.
        /// </summary>
        private GroupControl GetGroupByActType(DRARARO_Utils.Consts.OrderActTypes ActType)
        {
            GroupControl GC = groupControl_4;

            switch (ActType)
            {
                case OrderActTypes.ActTypePerCntrIzmOrder:
                    GC = groupControl_4;
                    break;

                case OrderActTypes.ActTypeGeodetRazb:
                    GC = groupControl5;
                    break;

                case OrderActTypes.ActTypeGeolog:
                    GC = groupControl4;
                    break;

                case OrderActTypes.ActTypeTopomat:
                    GC = groupTexts;
                    break;

                case OrderActTypes.ActTypeCntrIspOrder:
                    GC = groupControl3;
                    break;
                case OrderActTypes.ActTypeGeodet:
                    GC = groupControl_5;
                    break;
                default:
                    break;
            }
            return GC;
        }

        /// <summary>
        /// Sets the data source of each lookup editor in the type's group whose name ends with the
        /// type suffix, using the number before the suffix as the term class ID.
        /// </summary>
        private void GetTextTerminLists(DRARARO_Utils.Consts.OrderActTypes ActType)
        {
            string suf = "_" + ((int)ActType).ToString();
            int currentTerminId;

            OrderActTypes actType = (OrderActTypes)ActType;
            GroupControl GC = GetGroupByActType(actType);

            foreach (Control c in GC.Controls.Cast<Control>().Where(_c => _c is GridLookUpEdit))
            {
                if (c.Name.EndsWith(suf))
                {
                    // For OA_DATA_130_4 and suffix "_4", removing the suffix leaves "OA_DATA_130",
                    // and the text after the last underscore parses to class 130; a name whose
                    // last part is not a number is skipped.
                    string tmp = c.Name.Substring(0, c.Name.Length - suf.Length);
                    if (Int32.TryParse(tmp.Substring(tmp.LastIndexOf('_') + 1), out currentTerminId))
                    {
                        ((c as GridLookUpEdit).Properties).DataSource = DRARARO_ClassifiersCore.Utils.GetTermins(currentTerminId,
                            "cast(clt_data.query('(type/text())') as varchar(12))=\r\n" +
                            "(select top 1 cast(a.CLT_ID as varchar(12)) from Classif.CL_TERMIN a\r\n" +
                            String.Format(" where a.CL_ID=99 and cast(clt_data.query('(id/text())') as varchar(1))='{0}')", (int)actType));
                            
                    }
                }
            }
        }

        /// <summary>
        /// Walks only the memo editors in groupTexts and saves each non-empty text as a term of the
        /// class named in the control, unless a term with that name already exists.
        /// </summary>
        private void SaveTextAsTermins()
        {
            int classId;
            string terminName;
            string outStr;
            foreach (Control c in groupTexts.Controls.Cast<Control>().Where(_c => _c is MemoEdit))
            {
                if ((c as MemoEdit).EditValue != null && (((c as MemoEdit).EditValue).ToString() != ""))
                {
                    // Cuts at the last underscore and drops "_Memo": OA_DATA_130_Memo_4 gives
                    // "OA_DATA_130" and class 130, while OA_DATA_1_0 gives class 1.
                    string ctrlName = c.Name.Substring(0, c.Name.LastIndexOf('_')).Replace("_Memo", "");

                    // Only class numbers of 100 or more are stored, so editors such as OA_DATA_1_0
                    // (class 1) are skipped.
                    if (Int32.TryParse(ctrlName.Substring(ctrlName.LastIndexOf('_') + 1), out classId) && classId >= 100)
                    {
                        outStr = (c as MemoEdit).EditValue == null ? "" : ((c as MemoEdit).EditValue).ToString();
                        // The term name is the text cut to its first 200 characters; the full text
                        // is kept in the <text> element.
                        terminName = (outStr.Length > 200) ? outStr.Substring(0, 200) : outStr;

                        // The existence check uses the truncated name, so two texts that share
                        // their first 200 characters lead to a single term.
                        if (!DRARARO_ClassifiersCore.DBHelper.ExistsTerminName(classId.ToString(), terminName, "0"))
                        {
                            // Name and text are escaped so the stored term data stays valid XML
                            // when they contain <, > or &.
                            outStr = String.Format("<name>{0}</name><text>{1}</text>", System.Security.SecurityElement.Escape(terminName), System.Security.SecurityElement.Escape(outStr));
                            
                            DRARARO_ClassifiersCore.DBHelper.SaveTermin(classId.ToString(), "0", terminName, outStr);
                        }
                    }
                }
            }
        }
    }
}
