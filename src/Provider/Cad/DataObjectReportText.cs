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

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;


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

            // Custom data fields
            this.Name = new DataFieldString(
                this, dataCollectionReportText.DataProviderReportText.Name);


        }

        #endregion


        #region Methods
		
        /// <summary>
        /// Equal only when the table name, ReportTextId and Name all match.
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects rows from other tables before the cast below.
            if (!base.IsEqualTo(obj)) { return false; }

            DataObjectReportText tmp = obj as DataObjectReportText;
            if (tmp == null) { return false; }

            // The id is read through its DataFieldInteger base so only the integer value is
            // compared.
            if (((DataFieldInteger)this.ReportTextId).Value != ((DataFieldInteger)tmp.ReportTextId).Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
