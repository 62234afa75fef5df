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


        #region Methods

        /// <summary>
        /// Equal only when the table name and all four columns match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadGuidMapping tmp = obj as DataObjectCadGuidMapping;
            if (tmp == null) { return false; }

            if (this.ProjectId.Value != tmp.ProjectId.Value) { return false; }
            if (this.VariantId.Value != tmp.VariantId.Value) { return false; }
            if (this.Mask.Value != tmp.Mask.Value) { return false; }
            // String != is ordinal and case-sensitive; null equals null but not an empty string.
            if (this.Guid.Value != tmp.Guid.Value) { return false; }

            return true;
        }

        #endregion
    }
}
