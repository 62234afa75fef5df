/*
 * Defines the RMI_CAD_OBJECT_COST table on top of DataProviderCadObjectData: a cost entry with
 * craft, name, assignment id and formula, an automatic flag and a double value. Only COST_ID is
 * registered as key. The class adds no queries, so every read and write goes through inherited
 * members.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectCost
    /// </summary>
    public class DataProviderCadObjectCost : DataProviderCadObjectData
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger CraftId;
        public readonly DefinitionFieldIntegerId CostId;
        public readonly DefinitionFieldString CostName;
        public readonly DefinitionFieldInteger AssignId;
        public readonly DefinitionFieldString AssignFormula;
        public readonly DefinitionFieldBoolean AutoFlag;
        public readonly DefinitionFieldDouble Value;

        #endregion

        public DataProviderCadObjectCost(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_COST", "CadObjectCost")
        {
            CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
            CostId = new DefinitionFieldIntegerId(this, "COST_ID");
            CostName = new DefinitionFieldString(this, "COST_NAME", 255);
            AssignId = new DefinitionFieldInteger(this, "ASSIGN_ID");
            AssignFormula = new DefinitionFieldString(this, "ASSIGN_FORMULA", 255);
            AutoFlag = new DefinitionFieldBoolean(this, "AUTO_FLAG");
            // VALUE is declared with 4 as the extra argument, where the building's NIVEAU passes
            // 2.
            Value = new DefinitionFieldDouble(this, "VALUE", 4);

            KeyFields(CostId);
        }
    }
}
