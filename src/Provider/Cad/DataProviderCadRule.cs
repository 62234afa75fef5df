/*
 * Describes the RMI_CAD_RULE table to the data layer: a rule's kind and a language state column
 * for each rule and language.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadRule: one row per rule and language.
    /// </summary>
    public class DataProviderCadRule : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId RuleId;
        public readonly DefinitionFieldInteger RuleKind;
        public readonly DefinitionFieldInteger LanguageId;
        public readonly DefinitionFieldInteger LanguageState;

        #endregion

        public DataProviderCadRule(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_RULE", "CadRule")
        {
            RuleId = new DefinitionFieldIntegerId(this, "RULE_ID");
            RuleKind = new DefinitionFieldInteger(this, "RULE_KIND");
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");

            // RuleId alone is not unique, because the same rule id recurs once per language;
            // DataProviderCadRuleParameter also keys its rows by rule id and language.
            KeyFields(RuleId);
            KeyFields(LanguageId);
        }
    }
}
