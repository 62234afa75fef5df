using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderRoomUse"
    /// </summary>
    public class DataObjectRoomUse : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "Code". 
        /// </summary>
        public readonly DataFieldString Code;

        /// <summary>
        /// Data field "Text". 
        /// </summary>
        public readonly DataFieldString Text;

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldInteger NormId;

        /// <summary>
        /// Data field "State". 
        /// </summary>
        public readonly DataFieldInteger State;


        #endregion

        #region Constructor

        /// <summary>
        /// Code and NormId form the key; State holds an eRoomUseStates value.
        /// </summary>
        public DataObjectRoomUse(
            DataCollectionRoomUse dataCollectionRoomUse)
            : base(dataCollectionRoomUse)
        {
            // Custom data fields
            this.Code = new DataFieldString(
                this, dataCollectionRoomUse.DataProviderRoomUse.Code);
            this.Text = new DataFieldString(
                this, dataCollectionRoomUse.DataProviderRoomUse.Text);
            this.NormId = new DataFieldInteger(
                this, dataCollectionRoomUse.DataProviderRoomUse.NormId);
            this.State = new DataFieldInteger(
                this, dataCollectionRoomUse.DataProviderRoomUse.State);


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

            DataObjectRoomUse tmp = obj as DataObjectRoomUse;
            if (tmp == null) { return false; }

            // String != is ordinal and case-sensitive; null equals null but not an empty string.
            if (this.Code.Value != tmp.Code.Value) { return false; }
            if (this.Text.Value != tmp.Text.Value) { return false; }
            if (this.NormId.Value != tmp.NormId.Value) { return false; }
            if (this.State.Value != tmp.State.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
