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
    }
}
