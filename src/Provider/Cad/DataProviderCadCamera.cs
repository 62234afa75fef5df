using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadCamera: named camera settings of a project variant, stored as a
    /// binary block.
    /// </summary>
    public class DataProviderCadCamera : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldBinary Data;
        public readonly DefinitionFieldInteger Size;

        #endregion

        public DataProviderCadCamera(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_CAMERA", "CadCamera")
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Data = new DefinitionFieldBinary(this, "DATA");
            Size = new DefinitionFieldInteger(this, "SIZE");

            // A camera is found by project, variant and name, so the three form the key.
            KeyFields(ProjectId);
            KeyFields(VariantId);
            KeyFields(Name);
        }

        /// <summary>
        /// Removes all cameras of one project variant within the caller's transaction.
        /// </summary>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            this.Delete(transaction, DatabaseHelper.Condition(this.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }
    }
}
