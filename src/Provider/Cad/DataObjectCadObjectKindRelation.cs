using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectKindRelation"
    /// </summary>
    public class DataObjectCadObjectKindRelation : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ObjectKindId;


        #endregion

        #region Constructor

        /// <summary>
        /// Only the key ObjectKindId is bound.
        /// </summary>
        public DataObjectCadObjectKindRelation(
            DataCollectionCadObjectKindRelation dataCollectionCadObjectKindRelation)
            : base(dataCollectionCadObjectKindRelation)
        {
            // Id data fields
            this.ObjectKindId = new DataFieldIntegerId(
                this, dataCollectionCadObjectKindRelation.DataProviderCadObjectKindRelation.ObjectKindId);


        }

        #endregion
    }
}
