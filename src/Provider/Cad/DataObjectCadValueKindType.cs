using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadValueKindType"
    /// </summary>
    public class DataObjectCadValueKindType : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ValueKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ValueKindId;

        /// <summary>
        /// Data field "Type". 
        /// </summary>
        public readonly DataFieldString Type;


        #endregion

        #region Constructor

        /// <summary>
        /// ValueKindId is the only key field; Type is the type name of the value kind.
        /// </summary>
        public DataObjectCadValueKindType(
            DataCollectionCadValueKindType dataCollectionCadValueKindType)
            : base(dataCollectionCadValueKindType)
        {
            // Id data fields
            this.ValueKindId = new DataFieldIntegerId(
                this, dataCollectionCadValueKindType.DataProviderCadValueKindType.ValueKindId);

            // Custom data fields
            this.Type = new DataFieldString(
                this, dataCollectionCadValueKindType.DataProviderCadValueKindType.Type);


        }

        #endregion


        #region Methods
		
        /// <summary>
        /// Equal only when the table name, ValueKindId and Type all match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadValueKindType tmp = obj as DataObjectCadValueKindType;
            if (tmp == null) { return false; }

            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.ValueKindId).Value != ((DataFieldInteger)tmp.ValueKindId).Value) { return false; }
            if (this.Type.Value != tmp.Type.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
