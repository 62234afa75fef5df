// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlOdbcDataGridView): a
// UserControlDataGridView over an ODBC table. Fill reads the table through DataAdapter (its SelectCommand is
// set by the caller); Update writes the changed, added and deleted rows back through the same adapter, with
// commands an OdbcCommandBuilder derives from the SelectCommand (the table needs a primary key or unique
// column for changes and deletions); an added row is read back as stored (INSERT ... RETURNING *), so that the
// grid holds it with the key the database gave it. A database error is shown through MessageControl; its text
// is replaced by the translation from TranslationTable when a row matches: a row matches when its first column
// equals the SQLSTATE or native error number of the error or occurs in the error text, and then its second
// column (a "GROUP#id#text" marker or plain text) is shown.
using System;
using System.Data;
using System.Data.Odbc;
using CutilDotNet.Translation;
using utilUIDotNet.Util;

namespace utilUIDotNet.UserControls
{
    public class UserControlOdbcDataGridView : UserControlDataGridView
    {
        readonly OdbcDataAdapter dataAdapter = new OdbcDataAdapter();
        readonly OdbcCommandBuilder commandBuilder;

        public UserControlOdbcDataGridView()
        {
            commandBuilder = new OdbcCommandBuilder(dataAdapter);
        }

        public OdbcDataAdapter DataAdapter { get { return dataAdapter; } }

        public override void Fill()
        {
            Clear();
            try
            {
                dataAdapter.Fill(dataTable);
            }
            catch (OdbcException exception)
            {
                ShowDatabaseError(exception);
            }
            base.Fill();
        }

        protected override bool Update(DataTable changes)
        {
            try
            {
                // The select command may have changed since the last write.
                commandBuilder.RefreshSchema();
                // An added row is read back as stored, with the key the database gave it.
                OdbcCommand insertCommand = (OdbcCommand)((ICloneable)commandBuilder.GetInsertCommand()).Clone();
                insertCommand.CommandText += " RETURNING *";
                insertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
                dataAdapter.InsertCommand = insertCommand;
                DataRow[] added = changes.Select(null, null, DataViewRowState.Added);
                dataAdapter.Update(changes);
                // changes holds copies of the grid's rows, in the same order: its added rows take the stored values.
                int index = 0;
                foreach (DataRow row in dataTable.Rows)
                    if (row.RowState == DataRowState.Added) row.ItemArray = added[index++].ItemArray;
                return true;
            }
            catch (Exception exception)
            {
                ShowDatabaseError(exception);
                return false;
            }
        }

        void ShowDatabaseError(Exception exception)
        {
            MessageControl.ShowError(TranslateError(exception), TitleText);
        }

        string TranslateError(Exception exception)
        {
            DataTable translationTable = TranslationTable;
            if (translationTable == null || translationTable.Columns.Count < 2) return exception.Message;
            OdbcException odbcException = exception as OdbcException;
            foreach (DataRow row in translationTable.Rows)
            {
                string key = Convert.ToString(row[0]).Trim();
                if (key.Length == 0) continue;
                bool matches = exception.Message.Contains(key);
                if (odbcException != null)
                    foreach (OdbcError error in odbcException.Errors)
                        matches |= error.SQLState == key || error.NativeError.ToString() == key;
                if (matches) return TrtMsg.TranslateText(Convert.ToString(row[1]));
            }
            return exception.Message;
        }
    }
}
