using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadIfcMapping"
    /// </summary>
    public class DataObjectCadIfcMapping : arDotNet.Provider.Cad.DataObjectTableCad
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
        /// Data field "CadId". 
        /// </summary>
        public readonly DataFieldString CadId;

        /// <summary>
        /// Data field "Guid". 
        /// </summary>
        public readonly DataFieldString Guid;


        #endregion

        #region Constructor

        /// <summary>
        /// Maps an IFC GUID to the CAD key of an object.
        /// </summary>
        public DataObjectCadIfcMapping(
            DataCollectionCadIfcMapping dataCollectionCadIfcMapping)
            : base(dataCollectionCadIfcMapping)
        {
            // Data fields
            this.ProjectId = new DataFieldInteger(
                this, dataCollectionCadIfcMapping.DataProviderCadIfcMapping.ProjectId);
            this.VariantId = new DataFieldInteger(
                this, dataCollectionCadIfcMapping.DataProviderCadIfcMapping.VariantId);
            this.CadId = new DataFieldString(
                this, dataCollectionCadIfcMapping.DataProviderCadIfcMapping.CadId);
            this.Guid = new DataFieldString(
                this, dataCollectionCadIfcMapping.DataProviderCadIfcMapping.Guid);


        }

        #endregion
    }
}
