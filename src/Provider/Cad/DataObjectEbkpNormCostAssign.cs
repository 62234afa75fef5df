using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderEbkpNormCostAssign"
    /// </summary>
    public class DataObjectEbkpNormCostAssign : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldInteger NormId;

        /// <summary>
        /// Data field "AssignId". 
        /// </summary>
        public readonly DataFieldInteger AssignId;


        #endregion

        #region Constructor

        /// <summary>
        /// Both columns are plain integers and together form the key.
        /// </summary>
        public DataObjectEbkpNormCostAssign(
            DataCollectionEbkpNormCostAssign dataCollectionEbkpNormCostAssign)
            : base(dataCollectionEbkpNormCostAssign)
        {
            // Custom data fields
            this.NormId = new DataFieldInteger(
                this, dataCollectionEbkpNormCostAssign.DataProviderEbkpNormCostAssign.NormId);
            this.AssignId = new DataFieldInteger(
                this, dataCollectionEbkpNormCostAssign.DataProviderEbkpNormCostAssign.AssignId);


        }

        #endregion


        #region Methods
		
        /// <summary>
        /// Equal only when the table name, NormId and AssignId all match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectEbkpNormCostAssign tmp = obj as DataObjectEbkpNormCostAssign;
            if (tmp == null) { return false; }

            if (this.NormId.Value != tmp.NormId.Value) { return false; }
            if (this.AssignId.Value != tmp.AssignId.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
