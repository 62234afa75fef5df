using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadGuidMapping: one GUID per project, variant and mask.
    /// </summary>
    public class DataProviderCadGuidMapping : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldInteger Mask;
        public readonly DefinitionFieldString Guid;

        #endregion

        public DataProviderCadGuidMapping(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_GUID_MAPPING", "CadGuidMapping")
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            Mask = new DefinitionFieldInteger(this, "MASK");
            Guid = new DefinitionFieldString(this, "GUID", 255);

            // A GUID is looked up and replaced by project, variant and mask.
            KeyFields(ProjectId);
            KeyFields(VariantId);
            KeyFields(Mask);
        }

        /// <summary>
        /// Removes all GUID mappings of one project variant within the caller's transaction.
        /// </summary>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            this.Delete(transaction, DatabaseHelper.Condition(this.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }
    }
}
