using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectAttrTree"
    /// </summary>
    public class DataObjectCadObjectAttrTree : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "Id". 
        /// </summary>
        public readonly DataFieldIntegerId Id;

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "ParentId". 
        /// </summary>
        public readonly DataFieldInteger ParentId;

        /// <summary>
        /// Data field "Type". 
        /// </summary>
        public readonly DataFieldString Type;

        /// <summary>
        /// Data field "SubType". 
        /// </summary>
        public readonly DataFieldInteger SubType;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Value". 
        /// </summary>
        public readonly DataFieldString Value;


        #endregion

        #region Constructor

        /// <summary>
        /// Id is the id field; ParentId holds the Id of the parent node.
        /// </summary>
        public DataObjectCadObjectAttrTree(
            DataCollectionCadObjectAttrTree dataCollectionCadObjectAttrTree)
            : base(dataCollectionCadObjectAttrTree)
        {
            // Id data fields
            this.Id = new DataFieldIntegerId(
                this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Id);

            // Custom data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.ObjectId);
            this.ParentId = new DataFieldInteger(
                this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.ParentId);
            this.Type = new DataFieldString(
                this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Type);
            this.SubType = new DataFieldInteger(
                this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.SubType);
            this.Name = new DataFieldString(
                this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Name);
            this.Value = new DataFieldString(
                this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Value);


        }

        #endregion
    }
}
