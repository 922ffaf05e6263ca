/*
 * Dialog where the user picks a note from a lookup list or types a new one. It exposes the chosen
 * text in StringResult and whether it was confirmed in OK. cmbNotes is public, and its DataSource
 * must be a DataTable, because typed values are appended to it as rows. StringResult follows the
 * editor text through the edit-change and new-value handlers, and the popup handler compares
 * against it to decide whether the list may open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DRARARO_Utils.DBAccess;

namespace GarveVel
{
    /// <summary>
    /// окошко для ручного ввода примечания
    /// </summary>
    public class OrderResultPropsNote : XtraForm
    {
        MainDBHelper _dbhelper;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnPopNoteOK;
        private SimpleButton btnPopupNoteCancel;
        /// <summary>
        /// Latest note text; null until the editor value first changes or a typed value is
        /// processed.
        /// </summary>
        public string StringResult;
        /// <summary>
        /// Set only by the OK button, so it stays false when the form closes through Cancel or any
        /// other way.
        /// </summary>
        public bool OK;

        public OrderResultPropsNote(MainDBHelper DBHelper)
        {
            InitializeComponent();
            _dbhelper = DBHelper;
        }

        private void cmbNotes_Properties_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            cmbNotes.Properties.BeginUpdate();
            StringResult = cmbNotes.Text.Trim();
            // The DataSource is cast with as, so any source that is not a DataTable ends in a
            // NullReferenceException here. The trimmed text goes into the first column: typing "
            // abc " adds a row holding "abc".
            DataRow str = (cmbNotes.Properties.DataSource as DataTable).NewRow();
            str[0] = StringResult;
            (cmbNotes.Properties.DataSource as DataTable).Rows.Add(str);
            cmbNotes.Text = e.DisplayValue.ToString();
            // Marking the event handled makes the editor accept the typed text as its value
            // instead of rejecting it.
            e.Handled = true;
            cmbNotes.Properties.EndUpdate();
        }

        private void cmbNotes_Properties_EditValueChanged(object sender, EventArgs e)
        {
            StringResult = cmbNotes.Text;
        }

        private void btnPopupNoteCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPopNoteOK_Click(object sender, EventArgs e)
        {
            OK = true;
            this.Close();
        }

        private void cmbNotes_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The list opens only when the text equals the last committed value. Treating null as
            // empty lets it open on the initial empty text.
            if ((StringResult ?? "") != cmbNotes.Text)
            {
                e.Cancel = true;
            }
        }

        #region Код, автоматически созданный конструктором Windows Forms

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPopNoteOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnPopupNoteCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmbNotes = new DevExpress.XtraEditors.GridLookUpEdit();
            this.viewNotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPopNoteOK
            // 
            this.btnPopNoteOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPopNoteOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPopNoteOK.Location = new System.Drawing.Point(82, 44);
            this.btnPopNoteOK.Name = "btnPopNoteOK";
            this.btnPopNoteOK.Size = new System.Drawing.Size(60, 18);
            this.btnPopNoteOK.TabIndex = 1;
            this.btnPopNoteOK.Text = "OK";
            this.btnPopNoteOK.Click += new System.EventHandler(this.btnPopNoteOK_Click);
            // 
            // btnPopupNoteCancel
            // 
            this.btnPopupNoteCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPopupNoteCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPopupNoteCancel.Location = new System.Drawing.Point(148, 44);
            this.btnPopupNoteCancel.Name = "btnPopupNoteCancel";
            this.btnPopupNoteCancel.Size = new System.Drawing.Size(60, 18);
            this.btnPopupNoteCancel.TabIndex = 2;
            this.btnPopupNoteCancel.Text = "Отмена";
            this.btnPopupNoteCancel.Click += new System.EventHandler(this.btnPopupNoteCancel_Click);
            // 
            // cmbNotes
            // 
            this.cmbNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNotes.EditValue = "";
            this.cmbNotes.Location = new System.Drawing.Point(5, 9);
            this.cmbNotes.Name = "cmbNotes";
            this.cmbNotes.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cmbNotes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cmbNotes.Properties.DisplayMember = "ORN_TEXT";
            this.cmbNotes.Properties.MaxLength = 500;
            this.cmbNotes.Properties.NullText = "";
            this.cmbNotes.Properties.ShowFooter = false;
            this.cmbNotes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbNotes.Properties.ValueMember = "ORN_TEXT";
            this.cmbNotes.Properties.View = this.viewNotes;
            this.cmbNotes.Size = new System.Drawing.Size(282, 20);
            this.cmbNotes.TabIndex = 0;
            this.cmbNotes.EditValueChanged += new System.EventHandler(this.cmbNotes_Properties_EditValueChanged);
            this.cmbNotes.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.cmbNotes_Properties_ProcessNewValue);
            this.cmbNotes.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cmbNotes_QueryPopUp);
            // 
            // viewNotes
            // 
            this.viewNotes.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.viewNotes.Name = "viewNotes";
            this.viewNotes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewNotes.OptionsView.ShowColumnHeaders = false;
            this.viewNotes.OptionsView.ShowGroupPanel = false;
            // 
            // OrderResultPropsNote
            // 
            this.AcceptButton = this.btnPopNoteOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnPopupNoteCancel;
            this.ClientSize = new System.Drawing.Size(292, 71);
            this.Controls.Add(this.btnPopNoteOK);
            this.Controls.Add(this.btnPopupNoteCancel);
            this.Controls.Add(this.cmbNotes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderResultPropsNote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавить примечание";
            ((System.ComponentModel.ISupportInitialize)(this.cmbNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNotes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.Views.Grid.GridView viewNotes;
        public DevExpress.XtraEditors.GridLookUpEdit cmbNotes;
    }
}
