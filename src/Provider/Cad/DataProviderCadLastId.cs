using System;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadLastId: the last id handed out per table and id range, read and
    /// advanced by the database function get_new_limit.
    /// </summary>
    public class DataProviderCadLastId : DataProviderTableCad
    {
        #region Field-Definitions

        /// <summary>
        /// The name of the owning table. The field is not called TableName, because the provider
        /// already has that property for its own table.
        /// </summary>
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldInteger RangeId;
        public readonly DefinitionFieldInteger LastId;

        #endregion

        public DataProviderCadLastId(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_LAST_ID", "CadLastId")
        {
            Name = new DefinitionFieldString(this, "TABLE_NAME", 255);
            RangeId = new DefinitionFieldInteger(this, "RANGE_ID");
            LastId = new DefinitionFieldInteger(this, "LAST_ID");

            // One row per table and id range.
            KeyFields(Name);
            KeyFields(RangeId);
        }

        /// <summary>
        /// Called after a row was written with an explicit id: raises the last id of the range that
        /// holds id to id, or to the highest id of that range already in the table, so that later
        /// new keys do not collide with it. The last id is never lowered.
        /// </summary>
        public void EnsureCorrectLastId(DataProviderTable dataProviderTable, string fieldName, int id)
        {
            LanguageMode languageMode = null;
            foreach (LanguageMode mode in new LanguageMode[] { LanguageModes.Master, LanguageModes.Main, LanguageModes.SystemRegion, LanguageModes.UserRegion })
            {
                if (mode.IsInRange(id))
                    languageMode = mode;
            }
            // An id outside every range, such as a negative one, has no counter to correct.
            if (languageMode == null)
                return;

            // A block the provider already holds may contain id: it fetches a fresh one, which
            // starts above the corrected counter.
            (dataProviderTable as DataProviderTableCad)?.ResetIdCache();

            int lastId = id;
            string query = String.Format("SELECT MAX({0}) AS ID FROM {1} WHERE {0} BETWEEN ? AND ?",
                fieldName, dataProviderTable.TableName);
            DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query, languageMode.StartId, languageMode.LastId);
            if (reply.Read())
            {
                bool isNull;
                int maxId = reply.FieldAsInteger("ID", out isNull);
                // MAX is null when the range holds no row yet.
                if (!isNull && maxId > lastId)
                    lastId = maxId;
            }

            DataCollectionCadLastId collection = this.DatabaseManagerCad.NewDataCollectionCadLastId();
            collection.SelectByName(dataProviderTable.TableName);
            DataObjectCadLastId dataObjectLastId = null;
            foreach (DataObjectCadLastId obj in collection)
            {
                if (obj.RangeId.Value == languageMode.RangeId)
                    dataObjectLastId = obj;
            }
            // InitLastIds creates a row per table and range at Init.
            if (dataObjectLastId.LastId.Value >= lastId)
                return;

            Transaction transaction = this.DatabaseManagerCad.NewTransaction();
            try
            {
                transaction.Start();
                dataObjectLastId.LastId.Value = lastId;
                dataObjectLastId.Save(transaction);
                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }
    }
}
