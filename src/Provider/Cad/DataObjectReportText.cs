using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderReportText"
    /// </summary>
    public class DataObjectReportText : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ReportTextId". 
        /// </summary>
        public readonly DataFieldIntegerId ReportTextId;


        #endregion

        #region Constructor

        /// <summary>
        /// ReportTextId is the only id field.
        /// </summary>
        public DataObjectReportText(
            DataCollectionReportText dataCollectionReportText)
            : base(dataCollectionReportText)
        {
            // Id data fields
            this.ReportTextId = new DataFieldIntegerId(
                this, dataCollectionReportText.DataProviderReportText.ReportTextId);


        }

        #endregion
    }
}
