/*
 * Describes the RMI_REPORT_TEXT table to the data layer through a single column, REPORT_TEXT_ID,
 * which is also its only key field.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table ReportText
    /// </summary>
    public class DataProviderReportText : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId ReportTextId;

        #endregion

        public DataProviderReportText(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_REPORT_TEXT", "ReportText")
        {
            ReportTextId = new DefinitionFieldIntegerId(this, "REPORT_TEXT_ID");

            KeyFields(ReportTextId);
        }
    }
}
