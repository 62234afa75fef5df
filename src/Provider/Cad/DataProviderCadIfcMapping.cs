using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadIfcMapping: maps IFC GUIDs to the CAD keys of objects.
    /// </summary>
    public class DataProviderCadIfcMapping : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldString CadId;
        public readonly DefinitionFieldString Guid;

        #endregion

        public DataProviderCadIfcMapping(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_IFC_MAPPING", "CadIfcMapping")
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            CadId = new DefinitionFieldString(this, "CAD_ID", 255);
            Guid = new DefinitionFieldString(this, "GUID", 255);

            // A GUID maps to one CAD key within a project variant.
            KeyFields(ProjectId);
            KeyFields(VariantId);
            KeyFields(Guid);
        }

        /// <summary>
        /// Removes all IFC mappings of one project variant within the caller's transaction.
        /// </summary>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            this.Delete(transaction, DatabaseHelper.Condition(this.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }
    }
}
