/*
 * Maps RMI_CAD_OBJECT_RELATION, where each row links OBJECT_ID to OBJECT_ID2 under a RELATION_ID
 * and carries an IS_UNIQUE flag. The row's own ID is the sole key field, and no queries are added
 * beyond the inherited members.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectRelation
    /// </summary>
    public class DataProviderCadObjectRelation : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ObjectId;
        public readonly DefinitionFieldIntegerId Id;
        public readonly DefinitionFieldInteger ObjectId2;
        public readonly DefinitionFieldInteger RelationId;
        public readonly DefinitionFieldBoolean IsUnique;

        #endregion

        public DataProviderCadObjectRelation(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_RELATION", "CadObjectRelation")
        {
            ObjectId = new DefinitionFieldInteger(this, "OBJECT_ID");
            Id = new DefinitionFieldIntegerId(this, "ID");
            ObjectId2 = new DefinitionFieldInteger(this, "OBJECT_ID2");
            RelationId = new DefinitionFieldInteger(this, "RELATION_ID");
            IsUnique = new DefinitionFieldBoolean(this, "IS_UNIQUE");

            // The key is the row's ID, not either object id.
            KeyFields(Id);
        }
    }
}
