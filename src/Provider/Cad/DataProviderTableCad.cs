/*
 * Base class for the CAD table providers; it adds id allocation in blocks on top of
 * DataProviderTable. Each instance caches one block: GetNewLimitForTable calls the database
 * function get_new_limit with the table name, a range and Step, and takes the result as the
 * block's upper end. GetNewKeyForTable then hands out keys from Limit - Step + 1 up to Limit
 * before it fetches again. The range comes from the language mode of DatabaseManagerCad, NewKey
 * writes the next key into an integer field, and ResetIdCache discards the block so that the next
 * key triggers a fetch.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataProviderTableCad : DataProviderTable
    {
        /// <summary>
        /// Block size: 10 unless a subclass sets Step.
        /// </summary>
        private int step = 10;
        private int lastId = 0;
        /// <summary>
        /// Int32.MinValue marks that no block has been fetched yet.
        /// </summary>
        private int limit = Int32.MinValue;
        /// <summary>
        /// Range of the cached block; -1 before the first fetch.
        /// </summary>
        private int rangeId = -1;

        public int Step
        {
            get { return step; }
            // Zero or negative sizes become 1, so a block always holds at least one key.
            set { step = (value > 0) ? value : 1; }
        }

        private int LastId
        {
            get { return lastId; }
            set { lastId = value; }
        }

        private int Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        public DataProviderTableCad(DatabaseManager databaseManager, string tableName, string displayName)
            : base(databaseManager, tableName, displayName)
        {
            ResetIdCache();
        }

        /// <summary>
        /// rangeId is left unchanged, but the MinValue limit alone forces a new fetch on the next
        /// key.
        /// </summary>
        public void ResetIdCache()
        {
            this.lastId = 0;
            this.limit = Int32.MinValue;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the manager is not a DatabaseManagerCad.
        /// </summary>
        public DatabaseManagerCad DatabaseManagerCad
        {
            get { return (DatabaseManagerCad)DatabaseManager; }
        }

        /// <summary>
        /// Deletes the rows whose field holds one of the ids, each bound as a parameter; an empty
        /// list deletes nothing.
        /// </summary>
        protected void DeleteByIdList(Transaction transaction, DefinitionFieldInteger field, List<int> idList)
        {
            if (idList.Count > 0)
                this.Delete(transaction, string.Format("({0} IN ({1}))", field.FullName, string.Join(", ", Enumerable.Repeat("?", idList.Count))),
                    idList.Cast<object>().ToArray());
        }

        /// <summary>
        /// Any field other than a DataFieldInteger is rejected with ApplicationException.
        /// </summary>
        public override void NewKey(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldInteger)
            {
                ((DataFieldInteger)dataFieldBase).Value = GetNewKeyForTable();
            }
            else
                throw new ApplicationException("invalid fieldtype");
        }

        internal int GetNewKeyForTable()
        {
            return GetNewKeyForTable(this.DatabaseManagerCad.LanguageInfo.LanguageMode.RangeId);
        }

        internal int GetNewKeyForTable(int rangeId)
        {
            // A new block is fetched on first use, once the last key of the block has been
            // handed out, or when keys of another range than the block's are asked for.
            if (this.Limit == Int32.MinValue || this.LastId >= this.Limit || this.rangeId != rangeId)
            {
                this.Limit = GetNewLimitForTable(rangeId);
                this.rangeId = rangeId;
                // With Step 10 and a returned limit of 50, LastId becomes 40, so the next calls
                // return 41 through 50. The call after 50 fetches a new block.
                this.LastId = this.Limit - this.Step;
            }

            this.LastId++;
            return this.LastId;
        }

        internal int GetNewLimitForTable(int rangeId)
        {
            int limit = Int32.MinValue;
            // The table name goes in as a quoted string literal and Step as the block size.
            string query = String.Format("SELECT get_new_limit('{0}' , {1} , {2} ) AS ID", this.TableName, rangeId, this.Step);
            DatabaseQuery reply = DatabaseManager.DatabaseConnection.OpenQuery(query);
            // No row, or a null ID, raises ApplicationException, so no key is handed out from a
            // failed fetch.
            if (reply.Read())
            {
                bool isNull = false;
                limit = reply.FieldAsInteger("ID",out isNull);
                if (isNull)
                    throw new ApplicationException("ID is null");
            }
            else
            {
                throw new ApplicationException("NewLimit failed " + this.TableName);
            }
            return limit;
        }
    }
}
