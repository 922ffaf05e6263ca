/*
 * Lets the user manage the borehole chains (profiles) of one order result. Chains sit in the left
 * grid and the links of the focused chain in the right grid, and all reads and writes go through
 * MainDBHelper and its shared dataset. The host sets ucOR_ID and then calls ucInitControl, which
 * binds the chain grid, focuses the first chain, works out whether editing is allowed and builds
 * the map loader. Focus changes in the chain grid set _bc_id and reload the link grid. Focus
 * changes in the link grid set _osb_id, which the reorder, save and delete handlers then read.
 */
namespace GarveVel
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	using DRARARO_Domain.GeoEntities;
	using DRARARO_Drawer_Proxy.GraphicalFormBuilders;
	using DRARARO_Utils;
	using DRARARO_Utils.DBAccess;

	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraEditors.Controls;

	#endregion

	public class ucBorehollChains : UserControl
	{
		#region Variables

		/// <summary>
		/// Assigned in ucInitControl; every handler that loads or saves data goes through it, so
		/// none of them may run before that call.
		/// </summary>
		private MainDBHelper _dbhelper;
		/// <summary>
		/// Order result whose chains are shown; zero makes ucInitControl stop early and makes
		/// CreateProfileClick do nothing.
		/// </summary>
		private Int32 _or_id;
		/// <summary>
		/// Id of the chain whose links are shown; zero makes the reorder, show-profile and
		/// show-on-map handlers return at once.
		/// </summary>
		private Int32 _bc_id;
		/// <summary>
		/// OSB_ID of the focused link row; zero blocks reordering, and viewBHChainLink_RowUpdated
		/// passes it to the save before overwriting it.
		/// </summary>
		private Int32 _osb_id;
		/// <summary>
		/// Created at the end of ucInitControl and null until then, which is why CreateProfileClick
		/// checks it.
		/// </summary>
		private CityMapLoader mapLoader;
		/// <summary>
		/// Form that owns the dialogs and windows opened from this control.
		/// </summary>
		private Form host;
		/// <summary>
		/// Set once in ucInitControl and read again in viewBHChainLink_RowCountChanged, so the
		/// arrows stay disabled in a read-only order result.
		/// </summary>
		private bool _editable;

		#endregion

		#region Init Form

		/// <summary>
		/// Only builds controls and fixed editor items; no data is bound until ucInitControl.
		/// </summary>
		public ucBorehollChains()
		{
			InitializeComponent();
			btnDown.Image = DRARARO_Utils.CommonUtils.GetImage(DRARARO_Utils.CommonUtils.ImageType.ArrowDown);
			btnUp.Image = DRARARO_Utils.CommonUtils.GetImage(DRARARO_Utils.CommonUtils.ImageType.ArrowUp);
			InitCombos();
		}

		/// <summary>
		/// Display captions for the byte codes 1, 2 and 3 of the BH_KIND column shown in the
		/// borehole picker's drop-down.
		/// </summary>
		private void InitCombos()
		{
			repComboBoxBHKindforChainLink.Items.Add(new ImageComboBoxItem("Скважина", (byte)1));
			repComboBoxBHKindforChainLink.Items.Add(new ImageComboBoxItem("ТСЗ", (byte)2));
			repComboBoxBHKindforChainLink.Items.Add(new ImageComboBoxItem("ТДЗ", (byte)3));
		}

		#endregion

		#region Публичные свойства и методы

		/// <summary>
		/// Must be set before ucInitControl; changing it afterwards does not rebind the grids.
		/// </summary>
		public Int32 ucOR_ID
		{
			get { return _or_id; }
			set { _or_id = value; }
		}

		/// <summary>
		/// Unbinds both grids inside BeginUpdate/EndUpdate, so they repaint once. Because the
		/// unbinding comes first, EnabledButtons sees empty views.
		/// </summary>
		public void ucClearLists()
		{
			gridBhChain.BeginUpdate();
			gridBHChainLink.BeginUpdate();

			gridBhChain.DataSource = null;
			gridBHChainLink.DataSource = null;

			EnabledButtons(false);

			gridBHChainLink.EndUpdate();
			gridBhChain.EndUpdate();
		}

		/// <summary>
		/// Each button needs Enable and rows in its own grid, except createProfileButton, which
		/// follows Enable alone. For example, with 3 chains, 0 links and Enable true, the show
		/// buttons turn on and both arrows stay off.
		/// </summary>
		private void EnabledButtons(Boolean Enable)
		{
			this.btnDown.Enabled = this.viewBHChainLink.RowCount > 0 & Enable;
			this.btnUp.Enabled = this.viewBHChainLink.RowCount > 0 & Enable;
			this.btnShowProfile.Enabled = this.viewBhChain.RowCount > 0 & Enable;
			this.createProfileButton.Enabled = Enable;
			this.showOnMapButton.Enabled = this.viewBhChain.RowCount > 0 & Enable;
		}

		/// <summary>
		/// Raised when a profile opened from btnShowProfile_Click reports that it was saved.
		/// </summary>
		public event EventHandler NeedRefresh;
		public void OnNeedRefresh(EventArgs e)
		{
			if (NeedRefresh != null)
				NeedRefresh(this, e);
		}

		/// <summary>
		/// Resets both ids even when _or_id is zero; in that case the grids keep their old binding
		/// and mapLoader stays null.
		/// </summary>
		public void ucInitControl(MainDBHelper pDBHelper)
		{
			_dbhelper = pDBHelper;
			_bc_id = 0;
			_osb_id = 0;

			if (_or_id == 0)
				return;

			this.gridBHChainLink.DataSource = null;
			// Binds to the dataset table itself, so rows added in the grid land directly in the
			// helper's dataset.
			this.gridBhChain.DataSource = _dbhelper.DS.BOREHOLL_CHAIN;

			// выбор первой записи в списке цепочек
			if (this.viewBhChain.RowCount > 0)
				this.viewBhChain_FocusedRowChanged(this.viewBhChain, new FocusedRowChangedEventArgs(0, 0));

			// Список скважин и ТСЗ для выбора
			this.repGridSelectBHforChainLink.DataSource = _dbhelper.GetBorehollsAndProbesForOrderResult(_or_id);

			// только для чтения
			_editable = GarveVel.Utils.IsOrderResultEditable(_dbhelper, Convert.ToInt32(_or_id));
			// Sets the state of the child controls from _editable before the buttons are enabled
			// below, so the explicit enabling that follows has the last word.
			CommonUtils.SetControlsState(this, _editable);

			// Включение кнопок
			this.EnabledButtons(true);
			// A chain is created on the map, and its links reordered, only in an editable order result.
			this.createProfileButton.Enabled = _editable;
			// EnabledButtons may have turned the arrows on because links exist, so they are masked
			// with _editable afterwards.
			this.btnUp.Enabled &= _editable;
			this.btnDown.Enabled &= _editable;

			// FindForm returns null until the control sits on a form, which is why the owner is
			// looked up here and not in the constructor.
			host = this.FindForm();
			// генератор диалогов для показа скважин
			mapLoader = new CityMapLoader((bhOrdInfo) => {
				// Opens the borehole reported by the map in browse mode, as a modal dialog owned
				// by host.
				var bProps = new BorehollProps(_dbhelper, bhOrdInfo.BorehollId,
					bhOrdInfo.OrderResultId, CommonUtils.FormMode.Browse);
				bProps.ShowDialog(host);
			});
		}

		/// <summary>
		/// Creates a chain, then one link per pair: the key becomes BCL_NMB and the value goes to
		/// GetOSB_ID together with OR_ID. The chain is saved before the links, because each link
		/// needs the chain's BC_ID. At the end the picker and the link grid are reloaded.
		/// </summary>
		private void AddProfile(int OR_ID, IEnumerable<KeyValuePair<int, int>> Boreholls)
		{
			//Создание цепочки
			Main.BOREHOLL_CHAINRow crow = _dbhelper.DS.BOREHOLL_CHAIN.NewBOREHOLL_CHAINRow();
			// The chain takes the field _or_id; the OR_ID parameter is used only to look up each
			// link's OSB_ID.
			crow.OR_ID = this._or_id;
			crow.BC_NMB = _dbhelper.GetNewBorehollChainNMB(this._or_id);
			// The number is repeated on both sides of the dash in Roman form; for example, BC_NMB
			// 3 gives "III-III".
			crow.BC_NAME = CommonUtils.ConvertArabicToRomanNum(crow.BC_NMB) + "-" + CommonUtils.ConvertArabicToRomanNum(crow.BC_NMB);
			_dbhelper.DS.BOREHOLL_CHAIN.AddBOREHOLL_CHAINRow(crow);
			this._dbhelper.SaveBorehollChain(crow);
			// Read after SaveBorehollChain, so it holds whatever id that save leaves on the row.
			this._bc_id = crow.BC_ID;

			// добавление в цепочку скважин
			foreach (var item in Boreholls) {
				var dtLinkRow = _dbhelper.DS.BOREHOLL_CHAIN_LINK.NewBOREHOLL_CHAIN_LINKRow();
				dtLinkRow.BC_ID = this._bc_id;
				dtLinkRow.BCL_NMB = item.Key;
				dtLinkRow.OSB_ID = _dbhelper.GetOSB_ID(OR_ID, item.Value);
				_dbhelper.DS.BOREHOLL_CHAIN_LINK.AddBOREHOLL_CHAIN_LINKRow(dtLinkRow);

				// Each link row is written at once through its own adapter, using the global
				// connection string.
				new DRARARO_Utils.DBAccess.MainTableAdapters.BOREHOLL_CHAIN_LINKTableAdapter() {
					Connection = {
						ConnectionString = DRARARO_Utils.DBEngine.connectionString
					}
				}.Update(dtLinkRow);
			}

			// панель скважин и ТСЗ для добавления в цепочку
			this.repGridSelectBHforChainLink.DataSource = _dbhelper.GetBorehollsAndProbesForOrderResult(this._or_id);

			// панель цепочки
			this.gridBHChainLink.DataSource = _dbhelper.GetBorehollChainLinks(_bc_id);
			// выбор первой записи в составе цепочки
			if (viewBHChainLink.RowCount > 0)
				this.viewBHChainLink.FocusedRowHandle = 0;
		}

		#endregion

		#region Сопутствующие процедуры

		/// <summary>
		/// Centres the show-profile button, and places the arrows 10 px on either side of the
		/// centre. For example, a panel 306 wide gives CenterX 153, so btnDown.Left = 153 - 40 - 10
		/// = 103 and btnUp.Left = 163. A panel 477 wide gives btnShowProfile.Left = 238 - 70 = 168.
		/// </summary>
		private void CenterControls()
		{
			Int32 CenterX = btnShowProfile.Parent.Width / 2;
			btnShowProfile.Left = CenterX - (btnShowProfile.Width / 2);

			CenterX = btnDown.Parent.Width / 2;
			btnDown.Left = CenterX - btnDown.Width - 10;
			btnUp.Left = CenterX + 10;
		}

		#endregion

		#region Обработчики событий

		/// <summary>
		/// Moves the focused link one way by calling ReorderBoreholl_Chain_Link with true
		/// (btnUp_Click passes false). It then reloads the links and refocuses the same borehole by
		/// id, because the reload rebuilds the row order.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			if (this.viewBHChainLink.GetFocusedRow() == null)
				return;
			if (_bc_id == 0 || _osb_id == 0)
				return;

			// Выбранное в таблице значение
			_osb_id = Convert.ToInt32(this.viewBHChainLink.GetFocusedRowCellValue("OSB_ID"));
			// Kept in a local because the link view's focus and row-count handlers rewrite
			// _osb_id.
			Int32 focusID = _osb_id;

			this.gridBHChainLink.BeginUpdate();
			// Изменение порядка
			_dbhelper.ReorderBoreholl_Chain_Link(_bc_id, _osb_id, true);

			// Перерисовка гридов
			this.gridBHChainLink.DataSource = _dbhelper.GetBorehollChainLinks(_bc_id);

			this.LocateFocusRowByID(_bc_id, focusID);

			this.gridBHChainLink.EndUpdate();
		}

		/// <summary>
		/// Same steps as btnDown_Click, but passes false to ReorderBoreholl_Chain_Link.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			if (this.viewBHChainLink.GetFocusedRow() == null)
				return;
			if (_bc_id == 0 || _osb_id == 0)
				return;

			// Выбранное в таблице значение
			_osb_id = Convert.ToInt32(this.viewBHChainLink.GetFocusedRowCellValue("OSB_ID"));
			Int32 focusID = _osb_id;

			this.gridBHChainLink.BeginUpdate();
			// Изменение порядка
			_dbhelper.ReorderBoreholl_Chain_Link(_bc_id, _osb_id, false);

			// Перерисовка гридов
			this.gridBHChainLink.DataSource = _dbhelper.GetBorehollChainLinks(_bc_id);

			this.LocateFocusRowByID(_bc_id, focusID);

			this.gridBHChainLink.EndUpdate();
		}

		/// <summary>
		/// Rows.Find takes BC_ID and OSB_ID in this order, so the link table's primary key must be
		/// those two columns in that order. IndexOf gives the position in the data source, and
		/// GetRowHandle maps it to a view handle.
		/// </summary>
		private void LocateFocusRowByID(Int32 BC_ID, Int32 OSB_ID)
		{
			if (this.gridBHChainLink.DataSource == null)
				return;
			if ((this.gridBHChainLink.DataSource as DataTable).Rows.Count == 0)
				return;

			Int32 rowPosition = 0;
			rowPosition = (this.gridBHChainLink.DataSource as DataTable).Rows.IndexOf((this.gridBHChainLink.DataSource as DataTable).Rows.Find(new Object[] { BC_ID, OSB_ID }));
			this.viewBHChainLink.FocusedRowHandle = this.viewBHChainLink.GetRowHandle(rowPosition);
		}

		/// <summary>
		/// Negative handles, such as the new-item row, carry no saved link and are skipped.
		/// </summary>
		private void viewBHChainLink_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (e.FocusedRowHandle < 0)
				return;
			if (this.viewBHChainLink.GetFocusedRow() == null)
				return;

			// Выбранное в таблице значение
			_osb_id = Convert.ToInt32(this.viewBHChainLink.GetFocusedRowCellValue("OSB_ID"));
			// Панель скважин и ТСЗ для добавления в цепочку
			this.repGridSelectBHforChainLink.DataSource = _dbhelper.GetBorehollsAndProbesForOrderResult(_or_id);
		}

		/// <summary>
		/// A new link belongs to the current chain and takes the next number the helper gives for
		/// it.
		/// </summary>
		private void viewBHChainLink_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			this.viewBHChainLink.SetFocusedRowCellValue("BC_ID", _bc_id);
			this.viewBHChainLink.SetFocusedRowCellValue("BCL_NMB", _dbhelper.GetNewBorehollChainLinkNMB(_bc_id));
		}

		/// <summary>
		/// Passes the OSB_ID held before the edit to the save, then takes the row's current OSB_ID.
		/// </summary>
		private void viewBHChainLink_RowUpdated(object sender, RowObjectEventArgs e)
		{
			if (e.Row == null)
				return;
			// Сохранение записи
			DataRow row = (e.Row as System.Data.DataRowView).Row;
			_dbhelper.SaveBorehollChainLink(row, _osb_id);
			_osb_id = (row as Main.BOREHOLL_CHAIN_LINKRow).OSB_ID;
		}

		/// <summary>
		/// Loads the links of the newly focused chain and focuses its first link, so the arrows act
		/// on a defined row.
		/// </summary>
		private void viewBhChain_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (e.FocusedRowHandle < 0)
				return;
			if (this.viewBhChain.GetFocusedRow() == null)
				return;

			// Выбранное в таблице значение
			_bc_id = Convert.ToInt32(this.viewBhChain.GetFocusedRowCellValue("BC_ID"));
			// Панель скважин и ТСЗ для добавления в цепочку
			this.repGridSelectBHforChainLink.DataSource = _dbhelper.GetBorehollsAndProbesForOrderResult(_or_id);
			// Панель цепочки
			this.gridBHChainLink.DataSource = _dbhelper.GetBorehollChainLinks(_bc_id);

			if (viewBHChainLink.RowCount > 0)
				viewBHChainLink.FocusedRowHandle = 0;
		}

		/// <summary>
		/// The pending edit is ended first, so the focused row's OSB_ID holds the committed value.
		/// Both ids are then read from the focused rows, and the row is deleted through the helper.
		/// e.Handled is set on Yes and on No, so the navigator never removes the row itself.
		/// </summary>
		private void gridBHChainLink_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
		{
			// Удаление записи
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				// Останавливаем редактирование
				if (this.viewBHChainLink.GetFocusedRow() as System.Data.DataRowView != null)
					if ((this.viewBHChainLink.GetFocusedRow() as System.Data.DataRowView).IsEdit)
						(this.viewBHChainLink.GetFocusedRow() as System.Data.DataRowView).EndEdit();

				//Диалог подтверждения
				if (System.Windows.Forms.DialogResult.Yes == ShowMessage.Show("Удалить выбранную скважину из профиля?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					_bc_id = Convert.ToInt32(this.viewBhChain.GetFocusedRowCellValue("BC_ID"));
					_osb_id = Convert.ToInt32(this.viewBHChainLink.GetFocusedRowCellValue("OSB_ID"));
					_dbhelper.DeleteBorehollChainLink(_bc_id, _osb_id);
					this.gridBHChainLink.DataSource = _dbhelper.GetBorehollChainLinks(_bc_id);
					e.Handled = true;
				}
				else
					e.Handled = true;
				return;
			}

		}

		/// <summary>
		/// Shows an empty link panel by loading chain 0, then fills OR_ID, the next number and a
		/// name such as "IV-IV" into the new row.
		/// </summary>
		private void viewBhChain_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			// очистка панели с записями цепочки скважин
			this.gridBHChainLink.DataSource = _dbhelper.GetBorehollChainLinks(0);

			this.viewBhChain.SetFocusedRowCellValue("OR_ID", _or_id);
			Int32 bcNmb = _dbhelper.GetNewBorehollChainNMB(_or_id);
			String roman = CommonUtils.ConvertArabicToRomanNum(bcNmb);
			this.viewBhChain.SetFocusedRowCellValue("BC_NMB", bcNmb);
			this.viewBhChain.SetFocusedRowCellValue("BC_NAME", roman + "-" + roman);

			if (viewBhChain.RowCount != 0)
			{
				this.showOnMapButton.Enabled = true;
				this.btnShowProfile.Enabled = true;
			}
			else
			{
				this.showOnMapButton.Enabled = false;
				this.btnShowProfile.Enabled = false;
			}
			gridBhChain.Refresh();
		}

		/// <summary>
		/// BC_ID is read back after SaveBorehollChain, so later link rows use the id the save
		/// produced.
		/// </summary>
		private void viewBhChain_RowUpdated(object sender, RowObjectEventArgs e)
		{
			// Сохранение новой записи
			DataRow row = (e.Row as System.Data.DataRowView).Row;
			_dbhelper.SaveBorehollChain(row);
			_bc_id = (row as Main.BOREHOLL_CHAINRow).BC_ID;
		}

		/// <summary>
		/// When the picker sets an OSB_ID, the drilling date of that borehole is copied into the
		/// link row, found through the dataset's ORDER_RESULT_BOREHOLL row and its parent borehole.
		/// A DBNull choice leaves the row as it is.
		/// </summary>
		private void viewBHChainLink_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			if (e.Value == DBNull.Value)
				return;

			if ((sender as GridView).ActiveEditor.EditorTypeName == "GridLookUpEdit")
			{
				Main.ORDER_RESULT_BOREHOLLRow ordRow =
					_dbhelper.DS.ORDER_RESULT_BOREHOLL.FindByOSB_ID(Convert.ToInt32(e.Value));
				this.viewBHChainLink.SetFocusedRowCellValue("BH_DATE_BORE", ordRow.BOREHOLLRow.BH_DATE_BORE);
			}
		}

		/// <summary>
		/// A chain that still has link rows in the dataset is refused with a warning; otherwise it
		/// is deleted through the helper after confirmation. e.Handled is always set, so the
		/// navigator never deletes the row itself.
		/// </summary>
		private void gridBhChain_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
		{
			// Удаление записи
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				_bc_id = Convert.ToInt32(this.viewBhChain.GetFocusedRowCellValue("BC_ID"));
				if (_dbhelper.DS.BOREHOLL_CHAIN.FindByBC_ID(_bc_id).GetBOREHOLL_CHAIN_LINKRows().Length != 0)
				{
					ShowMessage.ShowOK("Нельзя удалить профиль.\nСуществуют включенные в него скважины.",
						"Операция отменена", MessageBoxIcon.Warning);
					e.Handled = true;
					return;
				}

				//Диалог подтверждения
				if (System.Windows.Forms.DialogResult.Yes == ShowMessage.ShowYesNo("Удалить профиль?", "Подтвердите удаление"))
				{
					_dbhelper.DeleteBorehollChain(_bc_id);

					if (viewBhChain.RowCount != 0)
					{
						this.showOnMapButton.Enabled = true;
						this.btnShowProfile.Enabled = true;
					}
					else
					{
						this.viewBhChain.FocusedRowHandle = 0;
						this.showOnMapButton.Enabled = false;
						this.btnShowProfile.Enabled = false;
					}
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Rejects a link with no borehole picked, or one whose (chain, OSB_ID) pair is already in
		/// the dataset's link table.
		/// </summary>
		private void viewBHChainLink_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			if (this.viewBHChainLink.GetFocusedRowCellValue("OSB_ID") == DBNull.Value)
			{
				e.ErrorText = "Не выбрана скважина.\n";
				e.Valid = false;
				return;
			}

			if (_dbhelper.DS.BOREHOLL_CHAIN_LINK.FindByBC_IDOSB_ID(_bc_id, Convert.ToInt32(this.viewBHChainLink.GetFocusedRowCellValue("OSB_ID"))) != null)
			{
				e.ErrorText = "Выбранная скважина уже есть в профиле.\n";
				e.Valid = false;
				return;
			}
		}

		/// <summary>
		/// Both bottom panels recenter all buttons, since CenterControls handles both panels at
		/// once.
		/// </summary>
		private void panelControl3_Resize(object sender, EventArgs e)
		{
			CenterControls();
		}

		private void panelControl5_Resize(object sender, EventArgs e)
		{
			CenterControls();
		}

		/// <summary>
		/// SaveProfile is subscribed before Create, so a save made in the created profile raises
		/// NeedRefresh.
		/// </summary>
		private void btnShowProfile_Click(object sender, EventArgs e)
		{
			if (_bc_id == 0)
				return;

			this.btnShowProfile.Cursor = Cursors.WaitCursor;
			var profileCreator = new ProfileCreator();
			var profile = GarveVel.Utils.GetProfile(_dbhelper, _bc_id);
			profile.SaveProfile += profile_SaveProfile;
			profileCreator.Create(profile, host);
			this.btnShowProfile.Cursor = Cursors.Hand;
		}

		void profile_SaveProfile(object sender, EventArgs e)
		{
			OnNeedRefresh(new EventArgs());
		}

		/// <summary>
		/// Reloads the picker and the links when chains are added or removed.
		/// </summary>
		private void viewBhChain_RowCountChanged(object sender, EventArgs e)
		{
			if (this.viewBhChain.GetFocusedRow() == null)
				return;

			// Выбранное в таблице значение
			_bc_id = Convert.ToInt32(this.viewBhChain.GetFocusedRowCellValue("BC_ID"));
			// Панель скважин и ТСЗ для добавления в цепочку
			this.repGridSelectBHforChainLink.DataSource = _dbhelper.GetBorehollsAndProbesForOrderResult(_or_id);
			// Панель цепочки
			this.gridBHChainLink.DataSource = _dbhelper.GetBorehollChainLinks(_bc_id);
		}

		/// <summary>
		/// A chain needs a name; focus moves to that column so the user can fill it in.
		/// </summary>
		private void viewBhChain_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			// Имя цепочки не заполнено
			if (this.viewBhChain.GetRowCellValue(e.RowHandle, "BC_NAME") == DBNull.Value)
			{
				e.ErrorText = "Не заполнено поле 'Наименование цепочки'.\n";
				this.viewBhChain.FocusedColumn = this.viewBhChain.Columns["BC_NAME"];
				e.Valid = false;
				return;
			}
		}

		private void ShowOnMapClick(object sender, EventArgs e)
		{
			if (_bc_id == 0)
				return;

			var profile = GarveVel.Utils.GetProfile(_dbhelper, _bc_id);
			mapLoader.ShowProfile(profile, host);
		}

		/// <summary>
		/// Passes the boreholes already in the order result to the map. The holes returned are
		/// added as a new chain through AddProfile.
		/// </summary>
		private void CreateProfileClick(object sender, EventArgs e)
		{
			if (_or_id == 0 || mapLoader == null)
				return;

			// выбранные на карте скважины добавятся к тем, которые уже есть в цепочке
			List<int> curHoles = _dbhelper.GetBorehollsIdsForOrderResult(_or_id);

			mapLoader.CreateProfile(host, curHoles, holes =>
				{
					AddProfile(_or_id, holes);
				});
		}

		/// <summary>
		/// Rereads _osb_id after links are added or removed, so reordering acts on the row that now
		/// has focus.
		/// </summary>
		private void viewBHChainLink_RowCountChanged(object sender, EventArgs e)
		{
			if (this.viewBHChainLink.GetFocusedRow() == null)
				return;

			// Выбранное в таблице значение
			_osb_id = Convert.ToInt32(this.viewBHChainLink.GetFocusedRowCellValue("OSB_ID"));

			// Reordering needs at least two links in an editable order result, so a one-row chain
			// or a read-only order result disables both arrows.
			this.btnUp.Enabled = (this.viewBHChainLink.RowCount > 1) && _editable;
			this.btnDown.Enabled = (this.viewBHChainLink.RowCount > 1) && _editable;
		}

		#endregion

		#region Компоненты

		/// <summary>
		/// Designer container that Dispose releases.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DRARARO_Utils.GridEx.GridControlEx gridBHChainLink;
		private DRARARO_Utils.GridEx.GridViewEx viewBHChainLink;
		private DRARARO_Utils.GridEx.GridControlEx gridBhChain;
		private DRARARO_Utils.GridEx.GridViewEx viewBhChain;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private RepositoryItemTextEdit repBC_NAME;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private PanelControl panelControl1;
		private PanelControl panelControl2;
		private SplitterControl splitterControl1;
		private SimpleButton btnUp;
		private SimpleButton btnDown;
		private RepositoryItemGridLookUpEdit repGridSelectBHforChainLink;
		private GridView repViewSelectBHforChainLink;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private PanelControl panelControl3;
		private PanelControl panelControl4;
		private PanelControl panelControl5;
		private SimpleButton btnShowProfile;
		private SimpleButton createProfileButton;
		private SimpleButton showOnMapButton;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private RepositoryItemImageComboBox repComboBoxBHKindforChainLink;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. In the link grid the number and drilling-date columns are read-only,
		/// and the picker displays BH_NAME while storing OSB_ID.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridBHChainLink = new DRARARO_Utils.GridEx.GridControlEx();
			this.viewBHChainLink = new DRARARO_Utils.GridEx.GridViewEx();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repGridSelectBHforChainLink = new RepositoryItemGridLookUpEdit();
			this.repComboBoxBHKindforChainLink = new RepositoryItemImageComboBox();
			this.repViewSelectBHforChainLink = new GridView();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridBhChain = new DRARARO_Utils.GridEx.GridControlEx();
			this.viewBhChain = new DRARARO_Utils.GridEx.GridViewEx();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repBC_NAME = new RepositoryItemTextEdit();
			this.panelControl1 = new PanelControl();
			this.panelControl2 = new PanelControl();
			this.panelControl3 = new PanelControl();
			this.btnUp = new SimpleButton();
			this.btnDown = new SimpleButton();
			this.splitterControl1 = new SplitterControl();
			this.panelControl4 = new PanelControl();
			this.panelControl5 = new PanelControl();
			this.createProfileButton = new SimpleButton();
			this.showOnMapButton = new SimpleButton();
			this.btnShowProfile = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridBHChainLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewBHChainLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repGridSelectBHforChainLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repComboBoxBHKindforChainLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repViewSelectBHforChainLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBhChain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewBhChain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repBC_NAME)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			this.panelControl5.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridBHChainLink
			// 
			this.gridBHChainLink.Dock = DockStyle.Fill;
			this.gridBHChainLink.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridBHChainLink.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gridBHChainLink_EmbeddedNavigator_ButtonClick);
			this.gridBHChainLink.Location = new Point(0, 0);
			this.gridBHChainLink.MainView = this.viewBHChainLink;
			this.gridBHChainLink.Name = "gridBHChainLink";
			this.gridBHChainLink.RepositoryItems.AddRange(new RepositoryItem[] {
				this.repGridSelectBHforChainLink});
			this.gridBHChainLink.Size = new Size(306, 459);
			this.gridBHChainLink.TabIndex = 0;
			this.gridBHChainLink.UseEmbeddedNavigator = true;
			this.gridBHChainLink.ViewCollection.AddRange(new BaseView[] {
				this.viewBHChainLink});
			// 
			// viewBHChainLink
			// 
			this.viewBHChainLink.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.viewBHChainLink.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
			this.viewBHChainLink.Appearance.ViewCaption.Options.UseTextOptions = true;
			this.viewBHChainLink.Appearance.ViewCaption.TextOptions.HAlignment = HorzAlignment.Center;
			this.viewBHChainLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn8,
				this.gridColumn3,
				this.gridColumn1,
				this.gridColumn2});
			this.viewBHChainLink.GridControl = this.gridBHChainLink;
			this.viewBHChainLink.Name = "viewBHChainLink";
			this.viewBHChainLink.OptionsView.ShowGroupPanel = false;
			this.viewBHChainLink.OptionsView.ShowViewCaption = true;
			this.viewBHChainLink.ViewCaption = "Состав цепочки";
			this.viewBHChainLink.InitNewRow += new InitNewRowEventHandler(this.viewBHChainLink_InitNewRow);
			this.viewBHChainLink.FocusedRowChanged += new FocusedRowChangedEventHandler(this.viewBHChainLink_FocusedRowChanged);
			this.viewBHChainLink.ValidateRow += new ValidateRowEventHandler(this.viewBHChainLink_ValidateRow);
			this.viewBHChainLink.RowUpdated += new RowObjectEventHandler(this.viewBHChainLink_RowUpdated);
			this.viewBHChainLink.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.viewBHChainLink_ValidatingEditor);
			this.viewBHChainLink.RowCountChanged += new EventHandler(this.viewBHChainLink_RowCountChanged);
			// 
			// gridColumn8
			// 
			this.gridColumn8.Caption = "BC_ID";
			this.gridColumn8.FieldName = "BC_ID";
			this.gridColumn8.Name = "gridColumn8";
			// 
			// gridColumn3
			// 
			this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridColumn3.Caption = "№";
			this.gridColumn3.FieldName = "BCL_NMB";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowEdit = false;
			this.gridColumn3.OptionsColumn.AllowFocus = false;
			this.gridColumn3.OptionsColumn.ReadOnly = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 0;
			this.gridColumn3.Width = 71;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Наименование скважины/ТСЗ";
			this.gridColumn1.ColumnEdit = this.repGridSelectBHforChainLink;
			this.gridColumn1.FieldName = "OSB_ID";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 1;
			this.gridColumn1.Width = 122;
			// 
			// repGridSelectBHforChainLink
			// 
			this.repGridSelectBHforChainLink.AutoHeight = false;
			this.repGridSelectBHforChainLink.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)});
			this.repGridSelectBHforChainLink.DisplayMember = "BH_NAME";
			this.repGridSelectBHforChainLink.Name = "repGridSelectBHforChainLink";
			this.repGridSelectBHforChainLink.NullText = "";
			this.repGridSelectBHforChainLink.RepositoryItems.AddRange(new RepositoryItem[] {
				this.repComboBoxBHKindforChainLink});
			this.repGridSelectBHforChainLink.ValueMember = "OSB_ID";
			this.repGridSelectBHforChainLink.View = this.repViewSelectBHforChainLink;
			// 
			// repComboBoxBHKindforChainLink
			// 
			this.repComboBoxBHKindforChainLink.AutoHeight = false;
			this.repComboBoxBHKindforChainLink.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)});
			this.repComboBoxBHKindforChainLink.DropDownRows = 3;
			this.repComboBoxBHKindforChainLink.Name = "repComboBoxBHKindforChainLink";
			this.repComboBoxBHKindforChainLink.ReadOnly = true;
			// 
			// repViewSelectBHforChainLink
			// 
			this.repViewSelectBHforChainLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn10,
				this.gridColumn11,
				this.gridColumn12,
				this.gridColumn13,
				this.gridColumn14});
			this.repViewSelectBHforChainLink.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			this.repViewSelectBHforChainLink.Name = "repViewSelectBHforChainLink";
			this.repViewSelectBHforChainLink.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.repViewSelectBHforChainLink.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn10
			// 
			this.gridColumn10.Caption = "BH_ID";
			this.gridColumn10.FieldName = "BH_ID";
			this.gridColumn10.Name = "gridColumn10";
			// 
			// gridColumn11
			// 
			this.gridColumn11.Caption = "OSB_ID";
			this.gridColumn11.FieldName = "OSB_ID";
			this.gridColumn11.Name = "gridColumn11";
			// 
			// gridColumn12
			// 
			this.gridColumn12.Caption = "Наименование";
			this.gridColumn12.FieldName = "BH_NAME";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 0;
			// 
			// gridColumn13
			// 
			this.gridColumn13.Caption = "Дата бурения";
			this.gridColumn13.FieldName = "BH_DATE_BORE";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 1;
			// 
			// gridColumn14
			// 
			this.gridColumn14.Caption = "Вид";
			this.gridColumn14.ColumnEdit = this.repComboBoxBHKindforChainLink;
			this.gridColumn14.FieldName = "BH_KIND";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 2;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridColumn2.Caption = "Дата бурения";
			this.gridColumn2.FieldName = "BH_DATE_BORE";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.AllowFocus = false;
			this.gridColumn2.OptionsColumn.ReadOnly = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 2;
			this.gridColumn2.Width = 71;
			// 
			// gridBhChain
			// 
			this.gridBhChain.Dock = DockStyle.Fill;
			this.gridBhChain.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridBhChain.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridBhChain.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridBhChain.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gridBhChain_EmbeddedNavigator_ButtonClick);
			this.gridBhChain.Location = new Point(0, 0);
			this.gridBhChain.MainView = this.viewBhChain;
			this.gridBhChain.Name = "gridBhChain";
			this.gridBhChain.RepositoryItems.AddRange(new RepositoryItem[] {
				this.repBC_NAME});
			this.gridBhChain.Size = new Size(477, 459);
			this.gridBhChain.TabIndex = 2;
			this.gridBhChain.UseEmbeddedNavigator = true;
			this.gridBhChain.ViewCollection.AddRange(new BaseView[] {
				this.viewBhChain});
			// 
			// viewBhChain
			// 
			this.viewBhChain.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.viewBhChain.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
			this.viewBhChain.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
			this.viewBhChain.Appearance.ViewCaption.Options.UseTextOptions = true;
			this.viewBhChain.Appearance.ViewCaption.TextOptions.HAlignment = HorzAlignment.Center;
			this.viewBhChain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn4,
				this.gridColumn5,
				this.gridColumn7,
				this.gridColumn6});
			this.viewBhChain.GridControl = this.gridBhChain;
			this.viewBhChain.Name = "viewBhChain";
			this.viewBhChain.OptionsDetail.AllowZoomDetail = false;
			this.viewBhChain.OptionsDetail.EnableMasterViewMode = false;
			this.viewBhChain.OptionsDetail.ShowDetailTabs = false;
			this.viewBhChain.OptionsView.ShowDetailButtons = false;
			this.viewBhChain.OptionsView.ShowGroupPanel = false;
			this.viewBhChain.OptionsView.ShowViewCaption = true;
			this.viewBhChain.ViewCaption = "Цепочки скважин";
			this.viewBhChain.InitNewRow += new InitNewRowEventHandler(this.viewBhChain_InitNewRow);
			this.viewBhChain.FocusedRowChanged += new FocusedRowChangedEventHandler(this.viewBhChain_FocusedRowChanged);
			this.viewBhChain.ValidateRow += new ValidateRowEventHandler(this.viewBhChain_ValidateRow);
			this.viewBhChain.RowUpdated += new RowObjectEventHandler(this.viewBhChain_RowUpdated);
			this.viewBhChain.RowCountChanged += new EventHandler(this.viewBhChain_RowCountChanged);
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "BC_ID";
			this.gridColumn4.FieldName = "BC_ID";
			this.gridColumn4.Name = "gridColumn4";
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "OR_ID";
			this.gridColumn5.FieldName = "OR_ID";
			this.gridColumn5.Name = "gridColumn5";
			// 
			// gridColumn7
			// 
			this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridColumn7.Caption = "№";
			this.gridColumn7.FieldName = "BC_NMB";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.OptionsColumn.AllowEdit = false;
			this.gridColumn7.OptionsColumn.AllowFocus = false;
			this.gridColumn7.OptionsColumn.ReadOnly = true;
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 0;
			this.gridColumn7.Width = 50;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Наименование цепочки";
			this.gridColumn6.ColumnEdit = this.repBC_NAME;
			this.gridColumn6.FieldName = "BC_NAME";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.OptionsColumn.AllowEdit = false;
			this.gridColumn6.OptionsColumn.AllowFocus = false;
			this.gridColumn6.OptionsColumn.ReadOnly = true;
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 1;
			this.gridColumn6.Width = 277;
			// 
			// repBC_NAME
			// 
			this.repBC_NAME.AutoHeight = false;
			this.repBC_NAME.MaxLength = 100;
			this.repBC_NAME.Name = "repBC_NAME";
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.gridBHChainLink);
			this.panelControl1.Controls.Add(this.panelControl2);
			this.panelControl1.Dock = DockStyle.Right;
			this.panelControl1.Location = new Point(482, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new Size(306, 498);
			this.panelControl1.TabIndex = 3;
			// 
			// panelControl2
			// 
			this.panelControl2.Appearance.BackColor = Color.White;
			this.panelControl2.Appearance.Options.UseBackColor = true;
			this.panelControl2.BorderStyle = BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.panelControl3);
			this.panelControl2.Dock = DockStyle.Bottom;
			this.panelControl2.Location = new Point(0, 459);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Padding = new Padding(0, 2, 0, 0);
			this.panelControl2.Size = new Size(306, 39);
			this.panelControl2.TabIndex = 1;
			// 
			// panelControl3
			// 
			this.panelControl3.Controls.Add(this.btnUp);
			this.panelControl3.Controls.Add(this.btnDown);
			this.panelControl3.Dock = DockStyle.Fill;
			this.panelControl3.Location = new Point(0, 2);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new Size(306, 37);
			this.panelControl3.TabIndex = 1;
			this.panelControl3.Resize += new EventHandler(this.panelControl3_Resize);
			// 
			// btnUp
			// 
			this.btnUp.Cursor = Cursors.Hand;
			this.btnUp.ImageLocation = ImageLocation.MiddleCenter;
			this.btnUp.Location = new Point(61, 5);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new Size(40, 23);
			this.btnUp.TabIndex = 0;
			this.btnUp.ToolTip = "вверх";
			this.btnUp.Click += new EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Cursor = Cursors.Hand;
			this.btnDown.ImageLocation = ImageLocation.MiddleCenter;
			this.btnDown.Location = new Point(15, 5);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new Size(40, 23);
			this.btnDown.TabIndex = 0;
			this.btnDown.ToolTip = "вниз";
			this.btnDown.Click += new EventHandler(this.btnDown_Click);
			// 
			// splitterControl1
			// 
			this.splitterControl1.Dock = DockStyle.Right;
			this.splitterControl1.Location = new Point(477, 0);
			this.splitterControl1.Name = "splitterControl1";
			this.splitterControl1.Size = new Size(5, 498);
			this.splitterControl1.TabIndex = 4;
			this.splitterControl1.TabStop = false;
			// 
			// panelControl4
			// 
			this.panelControl4.Appearance.BackColor = Color.White;
			this.panelControl4.Appearance.Options.UseBackColor = true;
			this.panelControl4.BorderStyle = BorderStyles.NoBorder;
			this.panelControl4.Controls.Add(this.panelControl5);
			this.panelControl4.Dock = DockStyle.Bottom;
			this.panelControl4.Location = new Point(0, 459);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Padding = new Padding(0, 2, 0, 0);
			this.panelControl4.Size = new Size(477, 39);
			this.panelControl4.TabIndex = 5;
			// 
			// panelControl5
			// 
			this.panelControl5.Controls.Add(this.createProfileButton);
			this.panelControl5.Controls.Add(this.showOnMapButton);
			this.panelControl5.Controls.Add(this.btnShowProfile);
			this.panelControl5.Dock = DockStyle.Fill;
			this.panelControl5.Location = new Point(0, 2);
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new Size(477, 37);
			this.panelControl5.TabIndex = 0;
			this.panelControl5.Resize += new EventHandler(this.panelControl5_Resize);
			// 
			// createProfileButton
			// 
			this.createProfileButton.Cursor = Cursors.Hand;
			this.createProfileButton.Location = new Point(119, 5);
			this.createProfileButton.Name = "createProfileButton";
			this.createProfileButton.Size = new Size(110, 23);
			this.createProfileButton.TabIndex = 4;
			this.createProfileButton.Text = "Создать на карте";
			this.createProfileButton.Click += new EventHandler(this.CreateProfileClick);
			// 
			// showOnMapButton
			// 
			this.showOnMapButton.Cursor = Cursors.Hand;
			this.showOnMapButton.Location = new Point(7, 5);
			this.showOnMapButton.Name = "showOnMapButton";
			this.showOnMapButton.Size = new Size(110, 23);
			this.showOnMapButton.TabIndex = 3;
			this.showOnMapButton.Text = "Показать на карте";
			this.showOnMapButton.Click += new EventHandler(this.ShowOnMapClick);
			// 
			// btnShowProfile
			// 
			this.btnShowProfile.Cursor = Cursors.Hand;
			this.btnShowProfile.Location = new Point(249, 5);
			this.btnShowProfile.Name = "btnShowProfile";
			this.btnShowProfile.Size = new Size(140, 23);
			this.btnShowProfile.TabIndex = 0;
			this.btnShowProfile.Text = "Показать профиль";
			this.btnShowProfile.Click += new EventHandler(this.btnShowProfile_Click);
			// 
			// ucBorehollChains
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.gridBhChain);
			this.Controls.Add(this.panelControl4);
			this.Controls.Add(this.splitterControl1);
			this.Controls.Add(this.panelControl1);
			this.Name = "ucBorehollChains";
			this.Size = new Size(788, 498);
			((System.ComponentModel.ISupportInitialize)(this.gridBHChainLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewBHChainLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repGridSelectBHforChainLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repComboBoxBHKindforChainLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repViewSelectBHforChainLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBhChain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewBhChain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repBC_NAME)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
			this.panelControl5.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
