using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadStorey"
    /// </summary>
    public class DataObjectCadStorey : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "BuildingId". 
        /// </summary>
        public readonly DataFieldInteger BuildingId;

        /// <summary>
        /// Data field "StoreyId". 
        /// </summary>
        public readonly DataFieldIntegerId StoreyId;

        /// <summary>
        /// Data field "Number". 
        /// </summary>
        public readonly DataFieldInteger Number;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Height". 
        /// </summary>
        public readonly DataFieldDouble Height;

        /// <summary>
        /// Data field "Start". 
        /// </summary>
        public readonly DataFieldDouble Start;

        /// <summary>
        /// Data field "RawHeight". 
        /// </summary>
        public readonly DataFieldDouble RawHeight;

        /// <summary>
        /// Data field "FloorWidth". 
        /// </summary>
        public readonly DataFieldDouble FloorWidth;

        /// <summary>
        /// Data field "CeilingWidth". 
        /// </summary>
        public readonly DataFieldDouble CeilingWidth;


        #endregion

        #region Constructor

        /// <summary>
        /// StoreyId is the id field, built second to follow the provider column order; BuildingId
        /// is a plain integer.
        /// </summary>
        public DataObjectCadStorey(
            DataCollectionCadStorey dataCollectionCadStorey)
            : base(dataCollectionCadStorey)
        {
            // Data fields
            this.BuildingId = new DataFieldInteger(
                this, dataCollectionCadStorey.DataProviderCadStorey.BuildingId);
            this.StoreyId = new DataFieldIntegerId(
                this, dataCollectionCadStorey.DataProviderCadStorey.StoreyId);
            this.Number = new DataFieldInteger(
                this, dataCollectionCadStorey.DataProviderCadStorey.Number);
            this.Name = new DataFieldString(
                this, dataCollectionCadStorey.DataProviderCadStorey.Name);
            this.Height = new DataFieldDouble(
                this, dataCollectionCadStorey.DataProviderCadStorey.Height);
            this.Start = new DataFieldDouble(
                this, dataCollectionCadStorey.DataProviderCadStorey.Start);
            this.RawHeight = new DataFieldDouble(
                this, dataCollectionCadStorey.DataProviderCadStorey.RawHeight);
            this.FloorWidth = new DataFieldDouble(
                this, dataCollectionCadStorey.DataProviderCadStorey.FloorWidth);
            this.CeilingWidth = new DataFieldDouble(
                this, dataCollectionCadStorey.DataProviderCadStorey.CeilingWidth);


        }

        #endregion


        #region Methods
		
        /// <summary>
        /// Equal only when the table name and all nine columns match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectCadStorey tmp = obj as DataObjectCadStorey;
            if (tmp == null) { return false; }

            if (this.BuildingId.Value != tmp.BuildingId.Value) { return false; }
            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.StoreyId).Value != ((DataFieldInteger)tmp.StoreyId).Value) { return false; }
            if (this.Number.Value != tmp.Number.Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }
            // The lengths are doubles compared exactly.
            if (this.Height.Value != tmp.Height.Value) { return false; }
            if (this.Start.Value != tmp.Start.Value) { return false; }
            if (this.RawHeight.Value != tmp.RawHeight.Value) { return false; }
            if (this.FloorWidth.Value != tmp.FloorWidth.Value) { return false; }
            if (this.CeilingWidth.Value != tmp.CeilingWidth.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
