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

        /// <summary>
        /// Data field "ParentObjectKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ParentObjectKindId;

        /// <summary>
        /// Data field "RelationKind" (column RELATION_TYPE). 
        /// </summary>
        public readonly DataFieldInteger RelationKind;


        #endregion

        #region Constructor

        /// <summary>
        /// Both kind ids are id fields, as in the provider.
        /// </summary>
        public DataObjectCadObjectKindRelation(
            DataCollectionCadObjectKindRelation dataCollectionCadObjectKindRelation)
            : base(dataCollectionCadObjectKindRelation)
        {
            // Id data fields
            this.ObjectKindId = new DataFieldIntegerId(
                this, dataCollectionCadObjectKindRelation.DataProviderCadObjectKindRelation.ObjectKindId);
            this.ParentObjectKindId = new DataFieldIntegerId(
                this, dataCollectionCadObjectKindRelation.DataProviderCadObjectKindRelation.ParentObjectKindId);

            // Custom data fields
            this.RelationKind = new DataFieldInteger(
                this, dataCollectionCadObjectKindRelation.DataProviderCadObjectKindRelation.RelationKind);


        }

        #endregion
    }
}
