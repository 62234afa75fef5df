/*
 * Describes the RMI_CAD_RULE_PARAMETER table to the data layer: the named, numbered text
 * parameters of a rule, each stored once per language along with a language state.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadRuleParameter: the numbered parameters of a rule, per language.
    /// </summary>
    public class DataProviderCadRuleParameter : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger RuleId;
        public readonly DefinitionFieldInteger ParamNo;
        public readonly DefinitionFieldString ParamName;
        public readonly DefinitionFieldString ParamValue;
        public readonly DefinitionFieldInteger LanguageId;
        public readonly DefinitionFieldInteger LanguageState;

        #endregion

        public DataProviderCadRuleParameter(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_RULE_PARAMETER", "CadRuleParameter")
        {
            RuleId = new DefinitionFieldInteger(this, "RULE_ID");
            ParamNo = new DefinitionFieldInteger(this, "PARAM_NO");
            ParamName = new DefinitionFieldString(this, "PARAM_NAME", 255);
            ParamValue = new DefinitionFieldString(this, "PARAM_VALUE", 4095);
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");

            // Rule, parameter number and language form the key: for one rule, parameters 1 and 2
            // in the same language are two rows, and parameter 1 in another language is a third.
            KeyFields(RuleId);
            KeyFields(ParamNo);
            KeyFields(LanguageId);
        }
    }
}
