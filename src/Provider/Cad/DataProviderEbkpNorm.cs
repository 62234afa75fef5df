using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table EbkpNorm: the cost norms referenced by EbkpNormVersion and
    /// EbkpNormCostAssign.
    /// </summary>
    public class DataProviderEbkpNorm : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId NormId;

        #endregion

        public DataProviderEbkpNorm(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_EBKP_NORM", "EbkpNorm")
        {
            NormId = new DefinitionFieldIntegerId(this, "NORM_ID");

            KeyFields(NormId);
        }
    }
}
