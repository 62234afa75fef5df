using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderEbkpNorm"
    /// </summary>
    public class DataObjectEbkpNorm : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldIntegerId NormId;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;


        #endregion

        #region Constructor

        /// <summary>
        /// NormId is the only id field.
        /// </summary>
        public DataObjectEbkpNorm(
            DataCollectionEbkpNorm dataCollectionEbkpNorm)
            : base(dataCollectionEbkpNorm)
        {
            // Id data fields
            this.NormId = new DataFieldIntegerId(
                this, dataCollectionEbkpNorm.DataProviderEbkpNorm.NormId);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionEbkpNorm.DataProviderEbkpNorm.Name);


        }

        #endregion


        #region Methods
		
        /// <summary>
        /// Equal only when the table name, NormId and Name all match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectEbkpNorm tmp = obj as DataObjectEbkpNorm;
            if (tmp == null) { return false; }

            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.NormId).Value != ((DataFieldInteger)tmp.NormId).Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
