using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadModification without its data block: used to list, count and
    /// delete modifications and to hand out their ids. DataProviderCadModification maps the same
    /// table with the data block.
    /// </summary>
    public class DataProviderCadModificationBase : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldIntegerId Id;
        public readonly DefinitionFieldString CadId;
        public readonly DefinitionFieldInteger ModType;

        #endregion

        public DataProviderCadModificationBase(DatabaseManager inDatabaseManager)
            : this(inDatabaseManager, "RMI_CAD_MODIFICATION", "CadModificationBase")
        {
        }

        /// <summary>
        /// For the derived provider, which registers the same table under its own display name.
        /// </summary>
        protected DataProviderCadModificationBase(DatabaseManager inDatabaseManager, string tableName, string displayName)
            : base(inDatabaseManager, tableName, displayName)
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            Id = new DefinitionFieldIntegerId(this, "ID");
            CadId = new DefinitionFieldString(this, "CAD_ID", 255);
            ModType = new DefinitionFieldInteger(this, "MOD_TYPE");

            // A modification is found by project, variant and id, so the three form the key.
            KeyFields(ProjectId);
            KeyFields(VariantId);
            KeyFields(Id);
        }

        /// <summary>
        /// Removes all modifications of one project variant within the caller's transaction.
        /// </summary>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            this.Delete(transaction, DatabaseHelper.Condition(this.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// Passes a modification id given from outside to the last-id table, so new ids of this
        /// table do not collide with it.
        /// </summary>
        public void EnsureCorrectLastId(int id)
        {
            this.DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, this.Id.FieldName, id);
        }
    }
}
