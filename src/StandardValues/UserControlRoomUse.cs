/*
 * Shows room uses of the active standards in an editable grid and writes edits back to the CAD
 * database; a subclass does the same for room codes. Fill loads the records for the norm list,
 * keeps one row per code and shows the translated text. Update and Delete each run in a
 * transaction and reach the records through FindDataObject, writing with SaveDataRow or
 * HideDataRow. Nothing here removes a record: a deleted row gets state Hidden. A record belonging
 * to another standard is left as it is, while the active standard gets its own record with the
 * same code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.UserControls;
using arDotNet;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet;

namespace arDotNet.StandardValues
{
    public class UserControlRoomUseDataGridView : UserControlDataGridView
    {
        /// <summary>
        /// Field names come from the data provider, so the grid columns and the lookups in
        /// FindDataObject and SetDataObjectValues use the database's own field names.
        /// </summary>
        protected string CodeFieldName { get { return arDotNet.Provider.Cad.DB.Get().DataProviderRoomUse.Code.FieldName; } }
        protected string TextFieldName { get { return arDotNet.Provider.Cad.DB.Get().DataProviderRoomUse.Text.FieldName; } }

        public UserControlRoomUseDataGridView() : base()
        {
        }

        public override void Fill()
        {
            Clear();

            DataCollectionRoomUse dataCollection = NewDataCollection();
            dataCollection.Select(arDotNet.Provider.Cad.DB.Get().NormList);
            // With no records, no columns or rows are added here before the table is bound.
            if (dataCollection.Count > 0)
            {
                dataTable.TableName = dataCollection.DataProviderTableCad.TableName;
                dataTable.Columns.Add(new DataColumn(CodeFieldName, typeof(string)));
                dataTable.Columns.Add(new DataColumn(TextFieldName, typeof(string)));

                List<string> codes = new List<string>();
                foreach (DataObjectRoomUse dataObject in dataCollection)
                {
                    // The first record for each code, in collection order, decides. Its code is
                    // recorded even when it is Hidden, so records (A, Hidden) followed by (A,
                    // User) show no row for A.
                    if (!codes.Contains(dataObject.Code.Value))
                    {
                        if(dataObject.State.Value != (int)eRoomUseStates.Hidden)
                        { 
                            DataRow dataRow = dataTable.NewRow();
                            dataRow[CodeFieldName] = dataObject.Code.Value;
                            // The translated text is shown, and SetDataObjectValues compares
                            // against the same translation, so an untouched text counts as
                            // unchanged.
                            dataRow[TextFieldName] = CutilDotNet.Translation.TrtMsg.TranslateText(dataObject.Text.Value);
                            dataTable.Rows.Add(dataRow);
                        }
                        codes.Add(dataObject.Code.Value);
                    }
                }
                // Marks the loaded rows Unchanged, so only later edits carry Added, Modified or
                // Deleted state.
                dataTable.AcceptChanges();
            }

            GridView.DataSource = dataTable;
        }

        protected override bool Delete()
        {
            // With nothing selected, returns false without opening a transaction.
            if (GridView.SelectedRows.Count == 0) return false;

            DbInterfaceDotNet.Transaction transaction = arDotNet.Provider.Cad.DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                DataCollectionRoomUse dataCollection = NewDataCollection();
                dataCollection.Select(arDotNet.Provider.Cad.DB.Get().NormList);
                // The outer transaction wraps the nested ones that HideDataRow opens for each row.
                // On any exception it is cancelled if still active, and the exception is rethrown.
                foreach (DataGridViewRow dataGridViewRow in GridView.SelectedRows)
                {
                    // The table row is the one the grid row shows, whatever the grid's order. It
                    // has to be hidden before Delete, because a deleted DataRow throws when its
                    // current values are read.
                    DataRow dataRow = ((DataRowView)dataGridViewRow.DataBoundItem).Row;
                    HideDataRow(dataCollection, dataRow);
                    dataRow.Delete();
                }
                transaction.Commit();
                return true;
            }
            catch (Exception)
            {
                if (transaction.Active) transaction.Cancel();
                throw;
            }
        }

        protected override bool Update(DataTable changes)
        {
            if (changes == null) return false;

            DbInterfaceDotNet.Transaction transaction = arDotNet.Provider.Cad.DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                DataCollectionRoomUse dataCollection = NewDataCollection();
                dataCollection.Select(arDotNet.Provider.Cad.DB.Get().NormList);

                foreach (DataRow dataRow in changes.Rows)
                {
                    // Unchanged rows match neither branch and are skipped.
                    if (dataRow.RowState.HasFlag(DataRowState.Added) || dataRow.RowState.HasFlag(DataRowState.Modified))
                        SaveDataRow(dataCollection, dataRow);
                    else if(dataRow.RowState.HasFlag(DataRowState.Deleted) || dataRow.RowState.HasFlag(DataRowState.Detached))
                    {
                        // Only the change set's copy of a deleted row is restored, so that its
                        // values can be read.
                        dataRow.RejectChanges();
                        HideDataRow(dataCollection, dataRow);
                    }
                }
                   

                transaction.Commit();
                return true;
            }
            catch (Exception)
            {
                if (transaction.Active) transaction.Cancel();
                throw;
            }
        }

        protected virtual DataCollectionRoomUse NewDataCollection()
        {
            return arDotNet.Provider.Cad.DB.Get().NewDataCollectionRoomUse();
        }

        protected virtual DataObjectRoomUse NewDataObject(DataCollectionRoomUse dataCollection)
        {
            return new DataObjectRoomUse(dataCollection);
        }

        protected void SaveDataRow(DataCollectionRoomUse dataCollection, DataRow dataRow)
        {
            if (dataCollection != null && dataRow != null)
            {
                DataObjectRoomUse dataObject = FindDataObject(dataCollection, dataRow);
                // A new record is made both when no record has the code and when the match belongs
                // to another standard, so that standard's record is not overwritten.
                if (dataObject == null || dataObject.NormId.Value != arDotNet.Provider.Cad.DB.Get().Norm.Id)
                    dataObject = NewDataObject(dataCollection);

                // Saved only when SetDataObjectValues reports a change, each time in its own
                // transaction inside the caller's.
                if (SetDataObjectValues(dataObject, dataRow, eRoomUseStates.User))
                {
                    DbInterfaceDotNet.Transaction transaction = arDotNet.Provider.Cad.DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();
                        dataObject.Save(transaction);
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        if (transaction.Active) transaction.Cancel();
                        throw;
                    }
                }
            }
        }

        protected void HideDataRow(DataCollectionRoomUse dataCollection, DataRow dataRow)
        {
            if (dataCollection != null && dataRow != null)
            {
                // If no entry has this code, dataObject is null and nothing is saved. As in
                // SaveDataRow, an entry of another standard is left untouched, and the active
                // standard gets a new hidden entry with the same code.
                DataObjectRoomUse dataObject = FindDataObject(dataCollection, dataRow);
                if (dataObject != null && dataObject.NormId.Value != arDotNet.Provider.Cad.DB.Get().Norm.Id)
                    dataObject = NewDataObject(dataCollection);

                if (SetDataObjectValues(dataObject, dataRow, eRoomUseStates.Hidden))
                {
                    DbInterfaceDotNet.Transaction transaction = arDotNet.Provider.Cad.DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();
                        dataObject.Save(transaction);
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        if (transaction.Active) transaction.Cancel();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for null input. With state User, it also returns false when the text
        /// equals the stored translated text, the record is not Hidden and the code is the same,
        /// since nothing would change. Otherwise the new text replaces the old only if it differs,
        /// and code, active norm id and state are set. Example: a visible record 1.2 with an
        /// unchanged row gives false; the same row for a Hidden record gives true and sets state
        /// User, showing it again. With state Hidden, any non-null pair gives true.
        /// </summary>
        protected virtual bool SetDataObjectValues(DataObjectRoomUse dataObject, DataRow dataRow, eRoomUseStates state)
        {
            if (dataObject == null || dataRow == null) return false;

            bool valid = true;

            // DBNull.ToString() is empty, so an empty cell gives an empty code; trimming makes ' A
            // ' match a stored 'A'.
            string code = dataRow[CodeFieldName].ToString().Trim();
            string text = dataRow[TextFieldName].ToString().Trim();

            if (text != CutilDotNet.Translation.TrtMsg.TranslateText(dataObject.Text.Value))
            {
                dataObject.Text.Value = text;
            }
            else if(state == eRoomUseStates.User && dataObject.State.Value != (int)eRoomUseStates.Hidden && dataObject.Code.Value == code)
            {
                valid = false;
            }
            if (valid)
            {
                dataObject.Code.Value = code;
                dataObject.NormId.Value = arDotNet.Provider.Cad.DB.Get().Norm.Id;
                dataObject.State.Value = (int)state;
            }
            return valid;
        }

        protected DataObjectRoomUse FindDataObject(DataCollectionRoomUse dataCollection, DataRow dataRow)
        {
            DataObjectRoomUse dataObject = null;

            // Only the cell value is trimmed. The match is an exact, case-sensitive comparison,
            // and the first record in collection order wins. A null dataRow throws here.
            string code = dataRow[CodeFieldName].ToString().Trim();
            foreach (DataObjectRoomUse current in dataCollection)
            {
                if (current.Code.Value == code)
                {
                    dataObject = current;
                    break;
                }
            }

            return dataObject;
        }
    }

    public class UserControlRoomCodeDataGridView : UserControlRoomUseDataGridView
    {
        public UserControlRoomCodeDataGridView() : base()
        {
        }

        protected override DataCollectionRoomUse NewDataCollection()
        {
            return arDotNet.Provider.Cad.DB.Get().NewDataCollectionRoomCode();
        }

        protected override DataObjectRoomUse NewDataObject(DataCollectionRoomUse dataCollection)
        {
            // The as cast yields null for any other collection type; in this class,
            // NewDataCollection supplies room-code collections.
            return new DataObjectRoomCode(dataCollection as DataCollectionRoomCode);
        }

        protected override bool SetDataObjectValues(DataObjectRoomUse dataObject, DataRow dataRow, eRoomUseStates state)
        {
            bool valid = base.SetDataObjectValues(dataObject, dataRow, state);
            if (valid)
            {
                DataObjectRoomCode dataObjectRoomCode = dataObject as DataObjectRoomCode;
                if (dataObjectRoomCode != null)
                {
                    string code = dataRow[CodeFieldName].ToString().Trim();
                    // Type is the count of dot-separated parts: 1 gives 1, 1.2.3 gives 3, and an
                    // empty code also gives 1, since Split returns one element.
                    dataObjectRoomCode.Type.Value = code.Split('.').Length;
                }
            }
            return valid;
        }
    }
}
