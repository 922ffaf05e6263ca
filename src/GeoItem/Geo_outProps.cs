/*
 * Shows, creates or edits one issue-act row of the FUND_OUT table in a DevExpress dialog, and
 * writes the edited values back into that row. One constructor takes an existing row with its
 * status and id. The other takes the dataset from which SaveData makes a new row. On Load,
 * FormLoad sets the caption by mode and locks controls for browse or restricted issue modes. It
 * then fills the recipient lookup and the classifier combos, and copies row fields into controls
 * unless creating. Saving validates through ExistsInputErrors, which marks failure by setting
 * errorProvider1.Tag to "1". FormClosing reads that same flag to keep the dialog open. SaveData
 * then copies controls into the row and derives STATUS from the two state check boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using KGA_ClassifiersCore;
using KGA_Utils;
using KGA_Utils.DBAccess;
using GarveVel.CoreClasses;
using ProcessingStatus = KGA_Utils.Consts.ProcessingStatus;
using CL_Types = KGA_Utils.Consts.CL_Types;

namespace GarveVel.GeoItem
{
  public class Geo_outProps : DevExpress.XtraEditors.XtraForm
  {
    #region Поля
    /// <summary>
    /// Caption prefix; FormLoad appends a mode suffix such as " - просмотр" to it.
    /// </summary>
    private string captionText = "Акт выдачи ";
    /// <summary>
    /// Строка выдачи
    /// </summary>
    public GeoItemDS.DSOut.FUND_OUTRow _FUND_OUTRow;
    /// <summary>
    /// Mode chosen by the caller. It picks the caption, whether the form is read-only, whether row
    /// data is loaded, and whether SaveData makes a new row or stamps the modifier.
    /// </summary>
    private CommonUtils.FormMode _mode;
    /// <summary>
    /// Recipient organizations shown in CLT_ID_OUT_REC. Its primary key lets Rows.Contains check
    /// for a row before ImportRow adds it.
    /// </summary>
    private readonly DataTable _orgTabls;
    /// <summary>
    /// Issue mode. Any value other than the enum default makes FormLoad call DisableControls.
    /// Registred also fixes the recipient.
    /// </summary>
    private FOMode foMode;
    /// <summary>
    /// Id of the edited row. It is -1 from the create constructor until SaveData copies FO_ID from
    /// the new row.
    /// </summary>
    public int _FO_ID;
    /// <summary>
    /// Status at open. SaveData replaces it with the status derived from the check boxes unless it
    /// is Canceled.
    /// </summary>
    private ProcessingStatus _FO_STATUS;
    /// <summary>
    /// Dataset used only by SaveData in Create mode to make a new FUND_OUT row. Only the second
    /// constructor sets it.
    /// </summary>
    private GeoItemDS.DSOut _ds; 

    #endregion

    /// <summary>
    /// Opens an existing row in the given mode. Loading into controls is deferred to FormLoad at
    /// Load time.
    /// </summary>
    public Geo_outProps(CommonUtils.FormMode Mode, FOMode FOMode,
                        GeoItemDS.DSOut.FUND_OUTRow FUNDrow, ProcessingStatus FO_STATUS, int FO_ID)
    {
      InitializeComponent();
     _mode = Mode;
     _FUND_OUTRow = FUNDrow;      
     _FO_STATUS = FO_STATUS;
     _FO_ID = FO_ID;
     foMode = FOMode;
      // Both constructors load the organization list here, so GetOrgs can extend it before
      // binding.
      _orgTabls = Utils.GetTermins((int)CL_Types.ORDERS_EXECUTOR, false);
      _orgTabls.PrimaryKey = new[] { _orgTabls.Columns[0] };//ключевое поле - идентификатор организации

      // The payment group starts enabled only for users allowed by IsUserExecForReports.
      // DisableControls, which runs later in FormLoad, may turn it off again.
      gcPayment.Enabled = FundOut.IsUserExecForReports();
    }

    /// <summary>
    /// Create-only constructor: no row yet, status Active, id -1.
    /// </summary>
    public Geo_outProps(FOMode FOMode, GeoItemDS.DSOut ds)
    {
      InitializeComponent();
      _FO_ID = -1;
      _FUND_OUTRow = null;
      _ds = ds;
      _mode = CommonUtils.FormMode.Create; ;
      _FO_STATUS = ProcessingStatus.Active;
      foMode = FOMode;
      _orgTabls = Utils.GetTermins((int)CL_Types.ORDERS_EXECUTOR, false);
      _orgTabls.PrimaryKey = new[] { _orgTabls.Columns[0] };//ключевое поле - идентификатор организации

      gcPayment.Enabled = FundOut.IsUserExecForReports();

      // Runs while both state boxes are still unchecked and mode is Create, so the issue date
      // starts disabled.
      FO_DATE_OUTsetenable();

      // The count spins already have EditValueChanged wired, so this default of 1 also recomputes
      // FO_PAY_SUM.
      FO_MAP_COUNT.EditValue = 1;
    }

    /// <summary>
    /// Fills the form first, then fixes panel and window sizes.
    /// </summary>
    private void Fund_outProps_Load(object sender, EventArgs e)
    {

      FormLoad();
      panelData.Size = new Size(422, 240);
      Size = new Size(448, 582);
    }

    /// <summary>
    /// Загрузка формы
    /// </summary>
    public void FormLoad()
    {
      errorProvider1.Clear();
      switch (_mode)
      {
        case CommonUtils.FormMode.Browse:
          Text = captionText + " - просмотр";
          SetFormReadonly();
          break;
        case CommonUtils.FormMode.Create:
          Text = captionText + " - создание";          
          break;
        case CommonUtils.FormMode.Edit:
          Text = captionText + " - редактирование";
          break;
      }

      // Restricted issue modes lock controls before the lookups are filled. This is why the
      // Registred recipient is set before GetOrgs binds its data source.
      if (foMode != default(FOMode))
      {
        DisableControls();
      }
      // Runs before LoadDataToControls, so the row's recipient is already in the bound table when
      // its id is assigned.
      GetOrgs();
      //загрузка классификатора "Цель запроса" 
      DataTable tpTabl = Utils.GetTermins((int)CL_Types.tReqAim);
      // Each classifier combo gets a null "<не определено>" item first, so a missing value still
      // displays. SaveData leaves the row field unchanged when this item is chosen.
      CLT_ID_PURP.Properties.Items.Add(new ImageComboBoxItem { Description = @"<не определено>", Value = null });
      foreach (DataRow row in tpTabl.Rows)
        CLT_ID_PURP.Properties.Items.Add(new ImageComboBoxItem { Description = row["name"].ToString(), Value = row["CLT_ID"] });
      //загрузка классификатора "Тип материала" 
      DataTable tp1Tabl = Utils.GetTermins((int)CL_Types.tMat_ID_MAT);
      CL_MAT_TYPE.Properties.Items.Add(new ImageComboBoxItem { Description = @"<не определено>", Value = null });
      foreach (DataRow row1 in tp1Tabl.Rows)
        CL_MAT_TYPE.Properties.Items.Add(new ImageComboBoxItem { Description = row1["name"].ToString(), Value = row1["CLT_ID"] });
      //загрузка классификатора "Тип заказчика" 
      DataTable tp2Tabl = Utils.GetTermins((int)CL_Types.tCUST_TYPE);
      CL_CUST_TYPE.Properties.Items.Add(new ImageComboBoxItem { Description = @"<не определено>", Value = null });
      foreach (DataRow row2 in tp2Tabl.Rows)
        CL_CUST_TYPE.Properties.Items.Add(new ImageComboBoxItem { Description = row2["name"].ToString(), Value = row2["CLT_ID"] });

      // The executor list is bound before EditValue is set, so the id can resolve to a name.
      USER_ID_EXEC.Properties.DataSource = DbQueries.GetUsers();
      if (_mode == CommonUtils.FormMode.Create)
      {
        USER_ID_EXEC.EditValue = CommonUtils.CurrentUserID;
      }
      else
      {
        LoadDataToControls();
      }

      // The canceled caption is applied after loading, so it holds in every mode.
      if (_FO_STATUS == ProcessingStatus.Canceled)
      {
        gcState.Text = @"Статус заказа: аннулирован";
      }

      FO_PAY_SUM.Properties.MaxValue = Decimal.MaxValue;
    }

    /// <summary>
    /// Получение списка организаций
    /// </summary>
    private void GetOrgs()
    {
      // загрузка классификатора "Заказчик"
      int clTypeCustomer; 
      // The column layout of the recipient grid comes from the CL_Struct text of this classifier
      // type, read from the first row of its description.
      clTypeCustomer = (int)CL_Types.ORDERS_EXECUTOR;
      string clStructCustomer = DBHelper.GetClassifiers(clTypeCustomer.ToString()).Tables[0].Rows[0]["CL_Struct"].ToString();
      Utils.GetClassifierColumns(viewCLT_ID_OUT_REC.Columns, clStructCustomer);
      //скрываем ненужные колонки классификатора
      foreach (DevExpress.XtraGrid.Columns.GridColumn cn in viewCLT_ID_OUT_REC.Columns)
      {
        // Hides address, licence, input date, contacts and bank columns. The name column gets a
        // contains-style auto filter and the widest width.
        if (cn.FieldName == "address" || cn.FieldName == "str_licnum" || cn.FieldName == "str_licdate"
          || cn.FieldName == "inp_date" || cn.FieldName == "contacts" || cn.FieldName == "banks") cn.Visible = false;

        if (cn.FieldName == "name")
        {
          cn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
          cn.Width = 140;
        }
        if (cn.FieldName == "geo_licnum") cn.Width = 95;
        if (cn.FieldName == "geo_licdate") cn.Width = 95;
        if (cn.FieldName == "type") cn.Width = 55;

        // Grid-lookup and date repository editors inside the grid lose their buttons.
        if (cn.ColumnEdit != null)
        {
          if (cn.ColumnEdit.GetType() == typeof(RepositoryItemGridLookUpEdit))
          {
            (cn.ColumnEdit as RepositoryItemGridLookUpEdit).Buttons.Clear();
          }
          if (cn.ColumnEdit.GetType() == typeof(RepositoryItemDateEdit)) (cn.ColumnEdit as RepositoryItemDateEdit).Buttons.Clear();
        }
      }
      //добавляем строку выбранной организации в таблицу, только если она не отображается в списке имеющихся заказчиков в таблице.
      if (_FUND_OUTRow != null && !_FUND_OUTRow.IsCLT_ID_OUT_RECNull())
      {
        // The row's current recipient is read separately, because the base list may not contain
        // it.
        DataRow fundOrg =
          Utils.GetTermins((int)CL_Types.ORDERS_EXECUTOR, true,
                                         "CLT_ID=" + _FUND_OUTRow.CLT_ID_OUT_REC.ToString()).Rows[0];
        // Contains looks up the primary key built on column 0. That only matches when the first
        // column holds CLT_ID. Importing a row that is already present raises an error.
        if ((fundOrg != null) && (!_orgTabls.Rows.Contains(fundOrg["CLT_ID"])))
        {
          _orgTabls.ImportRow(fundOrg); //если импортируемая строка уже отображается, при повторном импорте выскакивает ошибка.
        }
      }
      //устанавливаем окончательно таблицу (которая содержит все данные), как интересующий нас источник данных отображаемый в таблице 
      CLT_ID_OUT_REC.Properties.DataSource = _orgTabls;
    }
    
    /// <summary>
    /// Загрузка данных в контролы
    /// </summary>
    private void LoadDataToControls()
    {
      //Заказчик
      if (!_FUND_OUTRow.IsCLT_ID_OUT_RECNull()) CLT_ID_OUT_REC.EditValue = _FUND_OUTRow.CLT_ID_OUT_REC;
      //Номер заявки
      FO_REQ_NMB.Text = _FUND_OUTRow.FO_REQ_NMB;
      //Дата заявки
      FO_REQ_DATE.DateTime = _FUND_OUTRow.FO_REQ_DATE;
      //Номер уведомления
      if (!_FUND_OUTRow.IsFO_DOC_NMBNull()) FO_DOC_NMB.Text = _FUND_OUTRow.FO_DOC_NMB;
      //Дата уведомления
      if (!_FUND_OUTRow.IsFO_DOC_DATENull()) FO_DOC_DATE.EditValue = _FUND_OUTRow.FO_DOC_DATE;
      //Цель запроса
      if (!_FUND_OUTRow.IsCLT_ID_PURPNull()) CLT_ID_PURP.EditValue = _FUND_OUTRow.CLT_ID_PURP;
      //Местоположение объекта
      if (!_FUND_OUTRow.IsFO_LOCATIONNull())
        FO_LOCATION.Text = _FUND_OUTRow.FO_LOCATION;
      //Исполнитель
      if (!_FUND_OUTRow.IsUSER_ID_EXECNull()) USER_ID_EXEC.EditValue = _FUND_OUTRow.USER_ID_EXEC;
      //Тип заказчика      
      if (!_FUND_OUTRow.IsCLT_ID_CUST_TYPENull()) CL_CUST_TYPE.EditValue = _FUND_OUTRow.CLT_ID_CUST_TYPE;
      if (!_FUND_OUTRow.IsCLT_ID_MAT_TYPENull()) CL_MAT_TYPE.EditValue = _FUND_OUTRow.CLT_ID_MAT_TYPE;      
      // Setting either count fires FO_COUNT_EditValueChanged, which recomputes FO_PAY_SUM from the
      // counts.
      if (!_FUND_OUTRow.IsFO_DOC_COUNTNull()) FO_DOC_COUNT.EditValue = _FUND_OUTRow.FO_DOC_COUNT;
      if (!_FUND_OUTRow.IsFO_MAP_COUNTNull()) FO_MAP_COUNT.EditValue = _FUND_OUTRow.FO_MAP_COUNT;
      if (!_FUND_OUTRow.IsFO_PAY_SUMMNull()) if (FO_DOC_COUNT.EditValue == null) FO_PAY_SUM.EditValue = _FUND_OUTRow.FO_PAY_SUMM;
      if (!_FUND_OUTRow.IsFO_PAY_BILLNull()) FO_PAY_BILL.EditValue = _FUND_OUTRow.FO_PAY_BILL;
      if (!_FUND_OUTRow.IsFO_PAY_DATENull()) FO_PAY_DATE.EditValue = _FUND_OUTRow.FO_PAY_DATE;      
      if (!_FUND_OUTRow.IsFO_DATE_OUTNull()) FO_DATE_OUT.EditValue = _FUND_OUTRow.FO_DATE_OUT;
      if (!_FUND_OUTRow.IsFO_BILL_REF_NMBNull()) FO_BILL_REF_NMB.EditValue = _FUND_OUTRow.FO_BILL_REF_NMB;
      if (!_FUND_OUTRow.IsFO_NOTENull()) FO_NOTE.EditValue = _FUND_OUTRow.FO_NOTE;
      if (!_FUND_OUTRow.IsUIDNull()) UID.Text = _FUND_OUTRow.UID;

      // Setting the check boxes fires their CheckedChanged handlers, which change other controls'
      // availability. In Browse mode those handlers return at once.
      switch (_FO_STATUS)
      {
        // A new or undefined order cannot be marked issued until "Сформирован" is checked.
        case ProcessingStatus.Created:
        case ProcessingStatus.Undef:
          chk_stateH.Enabled = false;
          FO_DATE_OUT.Enabled = false;
          break;
        case ProcessingStatus.Active:
          // Checking A makes its handler enable H. The issue date stays locked.
          chk_stateA.Checked = true;
          FO_DATE_OUT.Enabled = false;
          break;
        case ProcessingStatus.HISTORY:
          // Checking H runs its handler, which overwrites FO_DATE_OUT with today's date. That is
          // why the stored date is assigned again right after.
          chk_stateA.Checked = true;
          chk_stateH.Checked = true;
          if (!_FUND_OUTRow.IsFO_DATE_OUTNull()) FO_DATE_OUT.EditValue = _FUND_OUTRow.FO_DATE_OUT;
          chk_stateA.Enabled = false;
          break;
        case ProcessingStatus.Canceled:
          break;
      }
    }

    /// <summary>
    /// Установка доступности контролов в режиме только для чтения
    /// </summary>
    private void SetFormReadonly()
    {
     // Every control is switched off first. Exit is then turned back on and relabelled, and Save
     // is hidden.
     CommonUtils.SetControlsState(this, false);
      FO_REQ_DATE.Enabled = false;
      FO_DATE_OUT.Enabled = false;
      btnSave.Visible = false;
      btnEsedFind.Enabled = false;
      btnCancel.Enabled = true;
      btnCancel.Text = "Выход";
      chk_stateA.Enabled = false;
      chk_stateH.Enabled = false;
    }

    /// <summary>
    /// Проверка на наличие ошибок при вводе данных в контролы
    /// </summary>
    /// <returns>true - есть ошибки; false - нет ошибок</returns>
    private bool ExistsInputErrors()
    {
      // errorProvider1.Tag acts as a flag. It is reset to "0" here, and InitError sets it to "1"
      // for each failed check. Example: empty request number plus no executor gives two icons, Tag
      // "1", and true.
      bool res = true;
      errorProvider1.Clear();
      errorProvider1.Tag = "0";
      if (FO_REQ_NMB.Text.Trim().Length == 0)
      {
        InitError(lblFO_REQ_NMB, @"Не введен номер заявки");
      }
      if (FO_REQ_DATE.Text.Trim().Length == 0)
      {
        InitError(lblFO_REQ_DATE, @"Не введена дата заявки");
      }
      if (USER_ID_EXEC.EditValue == null)
      {
        InitError(lblUser_id_exec, @"Не выбран исполнитель");
      }
      // An issue date is required only when the order is marked as issued.
      if ((chk_stateH.Checked) && (FO_DATE_OUT.EditValue == null))
      {
        InitError(lb_fo_date_out, @"Не указана дата выдачи");
      }

      if (errorProvider1.Tag.ToString() == "1") res = true;
      else res = false;
      return (res);
    }

    /// <summary>
    /// Высвечивание ошибки
    /// </summary>
    /// <param name="cnt">Контрол</param>
    /// <param name="error">Текст ошибки</param>
    private void InitError(Control cnt, string error)
    {
      // The icon sits bottom-right of the label, 2 pixels off. Setting Tag tells ExistsInputErrors
      // and FormClosing that validation failed.
      errorProvider1.SetError(cnt, error);
      errorProvider1.SetIconAlignment(cnt, ErrorIconAlignment.BottomRight);
      errorProvider1.SetIconPadding(cnt, 2);
      errorProvider1.Tag = "1";
    }


    /// <summary>
    /// Сохранение данных
    /// </summary>
    private void SaveData()
    {
      // Create mode builds the row from _ds and records creator and time. Edit mode records
      // modifier and time instead. Browse mode stamps neither.
      if (_mode == CommonUtils.FormMode.Create)
      {
        _FUND_OUTRow = _ds.FUND_OUT.NewFUND_OUTRow();
        // Issue type code 2 is fixed for rows made here.
        _FUND_OUTRow.FO_TYPE = 2;
        _FO_ID = _FUND_OUTRow.FO_ID;
        _FUND_OUTRow.CREATOR = CommonUtils.CurrentUserLogin;
        _FUND_OUTRow.DATE_CR = DateTime.Now;
      }
      else if (_mode == CommonUtils.FormMode.Edit)
      {
        _FUND_OUTRow.MODIFIER = CommonUtils.CurrentUserLogin;
        _FUND_OUTRow.DATE_MODIF = DateTime.Now;
      }
      //Заказчик
      if (CLT_ID_OUT_REC.EditValue != null) _FUND_OUTRow.CLT_ID_OUT_REC = Convert.ToInt32(CLT_ID_OUT_REC.EditValue);

      //Номер заявки
      _FUND_OUTRow.FO_REQ_NMB = FO_REQ_NMB.Text;
      //Дата заявки
      _FUND_OUTRow.FO_REQ_DATE = FO_REQ_DATE.DateTime;
      //Номер уведомления
      _FUND_OUTRow.FO_DOC_NMB = FO_DOC_NMB.Text;
      //Дата уведомления
      if (FO_DOC_DATE.EditValue != null) _FUND_OUTRow.FO_DOC_DATE = Convert.ToDateTime(FO_DOC_DATE.EditValue);
      //Цель запроса (назначение)
      if (CLT_ID_PURP.EditValue != null) _FUND_OUTRow.CLT_ID_PURP = Convert.ToInt32(CLT_ID_PURP.EditValue);
      //Местоположение объекта
      _FUND_OUTRow.FO_LOCATION = FO_LOCATION.Text;
      //Исполнитель
      _FUND_OUTRow.USER_ID_EXEC = Convert.ToInt32(USER_ID_EXEC.EditValue);
      //Тип заказчика
      if (CL_CUST_TYPE.EditValue != null) _FUND_OUTRow.CLT_ID_CUST_TYPE = Convert.ToInt32(CL_CUST_TYPE.EditValue);
      if (CL_MAT_TYPE.EditValue != null) _FUND_OUTRow.CLT_ID_MAT_TYPE = Convert.ToInt32(CL_MAT_TYPE.EditValue);

      // Empty counts and an empty payment sum are stored as 0, not null.
      if (FO_DOC_COUNT.EditValue != null) _FUND_OUTRow.FO_DOC_COUNT = Convert.ToInt32(FO_DOC_COUNT.EditValue);
      else _FUND_OUTRow.FO_DOC_COUNT = 0;
      if (FO_MAP_COUNT.EditValue != null) _FUND_OUTRow.FO_MAP_COUNT = Convert.ToInt32(FO_MAP_COUNT.EditValue);
      else _FUND_OUTRow.FO_MAP_COUNT = 0;

      if (FO_PAY_SUM.EditValue != null) _FUND_OUTRow.FO_PAY_SUMM = Convert.ToDouble(FO_PAY_SUM.EditValue);
      else _FUND_OUTRow.FO_PAY_SUMM = 0;
      _FUND_OUTRow.FO_PAY_BILL = FO_PAY_BILL.Text;
      if (FO_PAY_DATE.EditValue != null) _FUND_OUTRow.FO_PAY_DATE = Convert.ToDateTime(FO_PAY_DATE.EditValue);
      if (FO_DATE_OUT.EditValue != null) _FUND_OUTRow.FO_DATE_OUT = Convert.ToDateTime(FO_DATE_OUT.EditValue);
      if (!string.IsNullOrEmpty(UID.Text)) _FUND_OUTRow.UID = UID.Text;
      // A canceled order keeps its status. Otherwise "Выдан" checked gives HISTORY, else
      // "Сформирован" gives Active, else Created. Example: only A checked gives Active.
      if (_FO_STATUS != ProcessingStatus.Canceled)
      {
        ProcessingStatus curStatus = ProcessingStatus.Created;
        if (chk_stateH.Checked)
          curStatus = ProcessingStatus.HISTORY;
        else if (chk_stateA.Checked)
          curStatus = ProcessingStatus.Active;

        _FUND_OUTRow.STATUS = KGA_Utils.Consts.GetProcessingStatus(Convert.ToInt16(curStatus));
        _FO_STATUS = curStatus;
      }
      //Номер направления на счет
      _FUND_OUTRow.FO_BILL_REF_NMB = FO_BILL_REF_NMB.Text;
      //Примечание
      _FUND_OUTRow.FO_NOTE = FO_NOTE.Text;
      if (_FUND_OUTRow.USER_ID_EXEC.ToString() != string.Empty)
      {
        // When the chosen executor's login equals "kga_guest" and the status is past Created, the
        // executor becomes the current user.
        if ((geoPointsDBHelper.GetUserExecLogin(_FUND_OUTRow.USER_ID_EXEC.ToString()) == "kga_guest") &&
            (_FO_STATUS !=
             ProcessingStatus.Created))
        {
          _FUND_OUTRow.USER_ID_EXEC = CommonUtils.CurrentUserID;
        }
      }
    }

    private string GetUserLogin(int userId)
    {
      return string.Empty;
    }
    

    /// <summary>
    /// Обработчик события нажатия кнопки сохранения
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      // btnSave has DialogResult OK, so the form starts closing even when this returns early.
      // FormClosing then cancels that close because Tag is "1".
      if (ExistsInputErrors())
      {
        return;
      }
      // Values reach the row only after validation passes.
      SaveData();
      Close();
    }

    //при изменении значения сбрасываем иконку для отображения ошибки
    private void FO_REQ_NMB_EditValueChanged(object sender, EventArgs e)
    {
      errorProvider1.SetError(lblFO_REQ_NMB, null);
    }

    /// <summary>
    /// Обработчик события изменения значения DateEdit-контрола (FO_REQ_DATE)
    /// </summary> 
    private void FO_REQ_DATE_EditValueChanged(object sender, EventArgs e)
    {
      //при изменении значения сбрасываем иконку для отображения ошибки
      errorProvider1.SetError(lblFO_REQ_DATE, null);
    }
    /// <summary>
    /// Clears only the icon. Tag stays "1" until the next validation.
    /// </summary>
    private void USER_ID_EXEC_EditValueChanged(object sender, EventArgs e)
    {
      errorProvider1.SetError(lblUser_id_exec, null);
    }
    private void FO_DATE_OUT_EditValueChanged(object sender, EventArgs e)
    {
      errorProvider1.SetError(lb_fo_date_out, null);
    }
    /// <summary>
    /// Tag is null until the first Save attempt, so closing beforehand is never blocked. Cancel
    /// closes with DialogResult Cancel and is also never blocked.
    /// </summary>
    private void Fund_outProps_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (errorProvider1.Tag == null)
        return;
      if (errorProvider1.Tag.ToString() == "1" && DialogResult == DialogResult.OK)//если есть ошибки при сохранении, то не закрываем форму
      {
        e.Cancel = true;
      }
    }
    /// <summary>
    /// Добавление новой организации
    /// </summary>
    private void btnAddOrg_Click(object sender, EventArgs e)
    {
      // Opens the organization editor. After OK, the new organization is read by its OrgID, added
      // to the list when missing, then selected.
      var orgProp = new OrganizationProps();
      DataRow newOrg;

      orgProp.Text += @" (добавление)";
      if (DialogResult.OK != orgProp.ShowDialog(this))
        return;
      newOrg =
        Utils.GetTermins((int)CL_Types.ORDERS_EXECUTOR, true,
                                       "CLT_ID=" + orgProp.OrgID).Rows[0];
      if ((newOrg != null) && (!_orgTabls.Rows.Contains(newOrg["CLT_ID"])))
      {
        _orgTabls.ImportRow(newOrg); //если импортируемая строка уже отображается, при повторном импорте выскакивает ошибка.
      }
      // Selection happens after the import, so the lookup can resolve the id to a name.
      CLT_ID_OUT_REC.EditValue = orgProp.OrgID;
    }
    
    /// <summary>
    /// "Выдан" can be changed only while "Сформирован" is checked.
    /// </summary>
    private void chk_stateA_CheckedChanged(object sender, EventArgs e)
    {
      if (_mode == CommonUtils.FormMode.Browse) return;
      chk_stateH.Enabled = chk_stateA.Checked;
    }

    /// <summary>
    /// While "Выдан" is checked, "Сформирован" is locked and the issue date opens with today's
    /// date. Unchecking clears the date again.
    /// </summary>
    private void chk_stateH_CheckedChanged(object sender, EventArgs e)
    {
      if (_mode == CommonUtils.FormMode.Browse) return;
      chk_stateA.Enabled = !chk_stateH.Checked;
      FO_DATE_OUT.Enabled = chk_stateH.Checked;
      if (!chk_stateH.Checked) FO_DATE_OUT.EditValue = null;
      else FO_DATE_OUT.EditValue = System.DateTime.Now.Date;
    }

    /// <summary>
    /// Shared by both count spins. An empty spin counts as 0, and the sum comes from
    /// GetOrderCost_ForFundOut(doc count, map count).
    /// </summary>
    private void FO_COUNT_EditValueChanged(object sender, EventArgs e)
    {
      int i1 = FO_DOC_COUNT.EditValue == null ? 0 : Convert.ToInt32(FO_DOC_COUNT.EditValue);
      int i2 = FO_MAP_COUNT.EditValue == null ? 0 : Convert.ToInt32(FO_MAP_COUNT.EditValue);
      
      FO_PAY_SUM.EditValue = geoPointsDBHelper.GetOrderCost_ForFundOut(i1, i2);
    }
    //блокировка контролов, недоступных в данном режиме выдачи
    private void DisableControls()
    {
      // Turns off adding organizations, status, payment and executor, and hides the
      // document-system search.
      btnAddOrg.Enabled = false;
      gcState.Enabled = false;
      gcPayment.Enabled = false;
      USER_ID_EXEC.Enabled = false;

      btnEsedFind.Enabled = false;
      btnEsedFind.Visible = false;

      if (foMode ==FOMode.Registred)
      {
        // In Registred mode the recipient is fixed to the guest user's organization. In non-create
        // modes, a non-null row recipient later overwrites it in LoadDataToControls.
        CLT_ID_OUT_REC.EditValue = CommonUtils.GetOrgIdForGuestUser;
        CLT_ID_OUT_REC.Enabled = false;
      }

    }
    /// <summary>
    /// Событие перед изменением даты заявки.
    /// </summary>
    private void FO_REQ_DATE_EditValueChanging(object sender, ChangingEventArgs e)
    {
      
    }
    //установка доступности даты выдачи
    private void FO_DATE_OUTsetenable()
    {
      // Keeps the issue date disabled in Create mode unless both state boxes are checked.
      if ((!chk_stateH.Checked) || (!chk_stateA.Checked))
      {
        if (_mode == CommonUtils.FormMode.Create) FO_DATE_OUT.Enabled = false;
      }
    }

    //выбор заявки из системы документооборота
    private void btnEsedFind_Click(object sender, EventArgs e)
    {
      // Picks a request from the document-system dialog. Number, date and the hidden UID are
      // filled only from non-null columns.
      var esedSelect = new EsedSelect();
      if (esedSelect.ShowDialog() == DialogResult.OK)
      {
        DataRow row = esedSelect.SelectedRow;
        if (row != null)
        {
          if (row["REG_NUM"] != DBNull.Value) FO_REQ_NMB.Text = row["REG_NUM"].ToString();
          if (row["REG_DATE"] != DBNull.Value) FO_REQ_DATE.DateTime = Convert.ToDateTime(row["REG_DATE"]);
          if (row["UID"] != DBNull.Value) UID.Text = row["UID"].ToString();
          // The note is replaced, not appended. It holds three labelled lines: author, source,
          // content. A null column leaves just its label, e.g. "Автор заявки: " followed by a line
          // break.
          string wrFrom = "Автор заявки: ";
          if (row["CorrespondentName"] != DBNull.Value) wrFrom += row["CorrespondentName"].ToString();
          wrFrom += "\r\n";
          wrFrom += "Источник заявки: ";
          if (row["CorrespondentFrom"] != DBNull.Value) wrFrom += row["CorrespondentFrom"].ToString();
          wrFrom += "\r\n";
          wrFrom += "Содержание: ";
          if (row["NAME"] != DBNull.Value) wrFrom += row["NAME"].ToString();
          FO_NOTE.Text = wrFrom;

        }
      }
    }

    #region Designer

    /// <summary>
    /// Container for designer components; Dispose releases it.
    /// </summary>
    private IContainer components = null;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.PanelControl panelData;
    private DevExpress.XtraEditors.LabelControl lblFO_REQ_DATE;
    private DevExpress.XtraEditors.LabelControl lblFO_REQ_NMB;
    private DevExpress.XtraEditors.DateEdit FO_REQ_DATE;
    private DevExpress.XtraEditors.TextEdit FO_REQ_NMB;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    /// <summary>
    /// Shows validation icons. Its Tag also carries the "0"/"1" validation flag read by
    /// FormClosing.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.ImageComboBoxEdit CLT_ID_PURP;
    private DevExpress.XtraEditors.MemoEdit FO_LOCATION;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.SimpleButton btnAddOrg;
    private DevExpress.XtraEditors.LabelControl lblUser_id_exec;
    /// <summary>
    /// Executor picker: shows FIO and stores USER_ID, read from the DbQueries.GetUsers table.
    /// </summary>
    private DevExpress.XtraEditors.GridLookUpEdit USER_ID_EXEC;
    private DevExpress.XtraGrid.Views.Grid.GridView viewNextUser;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    /// <summary>
    /// Recipient picker: shows name and stores CLT_ID from _orgTabls, with columns built in
    /// GetOrgs.
    /// </summary>
    private DevExpress.XtraEditors.SearchLookUpEdit CLT_ID_OUT_REC;
    private DevExpress.XtraGrid.Views.Grid.GridView viewCLT_ID_OUT_REC;
    private DevExpress.XtraEditors.ImageComboBoxEdit CL_MAT_TYPE;
    private DevExpress.XtraEditors.LabelControl lb_cust_type;
    private DevExpress.XtraEditors.ImageComboBoxEdit CL_CUST_TYPE;
    private DevExpress.XtraEditors.LabelControl lb_mat_type;
    private DevExpress.XtraEditors.GroupControl gcState;
    private DevExpress.XtraEditors.GroupControl gcPayment;
    private DevExpress.XtraEditors.TextEdit FO_PAY_BILL;
    private DevExpress.XtraEditors.DateEdit FO_PAY_DATE;
    private DevExpress.XtraEditors.LabelControl lb_fo_pay_date;
    private DevExpress.XtraEditors.LabelControl lb_fo_bay_bill;
    private DevExpress.XtraEditors.LabelControl lb_fo_pay_sum;
    private DevExpress.XtraEditors.SpinEdit FO_PAY_SUM;
    private DevExpress.XtraEditors.DateEdit FO_DATE_OUT;
    private DevExpress.XtraEditors.LabelControl lb_fo_date_out;
    private DevExpress.XtraEditors.CheckEdit chk_stateH;
    private DevExpress.XtraEditors.CheckEdit chk_stateA;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.SpinEdit FO_DOC_COUNT;
    private DevExpress.XtraEditors.LabelControl lbDocCount;
    private DevExpress.XtraEditors.TextEdit FO_BILL_REF_NMB;
    private DevExpress.XtraEditors.LabelControl lbFO_BILL_REF_NMB;
    private DevExpress.XtraEditors.LabelControl lbl_note;
    private DevExpress.XtraEditors.MemoEdit FO_NOTE;
    private DevExpress.XtraEditors.SimpleButton btnEsedFind;
    /// <summary>
    /// Hidden field holding the UID taken from a chosen request. SaveData stores it only when
    /// non-empty.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit UID;
    private DevExpress.XtraEditors.SpinEdit FO_MAP_COUNT;
    private DevExpress.XtraEditors.LabelControl lblFO_MAP_COUNT;
    private DevExpress.XtraEditors.LabelControl lblNewField2;
    private DevExpress.XtraEditors.LabelControl lblNewField1;
    private DevExpress.XtraEditors.TextEdit FO_DOC_NMB;
    private DevExpress.XtraEditors.DateEdit FO_DOC_DATE;

    /// <summary>
    /// Disposes designer components before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the events. Both count spins share FO_COUNT_EditValueChanged,
    /// Save carries DialogResult OK, and Cancel is the form's CancelButton. Load runs
    /// Fund_outProps_Load and FormClosing runs the validation guard.
    /// </summary>
    private void InitializeComponent()
    {
      panelControl1 = new DevExpress.XtraEditors.PanelControl();
      groupControl1 = new DevExpress.XtraEditors.GroupControl();
      FO_MAP_COUNT = new DevExpress.XtraEditors.SpinEdit();
      lblFO_MAP_COUNT = new DevExpress.XtraEditors.LabelControl();
      FO_DOC_COUNT = new DevExpress.XtraEditors.SpinEdit();
      lbDocCount = new DevExpress.XtraEditors.LabelControl();
      gcState = new DevExpress.XtraEditors.GroupControl();
      FO_DATE_OUT = new DevExpress.XtraEditors.DateEdit();
      lb_fo_date_out = new DevExpress.XtraEditors.LabelControl();
      chk_stateH = new DevExpress.XtraEditors.CheckEdit();
      chk_stateA = new DevExpress.XtraEditors.CheckEdit();
      gcPayment = new DevExpress.XtraEditors.GroupControl();
      FO_BILL_REF_NMB = new DevExpress.XtraEditors.TextEdit();
      lbFO_BILL_REF_NMB = new DevExpress.XtraEditors.LabelControl();
      FO_PAY_BILL = new DevExpress.XtraEditors.TextEdit();
      FO_PAY_DATE = new DevExpress.XtraEditors.DateEdit();
      lb_fo_pay_date = new DevExpress.XtraEditors.LabelControl();
      lb_fo_bay_bill = new DevExpress.XtraEditors.LabelControl();
      lb_fo_pay_sum = new DevExpress.XtraEditors.LabelControl();
      FO_PAY_SUM = new DevExpress.XtraEditors.SpinEdit();
      panelData = new DevExpress.XtraEditors.PanelControl();
      FO_DOC_DATE = new DevExpress.XtraEditors.DateEdit();
      UID = new DevExpress.XtraEditors.TextEdit();
      lblNewField2 = new DevExpress.XtraEditors.LabelControl();
      btnEsedFind = new DevExpress.XtraEditors.SimpleButton();
      lblNewField1 = new DevExpress.XtraEditors.LabelControl();
      lbl_note = new DevExpress.XtraEditors.LabelControl();
      FO_DOC_NMB = new DevExpress.XtraEditors.TextEdit();
      FO_NOTE = new DevExpress.XtraEditors.MemoEdit();
      lb_cust_type = new DevExpress.XtraEditors.LabelControl();
      CL_CUST_TYPE = new DevExpress.XtraEditors.ImageComboBoxEdit();
      lb_mat_type = new DevExpress.XtraEditors.LabelControl();
      CL_MAT_TYPE = new DevExpress.XtraEditors.ImageComboBoxEdit();
      USER_ID_EXEC = new DevExpress.XtraEditors.GridLookUpEdit();
      viewNextUser = new DevExpress.XtraGrid.Views.Grid.GridView();
      gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      btnAddOrg = new DevExpress.XtraEditors.SimpleButton();
      FO_LOCATION = new DevExpress.XtraEditors.MemoEdit();
      lblFO_REQ_DATE = new DevExpress.XtraEditors.LabelControl();
      labelControl3 = new DevExpress.XtraEditors.LabelControl();
      lblUser_id_exec = new DevExpress.XtraEditors.LabelControl();
      labelControl2 = new DevExpress.XtraEditors.LabelControl();
      labelControl1 = new DevExpress.XtraEditors.LabelControl();
      lblFO_REQ_NMB = new DevExpress.XtraEditors.LabelControl();
      FO_REQ_DATE = new DevExpress.XtraEditors.DateEdit();
      CLT_ID_PURP = new DevExpress.XtraEditors.ImageComboBoxEdit();
      FO_REQ_NMB = new DevExpress.XtraEditors.TextEdit();
      CLT_ID_OUT_REC = new DevExpress.XtraEditors.SearchLookUpEdit();
      viewCLT_ID_OUT_REC = new DevExpress.XtraGrid.Views.Grid.GridView();
      btnSave = new DevExpress.XtraEditors.SimpleButton();
      btnCancel = new DevExpress.XtraEditors.SimpleButton();
      errorProvider1 = new System.Windows.Forms.ErrorProvider();
      ((ISupportInitialize)(panelControl1)).BeginInit();
      panelControl1.SuspendLayout();
      ((ISupportInitialize)(groupControl1)).BeginInit();
      groupControl1.SuspendLayout();
      ((ISupportInitialize)(FO_MAP_COUNT.Properties)).BeginInit();
      ((ISupportInitialize)(FO_DOC_COUNT.Properties)).BeginInit();
      ((ISupportInitialize)(gcState)).BeginInit();
      gcState.SuspendLayout();
      ((ISupportInitialize)(FO_DATE_OUT.Properties.CalendarTimeProperties)).BeginInit();
      ((ISupportInitialize)(FO_DATE_OUT.Properties)).BeginInit();
      ((ISupportInitialize)(chk_stateH.Properties)).BeginInit();
      ((ISupportInitialize)(chk_stateA.Properties)).BeginInit();
      ((ISupportInitialize)(gcPayment)).BeginInit();
      gcPayment.SuspendLayout();
      ((ISupportInitialize)(FO_BILL_REF_NMB.Properties)).BeginInit();
      ((ISupportInitialize)(FO_PAY_BILL.Properties)).BeginInit();
      ((ISupportInitialize)(FO_PAY_DATE.Properties.CalendarTimeProperties)).BeginInit();
      ((ISupportInitialize)(FO_PAY_DATE.Properties)).BeginInit();
      ((ISupportInitialize)(FO_PAY_SUM.Properties)).BeginInit();
      ((ISupportInitialize)(panelData)).BeginInit();
      panelData.SuspendLayout();
      ((ISupportInitialize)(FO_DOC_DATE.Properties.CalendarTimeProperties)).BeginInit();
      ((ISupportInitialize)(FO_DOC_DATE.Properties)).BeginInit();
      ((ISupportInitialize)(UID.Properties)).BeginInit();
      ((ISupportInitialize)(FO_DOC_NMB.Properties)).BeginInit();
      ((ISupportInitialize)(FO_NOTE.Properties)).BeginInit();
      ((ISupportInitialize)(CL_CUST_TYPE.Properties)).BeginInit();
      ((ISupportInitialize)(CL_MAT_TYPE.Properties)).BeginInit();
      ((ISupportInitialize)(USER_ID_EXEC.Properties)).BeginInit();
      ((ISupportInitialize)(viewNextUser)).BeginInit();
      ((ISupportInitialize)(FO_LOCATION.Properties)).BeginInit();
      ((ISupportInitialize)(FO_REQ_DATE.Properties.CalendarTimeProperties)).BeginInit();
      ((ISupportInitialize)(FO_REQ_DATE.Properties)).BeginInit();
      ((ISupportInitialize)(CLT_ID_PURP.Properties)).BeginInit();
      ((ISupportInitialize)(FO_REQ_NMB.Properties)).BeginInit();
      ((ISupportInitialize)(CLT_ID_OUT_REC.Properties)).BeginInit();
      ((ISupportInitialize)(viewCLT_ID_OUT_REC)).BeginInit();
      ((ISupportInitialize)(errorProvider1)).BeginInit();
      SuspendLayout();
      // 
      // panelControl1
      // 
      panelControl1.Appearance.BackColor = Color.Transparent;
      panelControl1.Appearance.Options.UseBackColor = true;
      panelControl1.BorderStyle = BorderStyles.NoBorder;
      panelControl1.Controls.Add(groupControl1);
      panelControl1.Controls.Add(gcState);
      panelControl1.Controls.Add(gcPayment);
      panelControl1.Controls.Add(panelData);
      panelControl1.Controls.Add(btnSave);
      panelControl1.Controls.Add(btnCancel);
      panelControl1.Dock = DockStyle.Fill;
      panelControl1.Location = new Point(2, 2);
      panelControl1.Name = "panelControl1";
      panelControl1.Size = new Size(428, 683);
      panelControl1.TabIndex = 0;
      // 
      // groupControl1
      // 
      groupControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      groupControl1.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
      groupControl1.AppearanceCaption.Options.UseFont = true;
      groupControl1.AppearanceCaption.Options.UseTextOptions = true;
      groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      groupControl1.Controls.Add(FO_MAP_COUNT);
      groupControl1.Controls.Add(lblFO_MAP_COUNT);
      groupControl1.Controls.Add(FO_DOC_COUNT);
      groupControl1.Controls.Add(lbDocCount);
      groupControl1.Location = new Point(3, 392);
      groupControl1.Name = "groupControl1";
      groupControl1.Size = new Size(422, 54);
      groupControl1.TabIndex = 8;
      groupControl1.Text = "Количество выданных документов";
      // 
      // FO_MAP_COUNT
      // 
      FO_MAP_COUNT.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      FO_MAP_COUNT.Location = new Point(340, 25);
      FO_MAP_COUNT.Name = "FO_MAP_COUNT";
      FO_MAP_COUNT.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      FO_MAP_COUNT.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      FO_MAP_COUNT.Properties.IsFloatValue = false;
      FO_MAP_COUNT.Properties.Mask.EditMask = "N00";
      FO_MAP_COUNT.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
      FO_MAP_COUNT.Size = new Size(61, 20);
      FO_MAP_COUNT.TabIndex = 3;
      FO_MAP_COUNT.EditValueChanged += new EventHandler(FO_COUNT_EditValueChanged);
      // 
      // lblFO_MAP_COUNT
      // 
      lblFO_MAP_COUNT.Location = new Point(298, 28);
      lblFO_MAP_COUNT.Name = "lblFO_MAP_COUNT";
      lblFO_MAP_COUNT.Size = new Size(36, 13);
      lblFO_MAP_COUNT.TabIndex = 2;
      lblFO_MAP_COUNT.Text = "Заявки";
      // 
      // FO_DOC_COUNT
      // 
      FO_DOC_COUNT.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      FO_DOC_COUNT.Location = new Point(166, 25);
      FO_DOC_COUNT.Name = "FO_DOC_COUNT";
      FO_DOC_COUNT.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      FO_DOC_COUNT.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      FO_DOC_COUNT.Properties.IsFloatValue = false;
      FO_DOC_COUNT.Properties.Mask.EditMask = "N00";
      FO_DOC_COUNT.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
      FO_DOC_COUNT.Size = new Size(61, 20);
      FO_DOC_COUNT.TabIndex = 1;
      FO_DOC_COUNT.EditValueChanged += new EventHandler(FO_COUNT_EditValueChanged);
      // 
      // lbDocCount
      // 
      lbDocCount.Location = new Point(13, 28);
      lbDocCount.Name = "lbDocCount";
      lbDocCount.Size = new Size(147, 13);
      lbDocCount.TabIndex = 0;
      lbDocCount.Text = "Карточки привязки (абрисы)";
      // 
      // gcState
      // 
      gcState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      gcState.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
      gcState.AppearanceCaption.Options.UseFont = true;
      gcState.AppearanceCaption.Options.UseTextOptions = true;
      gcState.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      gcState.Controls.Add(FO_DATE_OUT);
      gcState.Controls.Add(lb_fo_date_out);
      gcState.Controls.Add(chk_stateH);
      gcState.Controls.Add(chk_stateA);
      gcState.Location = new Point(3, 572);
      gcState.Name = "gcState";
      gcState.Size = new Size(422, 77);
      gcState.TabIndex = 7;
      gcState.Text = "Статус заказа";
      // 
      // FO_DATE_OUT
      // 
      FO_DATE_OUT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      FO_DATE_OUT.EditValue = null;
      FO_DATE_OUT.Location = new Point(327, 49);
      FO_DATE_OUT.Name = "FO_DATE_OUT";
      FO_DATE_OUT.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      FO_DATE_OUT.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      FO_DATE_OUT.Size = new Size(87, 20);
      FO_DATE_OUT.TabIndex = 3;
      FO_DATE_OUT.EditValueChanged += new EventHandler(FO_DATE_OUT_EditValueChanged);
      // 
      // lb_fo_date_out
      // 
      lb_fo_date_out.Location = new Point(228, 52);
      lb_fo_date_out.Name = "lb_fo_date_out";
      lb_fo_date_out.Size = new Size(68, 13);
      lb_fo_date_out.TabIndex = 2;
      lb_fo_date_out.Text = "Дата выдачи";
      // 
      // chk_stateH
      // 
      chk_stateH.Location = new Point(3, 50);
      chk_stateH.Name = "chk_stateH";
      chk_stateH.Properties.Caption = "Выдан";
      chk_stateH.Size = new Size(98, 19);
      chk_stateH.TabIndex = 1;
      chk_stateH.CheckedChanged += new EventHandler(chk_stateH_CheckedChanged);
      // 
      // chk_stateA
      // 
      chk_stateA.Location = new Point(3, 25);
      chk_stateA.Name = "chk_stateA";
      chk_stateA.Properties.Caption = "Сформирован";
      chk_stateA.Size = new Size(98, 19);
      chk_stateA.TabIndex = 0;
      chk_stateA.CheckedChanged += new EventHandler(chk_stateA_CheckedChanged);
      // 
      // gcPayment
      // 
      gcPayment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      gcPayment.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
      gcPayment.AppearanceCaption.Options.UseFont = true;
      gcPayment.AppearanceCaption.Options.UseTextOptions = true;
      gcPayment.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      gcPayment.Controls.Add(FO_BILL_REF_NMB);
      gcPayment.Controls.Add(lbFO_BILL_REF_NMB);
      gcPayment.Controls.Add(FO_PAY_BILL);
      gcPayment.Controls.Add(FO_PAY_DATE);
      gcPayment.Controls.Add(lb_fo_pay_date);
      gcPayment.Controls.Add(lb_fo_bay_bill);
      gcPayment.Controls.Add(lb_fo_pay_sum);
      gcPayment.Controls.Add(FO_PAY_SUM);
      gcPayment.Location = new Point(3, 452);
      gcPayment.Name = "gcPayment";
      gcPayment.Size = new Size(422, 114);
      gcPayment.TabIndex = 6;
      gcPayment.Text = "Оплата";
      // 
      // FO_BILL_REF_NMB
      // 
      FO_BILL_REF_NMB.Location = new Point(160, 29);
      FO_BILL_REF_NMB.Name = "FO_BILL_REF_NMB";
      FO_BILL_REF_NMB.Size = new Size(247, 20);
      FO_BILL_REF_NMB.TabIndex = 7;
      // 
      // lbFO_BILL_REF_NMB
      // 
      lbFO_BILL_REF_NMB.Location = new Point(13, 32);
      lbFO_BILL_REF_NMB.Name = "lbFO_BILL_REF_NMB";
      lbFO_BILL_REF_NMB.Size = new Size(141, 13);
      lbFO_BILL_REF_NMB.TabIndex = 6;
      lbFO_BILL_REF_NMB.Text = "Номер направления на счет";
      // 
      // FO_PAY_BILL
      // 
      FO_PAY_BILL.Location = new Point(115, 81);
      FO_PAY_BILL.Name = "FO_PAY_BILL";
      FO_PAY_BILL.Size = new Size(293, 20);
      FO_PAY_BILL.TabIndex = 5;
      // 
      // FO_PAY_DATE
      // 
      FO_PAY_DATE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      FO_PAY_DATE.EditValue = null;
      FO_PAY_DATE.Location = new Point(327, 55);
      FO_PAY_DATE.Name = "FO_PAY_DATE";
      FO_PAY_DATE.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      FO_PAY_DATE.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      FO_PAY_DATE.Size = new Size(87, 20);
      FO_PAY_DATE.TabIndex = 4;
      // 
      // lb_fo_pay_date
      // 
      lb_fo_pay_date.Location = new Point(248, 58);
      lb_fo_pay_date.Name = "lb_fo_pay_date";
      lb_fo_pay_date.Size = new Size(67, 13);
      lb_fo_pay_date.TabIndex = 3;
      lb_fo_pay_date.Text = "Дата оплаты";
      // 
      // lb_fo_bay_bill
      // 
      lb_fo_bay_bill.Location = new Point(13, 84);
      lb_fo_bay_bill.Name = "lb_fo_bay_bill";
      lb_fo_bay_bill.Size = new Size(63, 13);
      lb_fo_bay_bill.TabIndex = 2;
      lb_fo_bay_bill.Text = "Номер счета";
      // 
      // lb_fo_pay_sum
      // 
      lb_fo_pay_sum.Location = new Point(13, 58);
      lb_fo_pay_sum.Name = "lb_fo_pay_sum";
      lb_fo_pay_sum.Size = new Size(72, 13);
      lb_fo_pay_sum.TabIndex = 1;
      lb_fo_pay_sum.Text = "Сумма оплаты";
      // 
      // FO_PAY_SUM
      // 
      FO_PAY_SUM.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      FO_PAY_SUM.Location = new Point(115, 55);
      FO_PAY_SUM.Name = "FO_PAY_SUM";
      FO_PAY_SUM.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      FO_PAY_SUM.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      FO_PAY_SUM.Properties.Mask.EditMask = "f";
      FO_PAY_SUM.Properties.Mask.PlaceHolder = ' ';
      FO_PAY_SUM.Size = new Size(98, 20);
      FO_PAY_SUM.TabIndex = 0;
      // 
      // panelData
      // 
      panelData.Appearance.BackColor = Color.Transparent;
      panelData.Appearance.Options.UseBackColor = true;
      panelData.BorderStyle = BorderStyles.Simple;
      panelData.Controls.Add(FO_DOC_DATE);
      panelData.Controls.Add(UID);
      panelData.Controls.Add(lblNewField2);
      panelData.Controls.Add(btnEsedFind);
      panelData.Controls.Add(lblNewField1);
      panelData.Controls.Add(lbl_note);
      panelData.Controls.Add(FO_DOC_NMB);
      panelData.Controls.Add(FO_NOTE);
      panelData.Controls.Add(lb_cust_type);
      panelData.Controls.Add(CL_CUST_TYPE);
      panelData.Controls.Add(lb_mat_type);
      panelData.Controls.Add(CL_MAT_TYPE);
      panelData.Controls.Add(USER_ID_EXEC);
      panelData.Controls.Add(btnAddOrg);
      panelData.Controls.Add(FO_LOCATION);
      panelData.Controls.Add(lblFO_REQ_DATE);
      panelData.Controls.Add(labelControl3);
      panelData.Controls.Add(lblUser_id_exec);
      panelData.Controls.Add(labelControl2);
      panelData.Controls.Add(labelControl1);
      panelData.Controls.Add(lblFO_REQ_NMB);
      panelData.Controls.Add(FO_REQ_DATE);
      panelData.Controls.Add(CLT_ID_PURP);
      panelData.Controls.Add(FO_REQ_NMB);
      panelData.Controls.Add(CLT_ID_OUT_REC);
      panelData.Location = new Point(3, 3);
      panelData.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      panelData.Name = "panelData";
      panelData.Size = new Size(422, 385);
      panelData.TabIndex = 5;
      // 
      // FO_DOC_DATE
      // 
      FO_DOC_DATE.EditValue = null;
      FO_DOC_DATE.Location = new Point(120, 114);
      FO_DOC_DATE.Name = "FO_DOC_DATE";
      FO_DOC_DATE.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      FO_DOC_DATE.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      FO_DOC_DATE.Size = new Size(125, 20);
      FO_DOC_DATE.TabIndex = 13;
      // 
      // UID
      // 
      UID.Location = new Point(254, 62);
      UID.Name = "UID";
      UID.Size = new Size(100, 20);
      UID.TabIndex = 14;
      UID.Visible = false;
      // 
      // lblNewField2
      // 
      lblNewField2.Location = new Point(14, 117);
      lblNewField2.Name = "lblNewField2";
      lblNewField2.Size = new Size(96, 13);
      lblNewField2.TabIndex = 11;
      lblNewField2.Text = "Дата уведомления";
      // 
      // btnEsedFind
      // 
      btnEsedFind.Location = new Point(254, 36);
      btnEsedFind.Name = "btnEsedFind";
      btnEsedFind.Size = new Size(90, 20);
      btnEsedFind.TabIndex = 13;
      btnEsedFind.Text = "Найти в ЕСЭДД";
      btnEsedFind.Click += new EventHandler(btnEsedFind_Click);
      // 
      // lblNewField1
      // 
      lblNewField1.Location = new Point(14, 91);
      lblNewField1.Name = "lblNewField1";
      lblNewField1.Size = new Size(101, 13);
      lblNewField1.TabIndex = 9;
      lblNewField1.Text = "Номер уведомления";
      // 
      // lbl_note
      // 
      lbl_note.Location = new Point(14, 184);
      lbl_note.Name = "lbl_note";
      lbl_note.Size = new Size(61, 13);
      lbl_note.TabIndex = 12;
      lbl_note.Text = "Примечание";
      // 
      // FO_DOC_NMB
      // 
      FO_DOC_NMB.Location = new Point(120, 88);
      FO_DOC_NMB.Name = "FO_DOC_NMB";
      FO_DOC_NMB.Properties.MaxLength = 100;
      FO_DOC_NMB.Size = new Size(125, 20);
      FO_DOC_NMB.TabIndex = 10;
      // 
      // FO_NOTE
      // 
      FO_NOTE.Location = new Point(120, 166);
      FO_NOTE.Name = "FO_NOTE";
      FO_NOTE.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      FO_NOTE.Properties.MaxLength = 2000;
      FO_NOTE.Size = new Size(293, 63);
      FO_NOTE.TabIndex = 11;
      // 
      // lb_cust_type
      // 
      lb_cust_type.Location = new Point(14, 359);
      lb_cust_type.Name = "lb_cust_type";
      lb_cust_type.Size = new Size(73, 13);
      lb_cust_type.TabIndex = 10;
      lb_cust_type.Text = "Тип заказчика";
      lb_cust_type.Visible = false;
      // 
      // CL_CUST_TYPE
      // 
      CL_CUST_TYPE.Location = new Point(120, 356);
      CL_CUST_TYPE.Name = "CL_CUST_TYPE";
      CL_CUST_TYPE.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      CL_CUST_TYPE.Size = new Size(293, 20);
      CL_CUST_TYPE.TabIndex = 9;
      CL_CUST_TYPE.Visible = false;
      // 
      // lb_mat_type
      // 
      lb_mat_type.Location = new Point(14, 333);
      lb_mat_type.Name = "lb_mat_type";
      lb_mat_type.Size = new Size(75, 13);
      lb_mat_type.TabIndex = 8;
      lb_mat_type.Text = "Тип материала";
      lb_mat_type.Visible = false;
      // 
      // CL_MAT_TYPE
      // 
      CL_MAT_TYPE.Location = new Point(120, 330);
      CL_MAT_TYPE.Name = "CL_MAT_TYPE";
      CL_MAT_TYPE.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      CL_MAT_TYPE.Size = new Size(293, 20);
      CL_MAT_TYPE.TabIndex = 7;
      CL_MAT_TYPE.Visible = false;
      // 
      // USER_ID_EXEC
      // 
      USER_ID_EXEC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      USER_ID_EXEC.Cursor = Cursors.Hand;
      USER_ID_EXEC.Location = new Point(120, 140);
      USER_ID_EXEC.Name = "USER_ID_EXEC";
      USER_ID_EXEC.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      USER_ID_EXEC.Properties.DisplayMember = "FIO";
      USER_ID_EXEC.Properties.NullText = "";
      USER_ID_EXEC.Properties.PopupFormMinSize = new Size(350, 0);
      USER_ID_EXEC.Properties.ValueMember = "USER_ID";
      USER_ID_EXEC.Properties.View = viewNextUser;
      USER_ID_EXEC.Size = new Size(299, 20);
      USER_ID_EXEC.TabIndex = 6;
      USER_ID_EXEC.EditValueChanged += new EventHandler(USER_ID_EXEC_EditValueChanged);
      // 
      // viewNextUser
      // 
      viewNextUser.Appearance.HeaderPanel.Options.UseTextOptions = true;
      viewNextUser.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      viewNextUser.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn8 });
      viewNextUser.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      viewNextUser.Name = "viewNextUser";
      viewNextUser.OptionsSelection.EnableAppearanceFocusedCell = false;
      viewNextUser.OptionsView.ShowGroupPanel = false;
      // 
      // gridColumn1
      // 
      gridColumn1.Caption = "USER_ID";
      gridColumn1.FieldName = "USER_ID";
      gridColumn1.Name = "gridColumn1";
      // 
      // gridColumn2
      // 
      gridColumn2.Caption = "ФИО";
      gridColumn2.FieldName = "FIO";
      gridColumn2.Name = "gridColumn2";
      gridColumn2.Visible = true;
      gridColumn2.VisibleIndex = 0;
      gridColumn2.Width = 150;
      // 
      // gridColumn3
      // 
      gridColumn3.Caption = "Отдел";
      gridColumn3.FieldName = "DEP_NAME";
      gridColumn3.Name = "gridColumn3";
      gridColumn3.Width = 120;
      // 
      // gridColumn8
      // 
      gridColumn8.Caption = "Должность";
      gridColumn8.FieldName = "POS_NAME";
      gridColumn8.Name = "gridColumn8";
      gridColumn8.Width = 120;
      // 
      // btnAddOrg
      // 
      btnAddOrg.Appearance.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      btnAddOrg.Appearance.Options.UseFont = true;
      btnAddOrg.Cursor = Cursors.Hand;
      btnAddOrg.Location = new Point(388, 10);
      btnAddOrg.Name = "btnAddOrg";
      btnAddOrg.Size = new Size(26, 20);
      btnAddOrg.TabIndex = 5;
      btnAddOrg.Text = "+";
      btnAddOrg.ToolTip = "добавить организацию-получателя";
      btnAddOrg.Click += new EventHandler(btnAddOrg_Click);
      // 
      // FO_LOCATION
      // 
      FO_LOCATION.Location = new Point(120, 261);
      FO_LOCATION.Name = "FO_LOCATION";
      FO_LOCATION.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      FO_LOCATION.Properties.MaxLength = 2000;
      FO_LOCATION.Size = new Size(293, 63);
      FO_LOCATION.TabIndex = 4;
      // 
      // lblFO_REQ_DATE
      // 
      lblFO_REQ_DATE.Location = new Point(14, 65);
      lblFO_REQ_DATE.Name = "lblFO_REQ_DATE";
      lblFO_REQ_DATE.Size = new Size(64, 13);
      lblFO_REQ_DATE.TabIndex = 0;
      lblFO_REQ_DATE.Text = "Дата заявки";
      // 
      // labelControl3
      // 
      labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControl3.Location = new Point(14, 272);
      labelControl3.Name = "labelControl3";
      labelControl3.Size = new Size(95, 34);
      labelControl3.TabIndex = 0;
      labelControl3.Text = "Описание местоположения";
      // 
      // lblUser_id_exec
      // 
      lblUser_id_exec.Location = new Point(14, 143);
      lblUser_id_exec.Name = "lblUser_id_exec";
      lblUser_id_exec.Size = new Size(66, 13);
      lblUser_id_exec.TabIndex = 0;
      lblUser_id_exec.Text = "Исполнитель";
      // 
      // labelControl2
      // 
      labelControl2.Location = new Point(14, 238);
      labelControl2.Name = "labelControl2";
      labelControl2.Size = new Size(60, 13);
      labelControl2.TabIndex = 0;
      labelControl2.Text = "Назначение";
      labelControl2.Visible = false;
      // 
      // labelControl1
      // 
      labelControl1.Location = new Point(14, 13);
      labelControl1.Name = "labelControl1";
      labelControl1.Size = new Size(61, 13);
      labelControl1.TabIndex = 0;
      labelControl1.Text = "Получатель";
      // 
      // lblFO_REQ_NMB
      // 
      lblFO_REQ_NMB.Location = new Point(14, 39);
      lblFO_REQ_NMB.Name = "lblFO_REQ_NMB";
      lblFO_REQ_NMB.Size = new Size(69, 13);
      lblFO_REQ_NMB.TabIndex = 0;
      lblFO_REQ_NMB.Text = "Номер заявки";
      // 
      // FO_REQ_DATE
      // 
      FO_REQ_DATE.EditValue = null;
      FO_REQ_DATE.Location = new Point(121, 62);
      FO_REQ_DATE.Name = "FO_REQ_DATE";
      FO_REQ_DATE.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      FO_REQ_DATE.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      FO_REQ_DATE.Size = new Size(125, 20);
      FO_REQ_DATE.TabIndex = 3;
      FO_REQ_DATE.EditValueChanged += new EventHandler(FO_REQ_DATE_EditValueChanged);
      FO_REQ_DATE.EditValueChanging += new ChangingEventHandler(FO_REQ_DATE_EditValueChanging);
      // 
      // CLT_ID_PURP
      // 
      CLT_ID_PURP.Location = new Point(120, 235);
      CLT_ID_PURP.Name = "CLT_ID_PURP";
      CLT_ID_PURP.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      CLT_ID_PURP.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      CLT_ID_PURP.Properties.PopupSizeable = true;
      CLT_ID_PURP.Size = new Size(293, 20);
      CLT_ID_PURP.TabIndex = 1;
      CLT_ID_PURP.Visible = false;
      // 
      // FO_REQ_NMB
      // 
      FO_REQ_NMB.Location = new Point(121, 36);
      FO_REQ_NMB.Name = "FO_REQ_NMB";
      FO_REQ_NMB.Properties.MaxLength = 100;
      FO_REQ_NMB.Size = new Size(125, 20);
      FO_REQ_NMB.TabIndex = 2;
      FO_REQ_NMB.EditValueChanged += new EventHandler(FO_REQ_NMB_EditValueChanged);
      // 
      // CLT_ID_OUT_REC
      // 
      CLT_ID_OUT_REC.Location = new Point(121, 10);
      CLT_ID_OUT_REC.Name = "CLT_ID_OUT_REC";
      CLT_ID_OUT_REC.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      CLT_ID_OUT_REC.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      CLT_ID_OUT_REC.Properties.DisplayMember = "name";
      CLT_ID_OUT_REC.Properties.NullText = "";
      CLT_ID_OUT_REC.Properties.PopupFormSize = new Size(420, 0);
      CLT_ID_OUT_REC.Properties.ValueMember = "CLT_ID";
      CLT_ID_OUT_REC.Properties.View = viewCLT_ID_OUT_REC;
      CLT_ID_OUT_REC.Size = new Size(261, 20);
      CLT_ID_OUT_REC.TabIndex = 1;
      // 
      // viewCLT_ID_OUT_REC
      // 
      viewCLT_ID_OUT_REC.Appearance.HeaderPanel.Options.UseTextOptions = true;
      viewCLT_ID_OUT_REC.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      viewCLT_ID_OUT_REC.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      viewCLT_ID_OUT_REC.ColumnPanelRowHeight = 40;
      viewCLT_ID_OUT_REC.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      viewCLT_ID_OUT_REC.Name = "viewCLT_ID_OUT_REC";
      viewCLT_ID_OUT_REC.OptionsMenu.ShowGroupSummaryEditorItem = true;
      viewCLT_ID_OUT_REC.OptionsSelection.EnableAppearanceFocusedCell = false;
      viewCLT_ID_OUT_REC.OptionsView.ColumnAutoWidth = false;
      viewCLT_ID_OUT_REC.OptionsView.RowAutoHeight = true;
      viewCLT_ID_OUT_REC.OptionsView.ShowAutoFilterRow = true;
      viewCLT_ID_OUT_REC.OptionsView.ShowGroupPanel = false;
      // 
      // btnSave
      // 
      btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnSave.Cursor = Cursors.Hand;
      btnSave.DialogResult = DialogResult.OK;
      btnSave.Location = new Point(268, 655);
      btnSave.Name = "btnSave";
      btnSave.Size = new Size(75, 23);
      btnSave.TabIndex = 4;
      btnSave.Text = "Сохранить";
      btnSave.Click += new EventHandler(btnSave_Click);
      // 
      // btnCancel
      // 
      btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnCancel.Cursor = Cursors.Hand;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(349, 655);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 4;
      btnCancel.Text = "Отмена";
      // 
      // errorProvider1
      // 
      errorProvider1.ContainerControl = this;
      // 
      // Geo_outProps
      // 
      Appearance.BackColor = Color.White;
      Appearance.Options.UseBackColor = true;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(432, 687);
      Controls.Add(panelControl1);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "Geo_outProps";
      Padding = new Padding(2);
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Свойства выдачи";
      FormClosing += new FormClosingEventHandler(Fund_outProps_FormClosing);
      Load += new EventHandler(Fund_outProps_Load);
      ((ISupportInitialize)(panelControl1)).EndInit();
      panelControl1.ResumeLayout(false);
      ((ISupportInitialize)(groupControl1)).EndInit();
      groupControl1.ResumeLayout(false);
      groupControl1.PerformLayout();
      ((ISupportInitialize)(FO_MAP_COUNT.Properties)).EndInit();
      ((ISupportInitialize)(FO_DOC_COUNT.Properties)).EndInit();
      ((ISupportInitialize)(gcState)).EndInit();
      gcState.ResumeLayout(false);
      gcState.PerformLayout();
      ((ISupportInitialize)(FO_DATE_OUT.Properties.CalendarTimeProperties)).EndInit();
      ((ISupportInitialize)(FO_DATE_OUT.Properties)).EndInit();
      ((ISupportInitialize)(chk_stateH.Properties)).EndInit();
      ((ISupportInitialize)(chk_stateA.Properties)).EndInit();
      ((ISupportInitialize)(gcPayment)).EndInit();
      gcPayment.ResumeLayout(false);
      gcPayment.PerformLayout();
      ((ISupportInitialize)(FO_BILL_REF_NMB.Properties)).EndInit();
      ((ISupportInitialize)(FO_PAY_BILL.Properties)).EndInit();
      ((ISupportInitialize)(FO_PAY_DATE.Properties.CalendarTimeProperties)).EndInit();
      ((ISupportInitialize)(FO_PAY_DATE.Properties)).EndInit();
      ((ISupportInitialize)(FO_PAY_SUM.Properties)).EndInit();
      ((ISupportInitialize)(panelData)).EndInit();
      panelData.ResumeLayout(false);
      panelData.PerformLayout();
      ((ISupportInitialize)(FO_DOC_DATE.Properties.CalendarTimeProperties)).EndInit();
      ((ISupportInitialize)(FO_DOC_DATE.Properties)).EndInit();
      ((ISupportInitialize)(UID.Properties)).EndInit();
      ((ISupportInitialize)(FO_DOC_NMB.Properties)).EndInit();
      ((ISupportInitialize)(FO_NOTE.Properties)).EndInit();
      ((ISupportInitialize)(CL_CUST_TYPE.Properties)).EndInit();
      ((ISupportInitialize)(CL_MAT_TYPE.Properties)).EndInit();
      ((ISupportInitialize)(USER_ID_EXEC.Properties)).EndInit();
      ((ISupportInitialize)(viewNextUser)).EndInit();
      ((ISupportInitialize)(FO_LOCATION.Properties)).EndInit();
      ((ISupportInitialize)(FO_REQ_DATE.Properties.CalendarTimeProperties)).EndInit();
      ((ISupportInitialize)(FO_REQ_DATE.Properties)).EndInit();
      ((ISupportInitialize)(CLT_ID_PURP.Properties)).EndInit();
      ((ISupportInitialize)(FO_REQ_NMB.Properties)).EndInit();
      ((ISupportInitialize)(CLT_ID_OUT_REC.Properties)).EndInit();
      ((ISupportInitialize)(viewCLT_ID_OUT_REC)).EndInit();
      ((ISupportInitialize)(errorProvider1)).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
