using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadGuidMapping"
    /// </summary>
    public class DataObjectCadGuidMapping : arDotNet.Provider.Cad.DataObjectTableCad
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
        /// Data field "Mask". 
        /// </summary>
        public readonly DataFieldInteger Mask;

        /// <summary>
        /// Data field "Guid". 
        /// </summary>
        public readonly DataFieldString Guid;


        #endregion

        #region Constructor

        /// <summary>
        /// One GUID per project, variant and mask.
        /// </summary>
        public DataObjectCadGuidMapping(
            DataCollectionCadGuidMapping dataCollectionCadGuidMapping)
            : base(dataCollectionCadGuidMapping)
        {
            // Data fields
            this.ProjectId = new DataFieldInteger(
                this, dataCollectionCadGuidMapping.DataProviderCadGuidMapping.ProjectId);
            this.VariantId = new DataFieldInteger(
                this, dataCollectionCadGuidMapping.DataProviderCadGuidMapping.VariantId);
            this.Mask = new DataFieldInteger(
                this, dataCollectionCadGuidMapping.DataProviderCadGuidMapping.Mask);
            this.Guid = new DataFieldString(
                this, dataCollectionCadGuidMapping.DataProviderCadGuidMapping.Guid);


        }

        #endregion
    }
}
