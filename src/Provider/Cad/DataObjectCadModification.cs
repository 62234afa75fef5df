using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadModification": a
    /// modification row with its data block.
    /// </summary>
    public class DataObjectCadModification : DataObjectCadModificationBase
    {
        #region Fields

        /// <summary>
        /// Data field "ModData". 
        /// </summary>
        public readonly DataFieldBinary ModData;

        /// <summary>
        /// Data field "ModDataSize". 
        /// </summary>
        public readonly DataFieldInteger ModDataSize;


        #endregion

        #region Constructor

        /// <summary>
        /// The shared columns are bound by the base, to the same provider.
        /// </summary>
        public DataObjectCadModification(
            DataCollectionCadModification dataCollectionCadModification)
            : base(dataCollectionCadModification)
        {
            // Data fields added to the base row
            this.ModData = new DataFieldBinary(
                this, dataCollectionCadModification.DataProviderCadModification.ModData);
            this.ModDataSize = new DataFieldInteger(
                this, dataCollectionCadModification.DataProviderCadModification.ModDataSize);


        }

        #endregion


        #region Methods

        /// <summary>
        /// Equal only when the base row and the data block and its size match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // The base compares the table name and the shared columns.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadModification tmp = obj as DataObjectCadModification;
            if (tmp == null) { return false; }

            // The data is compared by content; two null values are equal.
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.ModData.Value, tmp.ModData.Value)) { return false; }
            if (this.ModDataSize.Value != tmp.ModDataSize.Value) { return false; }

            return true;
        }

        #endregion
    }
}
