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


        #region Methods

        /// <summary>
        /// Equal only when the table name and all five columns match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadModificationBase tmp = obj as DataObjectCadModificationBase;
            if (tmp == null) { return false; }

            if (this.ProjectId.Value != tmp.ProjectId.Value) { return false; }
            if (this.VariantId.Value != tmp.VariantId.Value) { return false; }
            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.Id).Value != ((DataFieldInteger)tmp.Id).Value) { return false; }
            // String != is ordinal and case-sensitive; null equals null but not an empty string.
            if (this.CadId.Value != tmp.CadId.Value) { return false; }
            if (this.ModType.Value != tmp.ModType.Value) { return false; }

            return true;
        }

        #endregion
    }
}
