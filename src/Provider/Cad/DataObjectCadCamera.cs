using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadCamera"
    /// </summary>
    public class DataObjectCadCamera : arDotNet.Provider.Cad.DataObjectTableCad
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
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Data". 
        /// </summary>
        public readonly DataFieldBinary Data;

        /// <summary>
        /// Data field "Size". 
        /// </summary>
        public readonly DataFieldInteger Size;


        #endregion

        #region Constructor

        /// <summary>
        /// A camera is stored as a binary block with its size, under project, variant and name.
        /// </summary>
        public DataObjectCadCamera(
            DataCollectionCadCamera dataCollectionCadCamera)
            : base(dataCollectionCadCamera)
        {
            // Data fields
            this.ProjectId = new DataFieldInteger(
                this, dataCollectionCadCamera.DataProviderCadCamera.ProjectId);
            this.VariantId = new DataFieldInteger(
                this, dataCollectionCadCamera.DataProviderCadCamera.VariantId);
            this.Name = new DataFieldString(
                this, dataCollectionCadCamera.DataProviderCadCamera.Name);
            this.Data = new DataFieldBinary(
                this, dataCollectionCadCamera.DataProviderCadCamera.Data);
            this.Size = new DataFieldInteger(
                this, dataCollectionCadCamera.DataProviderCadCamera.Size);


        }

        #endregion
    }
}
