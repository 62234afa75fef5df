using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadDocuText"
    /// </summary>
    public class DataObjectCadDocuText : arDotNet.Provider.Cad.DataObjectTableCad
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
        /// Data field "StoreyId". 
        /// </summary>
        public readonly DataFieldInteger StoreyId;

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldInteger ObjectKindId;

        /// <summary>
        /// Data field "LastDocuNr". 
        /// </summary>
        public readonly DataFieldInteger LastDocuNr;


        #endregion

        #region Constructor

        /// <summary>
        /// The last docu number handed out for one object kind on one storey of a project variant.
        /// </summary>
        public DataObjectCadDocuText(
            DataCollectionCadDocuText dataCollectionCadDocuText)
            : base(dataCollectionCadDocuText)
        {
            // Data fields
            this.ProjectId = new DataFieldInteger(
                this, dataCollectionCadDocuText.DataProviderCadDocuText.ProjectId);
            this.VariantId = new DataFieldInteger(
                this, dataCollectionCadDocuText.DataProviderCadDocuText.VariantId);
            this.StoreyId = new DataFieldInteger(
                this, dataCollectionCadDocuText.DataProviderCadDocuText.StoreyId);
            this.ObjectKindId = new DataFieldInteger(
                this, dataCollectionCadDocuText.DataProviderCadDocuText.ObjectKindId);
            this.LastDocuNr = new DataFieldInteger(
                this, dataCollectionCadDocuText.DataProviderCadDocuText.LastDocuNr);


        }

        #endregion
    }
}
