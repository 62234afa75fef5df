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
    }
}
