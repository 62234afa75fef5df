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


        #region Methods

        /// <summary>
        /// Equal only when the table name and all four columns match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadIfcMapping tmp = obj as DataObjectCadIfcMapping;
            if (tmp == null) { return false; }

            if (this.ProjectId.Value != tmp.ProjectId.Value) { return false; }
            if (this.VariantId.Value != tmp.VariantId.Value) { return false; }
            // String != is ordinal and case-sensitive; null equals null but not an empty string.
            if (this.CadId.Value != tmp.CadId.Value) { return false; }
            if (this.Guid.Value != tmp.Guid.Value) { return false; }

            return true;
        }

        #endregion
    }
}
