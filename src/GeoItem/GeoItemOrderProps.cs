/*
 * Shows a dialog for viewing, creating or editing a single order row held in a DSOrders.ORDERSRow.
 * The constructor stores the helper, the mode and the optional row, then loads the executor
 * organization table before the controls are built. On Load the form sets its caption and
 * read-only state from the mode, fills the executor lookup, the work-kind list and the order-type
 * list, and then copies the row's values into the controls. Save validates the input, creates a
 * row through the helper if there is none, copies the controls into the row, saves it and keeps
 * the saved ORDER_ID in OrderId.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Data;
using DRARARO_Utils;
using CommonServices = DRARARO_Utils.CommonServices;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_ClassifiersCore;
using GarveVel.GeoItem.GeoItemDS;

namespace GarveVel.GeoItem
{
	public class GeoItemOrderProps : XtraForm
	{
        #region members

        /// <summary>
        /// Row being shown or edited; it is null in create mode until SaveData asks the helper for
        /// a new one.
        /// </summary>
        private DSOrders.ORDERSRow _orderRow;
		/// <summary>
		/// Stays 0 for a new order until it is saved; the duplicate-number check and the fill step
		/// in Load both read it.
		/// </summary>
		private int		_OrderId;
		private CommonUtils.FormMode	_mode;
		private geoPointsDS _dbhelper;
        /// <summary>
        /// Executor organizations bound to CLT_ID_EXECUTOR; GetOrgs may add the current order's
        /// executor to it.
        /// </summary>
        private DataTable _orgTabls;
        
        /// <summary>
        /// Callers can read this after the dialog closes; after a successful save it holds the
        /// saved row's ORDER_ID.
        /// </summary>
        public int OrderId { get {return _OrderId;}  private set {_OrderId = value;} }

        #endregion

        #region controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private PanelControl panelMain;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlDataControls;
        private PanelControl panelControl3;
        private PanelControl panelControl11;
        private PanelControl panelControl10;
        private ImageComboBoxEdit ORDER_TYPE;
        private PanelControl panelControl7;
        private PanelControl panelControl6;
        private PanelControl panelControl5;
        private PanelControl panelControl4;
        private PanelControl panelControl1;
        private LabelControl lblFIELD_NUM;
        private LabelControl lblORDER_TYPE;
        private LabelControl lblPERM_DATE;
        private ImageComboBoxEdit CLT_ID_WORK_KIND;
        private SearchLookUpEdit CLT_ID_EXECUTOR;
        private GridView viewCLT_ID_EXECUTOR;
        private TextEdit ORDER_PERM_NUM;
        private LabelControl lblORDER_PERM_NUM;
        private LabelControl lblCLT_ID_EXECUTOR;
        private LabelControl lblCLT_ID_WORK_KIND;
        private TextEdit ORDER_FIELD_NUM;
        private DateEdit ORDER_PERM_DATE;

        #endregion

        /// <summary>
        /// Base caption; Load appends a suffix that depends on the mode.
        /// </summary>
        private string captionText = "Свойства уведомления (задания)";


		/// <summary>
		/// Builds the controls only; none of the data fields is set.
		/// </summary>
		public GeoItemOrderProps()
		{
			InitializeComponent();
		}


        /// <summary>
        /// Pass a null row for create mode; otherwise the row's ORDER_ID becomes OrderId.
        /// </summary>
        public GeoItemOrderProps(geoPointsDS pDBHelper, DataRow row, CommonUtils.FormMode Mode)
		{
			_dbhelper = pDBHelper;
			_mode = Mode;
			if (row != null) {
                _orderRow = row as DSOrders.ORDERSRow;
				_OrderId = _orderRow.ORDER_ID;
			}

			// Загружаем таблицу организаций, сразу заполняем ключ, 
			//последующие компоненты баинда не будут перестраивать её сортировку
            _orgTabls = Utils.GetTermins((int)Consts.CL_Types.ORDERS_EXECUTOR, false);
			// Rows.Contains in GetOrgs searches by this key, so the key must exist before GetOrgs
			// runs.
			_orgTabls.PrimaryKey = new DataColumn[]{_orgTabls.Columns[0]}; 

			InitializeComponent();
		}



        /// <summary>
        /// If any check fails, the handler returns and the form stays open with error icons;
        /// otherwise it saves the data and closes the form.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (ExistsInputErrors())
                return;

            SaveData();
            // закрываем форму и возвращаем результат
            this.Close();
        }

        #region SaveData

        /// <summary>
        /// When creating, the new row's ORDER_ID is read after SaveOrderToDB, so OrderId receives
        /// whatever id the save leaves in the row.
        /// </summary>
        void SaveData()
        {
            if (_orderRow == null)
                _orderRow = _dbhelper.GetNewOrder();
            
            CommonUtils.SetDataToDataRow(pnlDataControls, _orderRow);
            
            _dbhelper.SaveOrderToDB(_orderRow);
            _OrderId = _orderRow.ORDER_ID;             
        }


        /// <summary>
        /// errorProvider1.Tag serves as a failure flag: it is reset to "0" here and InitError sets
        /// it to "1". Every check runs, so all faulty fields are marked at once; for example, with
        /// no executor and no type two icons appear and the method returns true.
        /// </summary>
        bool ExistsInputErrors() 
        {

            // Проверка корректности ввода на стороне клиента
            errorProvider1.Clear();
            errorProvider1.Tag = "0";

            if (string.IsNullOrEmpty(CLT_ID_EXECUTOR.Text))
                InitError(lblCLT_ID_EXECUTOR, "Не выбрана организация исполнитель");

            if (CLT_ID_WORK_KIND.SelectedIndex < 0)
                InitError(lblCLT_ID_WORK_KIND, "Не выбран вид работ");

            if (ORDER_TYPE.SelectedIndex < 0)
                InitError(lblORDER_TYPE, "Не выбран тип задания");

            if (ORDER_PERM_NUM.Text.Trim().Length == 0)
                InitError(lblORDER_PERM_NUM, "Не введен номер уведомления");

            // Runs only when a type is chosen, because EditValue is converted to a byte; OrderId
            // is 0 for an unsaved order.
            if ((ORDER_TYPE.SelectedIndex > -1) && geoPointsDBHelper.ExistsOrderPermNum(OrderId, ORDER_PERM_NUM.Text, Convert.ToByte(ORDER_TYPE.EditValue)))
                InitError(lblORDER_PERM_NUM, "Уведомление с указанным номером существует.");

            return (errorProvider1.Tag.ToString() == "1");            
        }

        /// <summary>
        /// The icon goes on the field's label, not on the editor, and the flag read by
        /// ExistsInputErrors is raised.
        /// </summary>
        void InitError(Control cnt, string error)
        {
            errorProvider1.SetError(cnt, error);
            errorProvider1.SetIconAlignment(cnt, ErrorIconAlignment.BottomRight);
            errorProvider1.SetIconPadding(cnt, 2);
            errorProvider1.Tag = "1";
        }

        #endregion

        /// <summary>
        /// Обработка события Cancel
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
        }

		/// <summary>
		/// Событие перед открытием окна
		/// Здесь заполняем выпадающие списки значениями
		/// инициализируем поля
		/// </summary>
		private void GeoItemOrderProps_Load(object sender, EventArgs e)
		{
		// Устанавливаем заголовок формы
            errorProvider1.Clear();
            // Browse is always read-only. Edit becomes read-only when the helper reports the order
            // as not editable. Create leaves every control enabled.
            switch (_mode)
            {
                case CommonUtils.FormMode.Browse:
                {
                    this.Text = captionText + " - просмотр";
                    SetFormReadonly();
                    break;
                }
                case CommonUtils.FormMode.Create:
                {
                    this.Text = captionText + " - создание";
                    break;
                }
                case CommonUtils.FormMode.Edit:
                    {                        
                        if (geoPointsDS.IsOrderEditable(_dbhelper, OrderId))
                            this.Text = captionText + " - редактирование";
                        else
                        {
                            this.Text = captionText + " - только просмотр";
                            SetFormReadonly();
                        }
                        break;
                    }
            }
            
            
           // Binds the executor lookup before the row values are copied into the controls further
           // down.
           GetOrgs(); //Организации
            
            //Виды работ
            var tbl = Utils.GetTermins(Convert.ToByte(Consts.CL_Types.ORDERS_WORK_KIND).ToString());

            // Each work kind shows its "name" column and uses CLT_ID as the item value.
            foreach (DataRow myDataRow in tbl.Rows)
                CLT_ID_WORK_KIND.Properties.Items.Add(new ImageComboBoxItem(myDataRow["name"].ToString(), myDataRow["CLT_ID"]));

            //Типы уведомлений
            foreach (CommonUtils.CmbItem item in CommonUtils.GetOrderTypes())
            {
                //NB: Специализированную геологическую организацию не отображаем, если это не GKN
                if (CommonServices.AppContext.Current.AppType != Consts.AppType.CommonUse && (((_mode == CommonUtils.FormMode.Create) && (item.key == (int)NotifTypes.SGO)) || ((_mode == CommonUtils.FormMode.Edit) && (_orderRow != null) && ( (item.key == (int)NotifTypes.SGO) && (_orderRow.ORDER_TYPE != (int)NotifTypes.SGO) ) )))
                    continue;
                

                // Only types that pass the filter above reach this line. Outside CommonUse apps,
                // SGO is hidden when creating and when editing an order of another type, while an
                // order already of type SGO keeps it; Browse mode lists every type.
                ORDER_TYPE.Properties.Items.Add(new ImageComboBoxItem(item.name, (byte)item.key));
            }
            // заполняем элементы управления выбранной  точки
            if ((_orderRow != null) && (_OrderId > 0))
            {
                // Runs only for an existing row with a positive id, and after the lists are filled
                // so the combos can match the stored values. In Edit mode the type is then locked
                // if order info already exists.
                CommonUtils.GetDataToControls(pnlDataControls, _orderRow);
                //Тип уведомления – если выбран - для изменения запретить -пусть удаляет объекты и создает новое.
                if ((_mode == CommonUtils.FormMode.Edit) && geoPointsDBHelper.ExistsOrderInfo(OrderId))
                    ORDER_TYPE.Enabled = false;                
            }            
		}//*** GeoItemOrderProps_Load


        /// <summary>
        /// Builds the executor grid columns from the CL_Struct of the executor classifier, hides
        /// the detail columns, sets widths and strips editor buttons from lookup and date columns.
        /// It then makes sure the order's current executor is present before the table is bound.
        /// </summary>
        private void GetOrgs()
        {
            // Проект 2013 года. Вывод псевдонимов и ссылок на карточку
            int org_id = (int)DRARARO_Utils.Consts.CL_Types.ORDERS_EXECUTOR;
            string view_struct = DBHelper.GetClassifiers(org_id.ToString()).Tables[0].Rows[0]["CL_Struct"].ToString();
            Utils.GetClassifierColumns(viewCLT_ID_EXECUTOR.Columns, view_struct);

            foreach (GridColumn col in viewCLT_ID_EXECUTOR.Columns)
            {
                if (col.FieldName == "address"
                    || col.FieldName == "str_licnum"
                    || col.FieldName == "str_licdate"
                    || col.FieldName == "inp_date"
                    || col.FieldName == "contacts"
                    || col.FieldName == "banks")

                    col.Visible = false;

                if (col.FieldName == "name")
                {
                    col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                    col.Width = 140;
                }

                if (col.FieldName == "geo_licnum")
                    col.Width = 95;
                if (col.FieldName == "geo_licdate")
                    col.Width = 95;

                if (col.FieldName == "type")
                    col.Width = 55;


                if (col.ColumnEdit != null)
                {
                    if (col.ColumnEdit.GetType() == typeof(RepositoryItemGridLookUpEdit))
                        ((RepositoryItemGridLookUpEdit)col.ColumnEdit).Buttons.Clear();
                    
                    if (col.ColumnEdit.GetType() == typeof(RepositoryItemDateEdit))
                        ((RepositoryItemDateEdit)col.ColumnEdit).Buttons.Clear();
                }

            }
		
	//  Проверяем есть ли организации которых нет в первоначальном списке, если их нет в списке, 
	//добавляем в него
			if ((_orderRow != null) && (_orderRow["CLT_ID_EXECUTOR"] != DBNull.Value)) {
                // Fetches the single executor by CLT_ID with the second argument true, so an
                // organization missing from the constructor's list can still be found; Rows[0]
                // assumes the query returns a row.
                DataRow dr = Utils.GetTermins((int)Consts.CL_Types.ORDERS_EXECUTOR, true, "CLT_ID=" + _orderRow["CLT_ID_EXECUTOR"]).Rows[0];
                // Contains relies on the primary key set in the constructor; importing the row
                // lets the lookup display the stored executor.
                if (dr != null && (!_orgTabls.Rows.Contains(dr["CLT_ID"]))) 
                    _orgTabls.ImportRow(dr);
                
			}
			((RepositoryItemLookUpEditBase)CLT_ID_EXECUTOR.Properties).DataSource = _orgTabls;
		}





		/// <summary>
		/// Делает контролы недоступными для редактирования
		/// </summary>
		void SetFormReadonly()
		{
            // The whole form is disabled, including Cancel, so Cancel is re-enabled and relabelled
            // as the only way out.
            CommonUtils.SetControlsState(this, false);
			btnOK.Visible = false;
			btnCancel.Enabled = true;
			btnCancel.Text = "Выход";
		}

        /// <summary>
        /// components owns errorProvider1, so disposing it releases the provider too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The labels get a design-time error text here, which Load clears before the form is
        /// shown. btnCancel has DialogResult Cancel, so it closes a modal dialog even though its
        /// click handler is empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblFIELD_NUM = new LabelControl();
            this.lblORDER_TYPE = new LabelControl();
            this.lblCLT_ID_WORK_KIND = new LabelControl();
            this.lblCLT_ID_EXECUTOR = new LabelControl();
            this.lblORDER_PERM_NUM = new LabelControl();
            this.lblPERM_DATE = new LabelControl();
            this.panelControl1 = new PanelControl();
            this.panelControl4 = new PanelControl();
            this.ORDER_PERM_NUM = new TextEdit();
            this.panelMain = new PanelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.pnlDataControls = new PanelControl();
            this.panelControl3 = new PanelControl();
            this.panelControl11 = new PanelControl();
            this.ORDER_PERM_DATE = new DateEdit();
            this.panelControl10 = new PanelControl();
            this.ORDER_TYPE = new ImageComboBoxEdit();
            this.panelControl7 = new PanelControl();
            this.CLT_ID_WORK_KIND = new ImageComboBoxEdit();
            this.panelControl6 = new PanelControl();
            this.CLT_ID_EXECUTOR = new SearchLookUpEdit();
            this.viewCLT_ID_EXECUTOR = new GridView();
            this.panelControl5 = new PanelControl();
            this.ORDER_FIELD_NUM = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).BeginInit();
            this.pnlDataControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_DATE.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_DATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_TYPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_WORK_KIND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_EXECUTOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCLT_ID_EXECUTOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_FIELD_NUM.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // lblFIELD_NUM
            // 
            this.lblFIELD_NUM.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lblFIELD_NUM.AutoSizeMode = LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblFIELD_NUM, "111");
            this.lblFIELD_NUM.Location = new System.Drawing.Point(6, 35);
            this.lblFIELD_NUM.Name = "lblFIELD_NUM";
            this.lblFIELD_NUM.Size = new System.Drawing.Size(178, 20);
            this.lblFIELD_NUM.TabIndex = 0;
            this.lblFIELD_NUM.Text = "Номер уведомления (разрешения)";
            // 
            // lblORDER_TYPE
            // 
            this.lblORDER_TYPE.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lblORDER_TYPE.AutoSizeMode = LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblORDER_TYPE, "111");
            this.lblORDER_TYPE.Location = new System.Drawing.Point(6, 119);
            this.lblORDER_TYPE.Name = "lblORDER_TYPE";
            this.lblORDER_TYPE.Size = new System.Drawing.Size(178, 20);
            this.lblORDER_TYPE.TabIndex = 0;
            this.lblORDER_TYPE.Text = "Тип уведомления";
            // 
            // lblCLT_ID_WORK_KIND
            // 
            this.lblCLT_ID_WORK_KIND.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lblCLT_ID_WORK_KIND.AutoSizeMode = LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblCLT_ID_WORK_KIND, "111");
            this.lblCLT_ID_WORK_KIND.Location = new System.Drawing.Point(8, 91);
            this.lblCLT_ID_WORK_KIND.Name = "lblCLT_ID_WORK_KIND";
            this.lblCLT_ID_WORK_KIND.Size = new System.Drawing.Size(178, 20);
            this.lblCLT_ID_WORK_KIND.TabIndex = 1;
            this.lblCLT_ID_WORK_KIND.Text = "Вид работ";
            // 
            // lblCLT_ID_EXECUTOR
            // 
            this.lblCLT_ID_EXECUTOR.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lblCLT_ID_EXECUTOR.AutoSizeMode = LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblCLT_ID_EXECUTOR, "111");
            this.lblCLT_ID_EXECUTOR.Location = new System.Drawing.Point(6, 63);
            this.lblCLT_ID_EXECUTOR.Name = "lblCLT_ID_EXECUTOR";
            this.lblCLT_ID_EXECUTOR.Size = new System.Drawing.Size(178, 20);
            this.lblCLT_ID_EXECUTOR.TabIndex = 2;
            this.lblCLT_ID_EXECUTOR.Text = "Организация исполнитель";
            // 
            // lblORDER_PERM_NUM
            // 
            this.lblORDER_PERM_NUM.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lblORDER_PERM_NUM.AutoSizeMode = LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblORDER_PERM_NUM, "111");
            this.lblORDER_PERM_NUM.Location = new System.Drawing.Point(6, 7);
            this.lblORDER_PERM_NUM.Name = "lblORDER_PERM_NUM";
            this.lblORDER_PERM_NUM.Size = new System.Drawing.Size(178, 20);
            this.lblORDER_PERM_NUM.TabIndex = 5;
            this.lblORDER_PERM_NUM.Text = "Номер задания (работы)";
            // 
            // lblPERM_DATE
            // 
            this.lblPERM_DATE.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lblPERM_DATE.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblPERM_DATE.Location = new System.Drawing.Point(6, 147);
            this.lblPERM_DATE.Name = "lblPERM_DATE";
            this.lblPERM_DATE.Size = new System.Drawing.Size(178, 20);
            this.lblPERM_DATE.TabIndex = 0;
            this.lblPERM_DATE.Text = "Дата выдачи";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblORDER_PERM_NUM);
            this.panelControl1.Controls.Add(this.lblCLT_ID_EXECUTOR);
            this.panelControl1.Controls.Add(this.lblCLT_ID_WORK_KIND);
            this.panelControl1.Controls.Add(this.lblFIELD_NUM);
            this.panelControl1.Controls.Add(this.lblORDER_TYPE);
            this.panelControl1.Controls.Add(this.lblPERM_DATE);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(210, 173);
            this.panelControl1.TabIndex = 4;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.ORDER_PERM_NUM);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(3, 3);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl4.Size = new System.Drawing.Size(355, 28);
            this.panelControl4.TabIndex = 4;
            // 
            // ORDER_PERM_NUM
            // 
            this.ORDER_PERM_NUM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ORDER_PERM_NUM.Location = new System.Drawing.Point(4, 4);
            this.ORDER_PERM_NUM.Name = "ORDER_PERM_NUM";
            this.ORDER_PERM_NUM.Properties.MaxLength = 100;
            this.ORDER_PERM_NUM.Size = new System.Drawing.Size(347, 20);
            this.ORDER_PERM_NUM.TabIndex = 5;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.btnOK);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.pnlDataControls);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(579, 215);
            this.panelMain.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(307, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Сохранить";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlDataControls
            // 
            this.pnlDataControls.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataControls.Appearance.Options.UseBackColor = true;
            this.pnlDataControls.Controls.Add(this.panelControl3);
            this.pnlDataControls.Controls.Add(this.panelControl1);
            this.pnlDataControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataControls.Location = new System.Drawing.Point(2, 2);
            this.pnlDataControls.Name = "pnlDataControls";
            this.pnlDataControls.Size = new System.Drawing.Size(575, 177);
            this.pnlDataControls.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.panelControl11);
            this.panelControl3.Controls.Add(this.panelControl10);
            this.panelControl3.Controls.Add(this.panelControl7);
            this.panelControl3.Controls.Add(this.panelControl6);
            this.panelControl3.Controls.Add(this.panelControl5);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(212, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl3.Size = new System.Drawing.Size(361, 173);
            this.panelControl3.TabIndex = 5;
            // 
            // panelControl11
            // 
            this.panelControl11.BorderStyle = BorderStyles.NoBorder;
            this.panelControl11.Controls.Add(this.ORDER_PERM_DATE);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(3, 143);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl11.Size = new System.Drawing.Size(355, 26);
            this.panelControl11.TabIndex = 11;
            // 
            // ORDER_PERM_DATE
            // 
            this.ORDER_PERM_DATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ORDER_PERM_DATE.EditValue = null;
            this.ORDER_PERM_DATE.Location = new System.Drawing.Point(4, 4);
            this.ORDER_PERM_DATE.Name = "ORDER_PERM_DATE";
            this.ORDER_PERM_DATE.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.ORDER_PERM_DATE.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.ORDER_PERM_DATE.Size = new System.Drawing.Size(347, 20);
            this.ORDER_PERM_DATE.TabIndex = 4;
            // 
            // panelControl10
            // 
            this.panelControl10.BorderStyle = BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.ORDER_TYPE);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl10.Location = new System.Drawing.Point(3, 115);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl10.Size = new System.Drawing.Size(355, 28);
            this.panelControl10.TabIndex = 10;
            // 
            // ORDER_TYPE
            // 
            this.ORDER_TYPE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ORDER_TYPE.Location = new System.Drawing.Point(4, 4);
            this.ORDER_TYPE.Name = "ORDER_TYPE";
            this.ORDER_TYPE.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.ORDER_TYPE.Size = new System.Drawing.Size(347, 20);
            this.ORDER_TYPE.TabIndex = 0;
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.CLT_ID_WORK_KIND);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(3, 87);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl7.Size = new System.Drawing.Size(355, 28);
            this.panelControl7.TabIndex = 7;
            // 
            // CLT_ID_WORK_KIND
            // 
            this.CLT_ID_WORK_KIND.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLT_ID_WORK_KIND.Location = new System.Drawing.Point(4, 4);
            this.CLT_ID_WORK_KIND.Name = "CLT_ID_WORK_KIND";
            this.CLT_ID_WORK_KIND.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.CLT_ID_WORK_KIND.Size = new System.Drawing.Size(347, 20);
            this.CLT_ID_WORK_KIND.TabIndex = 1;
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.CLT_ID_EXECUTOR);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(3, 59);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl6.Size = new System.Drawing.Size(355, 28);
            this.panelControl6.TabIndex = 6;
            // 
            // CLT_ID_EXECUTOR
            // 
            this.CLT_ID_EXECUTOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLT_ID_EXECUTOR.Location = new System.Drawing.Point(4, 4);
            this.CLT_ID_EXECUTOR.Name = "CLT_ID_EXECUTOR";
            this.CLT_ID_EXECUTOR.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.CLT_ID_EXECUTOR.Properties.DisplayMember = "name";
            this.CLT_ID_EXECUTOR.Properties.NullText = "";
            this.CLT_ID_EXECUTOR.Properties.PopupFormSize = new System.Drawing.Size(420, 0);
            this.CLT_ID_EXECUTOR.Properties.ValueMember = "CLT_ID";
            this.CLT_ID_EXECUTOR.Properties.View = this.viewCLT_ID_EXECUTOR;
            this.CLT_ID_EXECUTOR.Size = new System.Drawing.Size(347, 20);
            this.CLT_ID_EXECUTOR.TabIndex = 1;
            // 
            // viewCLT_ID_EXECUTOR
            // 
            this.viewCLT_ID_EXECUTOR.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewCLT_ID_EXECUTOR.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.viewCLT_ID_EXECUTOR.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            this.viewCLT_ID_EXECUTOR.ColumnPanelRowHeight = 40;
            this.viewCLT_ID_EXECUTOR.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.viewCLT_ID_EXECUTOR.Name = "viewCLT_ID_EXECUTOR";
            this.viewCLT_ID_EXECUTOR.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.viewCLT_ID_EXECUTOR.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewCLT_ID_EXECUTOR.OptionsView.ColumnAutoWidth = false;
            this.viewCLT_ID_EXECUTOR.OptionsView.RowAutoHeight = true;
            this.viewCLT_ID_EXECUTOR.OptionsView.ShowAutoFilterRow = true;
            this.viewCLT_ID_EXECUTOR.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.ORDER_FIELD_NUM);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(3, 31);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl5.Size = new System.Drawing.Size(355, 28);
            this.panelControl5.TabIndex = 5;
            // 
            // ORDER_FIELD_NUM
            // 
            this.ORDER_FIELD_NUM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ORDER_FIELD_NUM.Location = new System.Drawing.Point(4, 4);
            this.ORDER_FIELD_NUM.Name = "ORDER_FIELD_NUM";
            this.ORDER_FIELD_NUM.Properties.MaxLength = 100;
            this.ORDER_FIELD_NUM.Size = new System.Drawing.Size(347, 20);
            this.ORDER_FIELD_NUM.TabIndex = 6;
            // 
            // GeoItemOrderProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 215);
            this.Controls.Add(this.panelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoItemOrderProps";
            this.ShowIcon = false;
            this.Text = "Свойства задания";
            this.Load += new System.EventHandler(this.GeoItemOrderProps_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).EndInit();
            this.pnlDataControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_DATE.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_PERM_DATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_TYPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_WORK_KIND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CLT_ID_EXECUTOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCLT_ID_EXECUTOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORDER_FIELD_NUM.Properties)).EndInit();
            this.ResumeLayout(false);
        }
	}//*** class
}//*** namespace
