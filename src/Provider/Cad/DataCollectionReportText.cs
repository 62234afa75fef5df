using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of report text rows; it adds no selects to the inherited ones.
    /// </summary>
    public class DataCollectionReportText : DataCollectionTableCad
    {
        private DataProviderReportText dataProviderReportText;

        public DataCollectionReportText(DataProviderReportText dataProviderReportText)
            : base(dataProviderReportText)
        {
            this.dataProviderReportText = dataProviderReportText;
        }

        public DataProviderReportText DataProviderReportText
        {
            get
            {
                return this.dataProviderReportText;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectReportText.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectReportText(this);
        }
    }
}
