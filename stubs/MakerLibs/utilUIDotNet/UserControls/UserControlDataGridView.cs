// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlDataGridView): a grid
// over the DataTable `dataTable` with a title line above it. Only the columns added with AddColumn or
// AddAllColumns are shown; a click on a column header sorts by it. It writes the user's work back by
// itself: when the user moves to another row, leaves the control or closes its form, the pending changes go
// to Update(dataTable.GetChanges()). The Delete key (outside cell editing) goes to Delete(); when Delete()
// leaves the job to the base, the selected rows are deleted from the table and the deletions go to
// Update(changes). Rows are added with the Insert key (an added row left empty is dropped). Both are also
// in the grid's context menu. Saved changes are accepted, failed ones rejected, so the grid shows what was
// stored; an exception is shown through MessageControl.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CutilDotNet.Translation;
using utilUIDotNet.Util;

namespace utilUIDotNet.UserControls
{
    public class UserControlDataGridView : UserControl
    {
        protected DataTable dataTable = new DataTable();

        readonly Label labelTitle;
        readonly DataGridView gridView;
        bool allowUserToAddRows = true;
        bool allowUserToDeleteRows = true;
        int currentRowIndex = -1;
        DataRowView newRowView;
        bool saving;
        bool savePending;

        public UserControlDataGridView()
        {
            gridView = new DataGridView();
            gridView.Name = "gridView";
            gridView.Dock = DockStyle.Fill;
            gridView.AutoGenerateColumns = false;
            // Rows are added and deleted by this control (Insert and Delete keys, context menu), not by the grid.
            gridView.AllowUserToAddRows = false;
            gridView.AllowUserToDeleteRows = false;
            gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridView.RowHeadersWidth = 24;
            gridView.CurrentCellChanged += GridView_CurrentCellChanged;
            gridView.KeyDown += GridView_KeyDown;
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripItem itemAdd = menu.Items.Add("Neue Zeile", null, (sender, e) => AddRow());
            ToolStripItem itemDelete = menu.Items.Add("Zeilen löschen", null, (sender, e) => DeleteSelectedRows());
            menu.Opening += (sender, e) =>
            {
                itemAdd.Enabled = allowUserToAddRows && gridView.DataSource != null;
                itemDelete.Enabled = allowUserToDeleteRows && gridView.SelectedRows.Count > 0;
            };
            gridView.ContextMenuStrip = menu;
            labelTitle = new Label();
            labelTitle.Name = "labelTitle";
            labelTitle.Dock = DockStyle.Top;
            labelTitle.AutoSize = false;
            labelTitle.Height = 20;
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelTitle.Visible = false;
            Controls.Add(gridView);
            Controls.Add(labelTitle);
        }

        public DataGridView GridView { get { return gridView; } }

        public bool AllowUserToAddRows
        {
            get { return allowUserToAddRows; }
            set { allowUserToAddRows = value; }
        }

        public bool AllowUserToDeleteRows
        {
            get { return allowUserToDeleteRows; }
            set { allowUserToDeleteRows = value; }
        }

        // Message table used to translate database error texts (see UserControlOdbcDataGridView).
        public DataTable TranslationTable { get; set; }

        public string TitleText
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = TrtMsg.TranslateText(value); }
        }

        public bool ShowTitle
        {
            get { return labelTitle.Visible; }
            set { labelTitle.Visible = value; }
        }

        // Writes pending changes, then empties the grid: a new empty table and no columns.
        public void Clear()
        {
            SaveChanges();
            dataTable = new DataTable();
            gridView.DataSource = null;
            gridView.Columns.Clear();
        }

        // Loads the data; the base shows dataTable as it is.
        public virtual void Fill()
        {
            gridView.DataSource = dataTable;
        }

        // Shows the table column with the given index.
        public void AddColumn(int columnIndex)
        {
            // An empty room-use table has no columns yet; its grid then shows none.
            if (columnIndex >= dataTable.Columns.Count) return;
            DataColumn dataColumn = dataTable.Columns[columnIndex];
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = dataColumn.ColumnName;
            column.DataPropertyName = dataColumn.ColumnName;
            column.HeaderText = TrtMsg.TranslateText(dataColumn.Caption);
            column.ValueType = dataColumn.DataType;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridView.Columns.Add(column);
        }

        public void AddAllColumns()
        {
            for (int index = 0; index < dataTable.Columns.Count; index++)
                AddColumn(index);
        }

        // Deletes the selected rows itself; true when done. False leaves the deletion to the base.
        protected virtual bool Delete()
        {
            return false;
        }

        // Stores the changed, added and deleted rows; true when stored.
        protected virtual bool Update(DataTable changes)
        {
            return true;
        }

        protected void ShowError(Exception exception)
        {
            MessageControl.ShowError(exception.Message, TitleText);
        }

        CurrencyManager BindingManager
        {
            get { return gridView.DataSource == null ? null : (CurrencyManager)BindingContext[gridView.DataSource, gridView.DataMember]; }
        }

        // The user moved to another row: the row left is written once the grid has finished with it.
        void GridView_CurrentCellChanged(object sender, EventArgs e)
        {
            int rowIndex = gridView.CurrentCell == null ? -1 : gridView.CurrentCell.RowIndex;
            if (rowIndex == currentRowIndex) return;
            currentRowIndex = rowIndex;
            if (saving || savePending || !IsHandleCreated) return;
            savePending = true;
            BeginInvoke(new MethodInvoker(() => SaveChanges(true)));
        }

        void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers != Keys.None || gridView.IsCurrentCellInEditMode) return;
            if (e.KeyCode == Keys.Delete) DeleteSelectedRows();
            else if (e.KeyCode == Keys.Insert) AddRow();
            else return;
            e.Handled = true;
        }

        // Appends an empty row for the user to fill; it joins the table when the user leaves it.
        void AddRow()
        {
            if (!allowUserToAddRows || BindingManager == null) return;
            DataView view = BindingManager.List as DataView;
            if (view == null) return;
            newRowView = view.AddNew();
            if (gridView.Rows.Count > 0 && gridView.Columns.Count > 0)
                gridView.CurrentCell = gridView.Rows[gridView.Rows.Count - 1].Cells[0];
        }

        void DeleteSelectedRows()
        {
            if (!allowUserToDeleteRows || gridView.SelectedRows.Count == 0) return;
            SaveChanges();
            bool deleted;
            saving = true;
            // The grid keeps showing deleted rows until the deletion is done, so that each selected grid row keeps
            // showing its table row while a subclass deletes the selected rows one by one.
            DataView view = BindingManager == null ? null : BindingManager.List as DataView;
            DataViewRowState rowStateFilter = view == null ? DataViewRowState.CurrentRows : view.RowStateFilter;
            if (view != null)
            {
                List<int> selected = new List<int>();
                foreach (DataGridViewRow row in gridView.SelectedRows) selected.Add(row.Index);
                view.RowStateFilter = rowStateFilter | DataViewRowState.Deleted;
                gridView.ClearSelection();
                foreach (int index in selected) gridView.Rows[index].Selected = true;
            }
            try
            {
                deleted = Delete();
                if (!deleted)
                {
                    List<DataRow> rows = new List<DataRow>();
                    foreach (DataGridViewRow row in gridView.SelectedRows)
                    {
                        DataRowView rowView = row.DataBoundItem as DataRowView;
                        if (rowView != null) rows.Add(rowView.Row);
                    }
                    foreach (DataRow row in rows) row.Delete();
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
                dataTable.RejectChanges();
                RefreshRows();
                return;
            }
            finally
            {
                if (view != null) view.RowStateFilter = rowStateFilter;
                saving = false;
            }
            if (deleted)
            {
                dataTable.AcceptChanges();
                RefreshRows();
            }
            else SaveChanges();
        }

        void SaveChanges()
        {
            SaveChanges(false);
        }

        // Writes the pending changes of dataTable through Update; an added row the user left empty is dropped.
        // keepCurrentNewRow: an added row the user is still on is not taken yet.
        void SaveChanges(bool keepCurrentNewRow)
        {
            savePending = false;
            if (saving) return;
            if (newRowView != null && !(keepCurrentNewRow && gridView.CurrentRow != null && gridView.CurrentRow.DataBoundItem == newRowView))
            {
                newRowView.EndEdit();
                newRowView = null;
            }
            bool dropped = false;
            foreach (DataRow row in dataTable.Select(null, null, DataViewRowState.Added))
                if (IsEmpty(row))
                {
                    dataTable.Rows.Remove(row);
                    dropped = true;
                }
            DataTable changes = dataTable.GetChanges();
            if (changes == null)
            {
                if (dropped) RefreshRows();
                return;
            }
            bool saved;
            saving = true;
            try
            {
                saved = Update(changes);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                saved = false;
            }
            finally
            {
                saving = false;
            }
            if (saved) dataTable.AcceptChanges();
            else dataTable.RejectChanges();
            RefreshRows();
        }

        bool IsEmpty(DataRow row)
        {
            foreach (DataGridViewColumn column in gridView.Columns)
                if (!string.IsNullOrEmpty(column.DataPropertyName) && !string.IsNullOrEmpty(Convert.ToString(row[column.DataPropertyName])))
                    return false;
            return true;
        }

        // Rebuilds the grid rows from the table, keeping the current cell.
        void RefreshRows()
        {
            CurrencyManager bindingManager = BindingManager;
            if (bindingManager == null) return;
            DataGridViewCell cell = gridView.CurrentCell;
            int rowIndex = cell == null ? 0 : cell.RowIndex, columnIndex = cell == null ? 0 : cell.ColumnIndex;
            saving = true;
            try
            {
                bindingManager.Refresh();
                if (gridView.Rows.Count > 0 && gridView.Columns.Count > 0)
                    gridView.CurrentCell = gridView.Rows[Math.Min(rowIndex, gridView.Rows.Count - 1)].Cells[Math.Min(columnIndex, gridView.Columns.Count - 1)];
                currentRowIndex = gridView.CurrentCell == null ? -1 : gridView.CurrentCell.RowIndex;
            }
            finally
            {
                saving = false;
            }
        }

        // Leaving the control commits the row being edited and writes it.
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            EndEditAndSave();
        }

        // So does closing the form the control is on.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Form form = FindForm();
            if (form == null) return;
            form.FormClosing -= Form_FormClosing;
            form.FormClosing += Form_FormClosing;
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            EndEditAndSave();
        }

        void EndEditAndSave()
        {
            if (gridView.IsCurrentCellInEditMode) gridView.EndEdit();
            if (BindingManager != null) BindingManager.EndCurrentEdit();
            SaveChanges();
        }
    }
}
