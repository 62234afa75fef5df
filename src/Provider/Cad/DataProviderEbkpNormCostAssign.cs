using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table EbkpNormCostAssign: links a cost norm to a cost assignment.
    /// </summary>
    public class DataProviderEbkpNormCostAssign : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger NormId;
        public readonly DefinitionFieldInteger AssignId;

        #endregion

        public DataProviderEbkpNormCostAssign(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_EBKP_NORM_COST_ASSIGN", "EbkpNormCostAssign")
        {
            NormId = new DefinitionFieldInteger(this, "NORM_ID");
            AssignId = new DefinitionFieldInteger(this, "ASSIGN_ID");

            // The pair forms the key, so each link is stored once.
            KeyFields(NormId);
            KeyFields(AssignId);
        }
    }
}
