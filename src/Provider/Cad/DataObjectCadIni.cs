using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadIni"
    /// </summary>
    public class DataObjectCadIni : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "Id". 
        /// </summary>
        public readonly DataFieldIntegerId Id;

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
        /// One named setting with its text value.
        /// </summary>
        public DataObjectCadIni(
            DataCollectionCadIni dataCollectionCadIni)
            : base(dataCollectionCadIni)
        {
            // Id data fields
            this.Id = new DataFieldIntegerId(
                this, dataCollectionCadIni.DataProviderCadIni.Id);

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionCadIni.DataProviderCadIni.Name);
            this.Value = new DataFieldString(
                this, dataCollectionCadIni.DataProviderCadIni.Value);


        }

        #endregion


        #region Methods

        /// <summary>
        /// Equal only when the table name and all three columns match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadIni tmp = obj as DataObjectCadIni;
            if (tmp == null) { return false; }

            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.Id).Value != ((DataFieldInteger)tmp.Id).Value) { return false; }
            // String != is ordinal and case-sensitive; null equals null but not an empty string.
            if (this.Name.Value != tmp.Name.Value) { return false; }
            if (this.Value.Value != tmp.Value.Value) { return false; }

            return true;
        }

        #endregion
    }
}
