/*
 * Defines the RMI_CAD_OBJECT_BOQ table on top of DataProviderCadObjectData. It adds BOQ_ID as its
 * only key field, a BOQ_NAME string declared with 255 and an integer SOURCE column, and no queries
 * of its own.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectBoq
    /// </summary>
    public class DataProviderCadObjectBoq : DataProviderCadObjectData
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId BoqId;
        public readonly DefinitionFieldString BoqName;
        public readonly DefinitionFieldInteger Source;

        #endregion

        public DataProviderCadObjectBoq(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_BOQ", "CadObjectBoq")
        {
            BoqId = new DefinitionFieldIntegerId(this, "BOQ_ID");
            BoqName = new DefinitionFieldString(this, "BOQ_NAME", 255);
            Source = new DefinitionFieldInteger(this, "SOURCE");

            KeyFields(BoqId);
        }
    }
}
