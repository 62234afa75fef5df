using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectGeometry"
    /// </summary>
    public class DataObjectCadObjectGeometry : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectValueId". 
        /// </summary>
        public readonly DataFieldInteger ObjectValueId;

        /// <summary>
        /// Data field "Geometry". 
        /// </summary>
        public readonly DataFieldBinary Geometry;

        /// <summary>
        /// Data field "GeometrySize". 
        /// </summary>
        public readonly DataFieldInteger GeometrySize;


        #endregion

        #region Constructor

        /// <summary>
        /// ObjectValueId is the key and is set by the caller; it is not drawn from the id range.
        /// </summary>
        public DataObjectCadObjectGeometry(
            DataCollectionCadObjectGeometry dataCollectionCadObjectGeometry)
            : base(dataCollectionCadObjectGeometry)
        {
            // Data fields
            this.ObjectValueId = new DataFieldInteger(
                this, dataCollectionCadObjectGeometry.DataProviderCadObjectGeometry.ObjectValueId);
            this.Geometry = new DataFieldBinary(
                this, dataCollectionCadObjectGeometry.DataProviderCadObjectGeometry.Geometry);
            this.GeometrySize = new DataFieldInteger(
                this, dataCollectionCadObjectGeometry.DataProviderCadObjectGeometry.GeometrySize);


        }

        #endregion
    }
}
