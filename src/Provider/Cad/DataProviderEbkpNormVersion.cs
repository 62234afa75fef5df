using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table EbkpNormVersion: maps a catalogue version to the id of its cost norm.
    /// </summary>
    public class DataProviderEbkpNormVersion : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger Version;
        public readonly DefinitionFieldInteger NormId;

        #endregion

        public DataProviderEbkpNormVersion(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_EBKP_NORM_VERSION", "EbkpNormVersion")
        {
            Version = new DefinitionFieldInteger(this, "VERSION");
            NormId = new DefinitionFieldInteger(this, "NORM_ID");

            // One norm per version.
            KeyFields(Version);
        }

        /// <summary>
        /// Returns the norm id stored for the version, or 0 when there is none; callers treat a
        /// result of 0 or below as invalid.
        /// </summary>
        public int GetEbkpNormId(int version)
        {
            int normId = 0;
            string query = string.Format("SELECT {0} FROM {1} WHERE {2} = ?",
                this.NormId.FullName, this.TableName, this.Version.FullName);
            DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query, version);
            if (reply.Read())
            {
                bool isNull;
                int id = reply.FieldAsInteger(this.NormId.FieldName, out isNull);
                if (!isNull)
                {
                    normId = id;
                }
            }
            return normId;
        }
    }
}
