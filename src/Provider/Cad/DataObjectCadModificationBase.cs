using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadModificationBase":
    /// a modification row without its data block.
    /// </summary>
    public class DataObjectCadModificationBase : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ProjectId". 
        /// </summary>
        public readonly DataFieldInteger ProjectId;

        /// <summary>
        /// Data field "VariantId". 
        /// </summary>
        public readonly DataFieldInteger VariantId;

        /// <summary>
        /// Data field "Id". 
        /// </summary>
        public readonly DataFieldIntegerId Id;

        /// <summary>
        /// Data field "CadId". 
        /// </summary>
        public readonly DataFieldString CadId;

        /// <summary>
        /// Data field "ModType". 
        /// </summary>
        public readonly DataFieldInteger ModType;


        #endregion

        #region Constructor

        /// <summary>
        /// Id is the id field; ProjectId and VariantId are stored as plain integers.
        /// </summary>
        public DataObjectCadModificationBase(
            DataCollectionCadModificationBase dataCollectionCadModificationBase)
            : base(dataCollectionCadModificationBase)
        {
            // Id data fields
            this.Id = new DataFieldIntegerId(
                this, dataCollectionCadModificationBase.DataProviderCadModificationBase.Id);

            // Custom data fields
            this.ProjectId = new DataFieldInteger(
                this, dataCollectionCadModificationBase.DataProviderCadModificationBase.ProjectId);
            this.VariantId = new DataFieldInteger(
                this, dataCollectionCadModificationBase.DataProviderCadModificationBase.VariantId);
            this.CadId = new DataFieldString(
                this, dataCollectionCadModificationBase.DataProviderCadModificationBase.CadId);
            this.ModType = new DataFieldInteger(
                this, dataCollectionCadModificationBase.DataProviderCadModificationBase.ModType);


        }

        #endregion
    }
}
