/*
 * Represents one row of the table behind DataProviderCadObjectCost as eight typed data fields and
 * compares two such rows value by value. Here the key field CostId is not the first field:
 * ObjectId and CraftId come before it. The value checks follow that declaration order.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectCost"
    /// </summary>
    public class DataObjectCadObjectCost : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "CraftId". 
        /// </summary>
        public readonly DataFieldInteger CraftId;

        /// <summary>
        /// Data field "CostId". 
        /// </summary>
        public readonly DataFieldIntegerId CostId;

        /// <summary>
        /// Data field "CostName". 
        /// </summary>
        public readonly DataFieldString CostName;

        /// <summary>
        /// Data field "AssignId". 
        /// </summary>
        public readonly DataFieldInteger AssignId;

        /// <summary>
        /// Data field "AssignFormula". 
        /// </summary>
        public readonly DataFieldString AssignFormula;

        /// <summary>
        /// Data field "AutoFlag". 
        /// </summary>
        public readonly DataFieldBoolean AutoFlag;

        /// <summary>
        /// Data field "Value". 
        /// </summary>
        public readonly DataFieldDouble Value;


        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor links the object to its collection first. Each field then receives
        /// this as owner and its column definition from the provider. CostId is the only
        /// DataFieldIntegerId, the type these classes use for key columns.
        /// </summary>
        public DataObjectCadObjectCost(
            DataCollectionCadObjectCost dataCollectionCadObjectCost)
            : base(dataCollectionCadObjectCost)
        {
            // Data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.ObjectId);
            this.CraftId = new DataFieldInteger(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.CraftId);
            this.CostId = new DataFieldIntegerId(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.CostId);
            this.CostName = new DataFieldString(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.CostName);
            this.AssignId = new DataFieldInteger(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.AssignId);
            this.AssignFormula = new DataFieldString(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.AssignFormula);
            // AutoFlag is a boolean field and Value a double field, the only types in this class
            // that are neither integer nor string.
            this.AutoFlag = new DataFieldBoolean(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.AutoFlag);
            this.Value = new DataFieldDouble(
                this, dataCollectionCadObjectCost.DataProviderCadObjectCost.Value);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // The base check rejects objects whose providers name a different table. It accepts
            // the same instance without further tests.
            if (!base.IsEqualTo(obj)) { return false; }

            // An object of another class sharing the table name becomes null and yields false.
            DataObjectCadObjectCost tmp = obj as DataObjectCadObjectCost;
            if (tmp == null) { return false; }

            if (this.ObjectId.Value != tmp.ObjectId.Value) { return false; }
            if (this.CraftId.Value != tmp.CraftId.Value) { return false; }
            // The key is compared through its DataFieldInteger view, only after ObjectId and
            // CraftId have already matched.
            if (((DataFieldInteger)this.CostId).Value != ((DataFieldInteger)tmp.CostId).Value) { return false; }
            if (this.CostName.Value != tmp.CostName.Value) { return false; }
            if (this.AssignId.Value != tmp.AssignId.Value) { return false; }
            if (this.AssignFormula.Value != tmp.AssignFormula.Value) { return false; }
            if (this.AutoFlag.Value != tmp.AutoFlag.Value) { return false; }
            if (this.Value.Value != tmp.Value.Value) { return false; }

            // Reached only when all eight checks pass. Two rows alike except for AssignFormula
            // return false at that check instead.
            return true;
        }
		
        #endregion
    }
}
