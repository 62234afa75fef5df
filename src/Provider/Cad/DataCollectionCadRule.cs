/*
 * Loads rule rows into this collection by rule ID, by rule ID and language, by rule kind and
 * language, or by a range of rule IDs. Every method builds its condition with
 * DatabaseHelper.Condition, joining two with AND where needed, and hands it to the base Select.
 * GenerateObject turns each loaded row into a DataObjectCadRule tied to this collection.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of rule rows, one per rule and language.
    /// </summary>
    public class DataCollectionCadRule : DataCollectionTableCad
    {
        private DataProviderCadRule dataProviderCadRule;

        public DataCollectionCadRule(DataProviderCadRule dataProviderCadRule)
            : base(dataProviderCadRule)
        {
            this.dataProviderCadRule = dataProviderCadRule;
        }

        public DataProviderCadRule DataProviderCadRule
        {
            get
            {
                return this.dataProviderCadRule;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadRule(this);
        }

        /// <summary>
        /// All language rows of one rule.
        /// </summary>
        public void SelectByRuleId(int ruleId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.Equal, ruleId);

            Select(condition);
        }

        /// <summary>
        /// Adds the language condition to the rule ID, narrowing the load to that rule's rows in
        /// one language.
        /// </summary>
        public void SelectByRuleId(int ruleId, int languageId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.Equal, ruleId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadRule.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId);

            Select(condition);
        }

        /// <summary>
        /// The rules of one kind in one language.
        /// </summary>
        public void SelectByRuleKind(int ruleKind, int languageId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadRule.RuleKind.FullName, DatabaseHelper.Operator.Equal, ruleKind)
                + " AND " + DatabaseHelper.Condition(dataProviderCadRule.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId);

            Select(condition);
        }

        /// <summary>
        /// The rules whose id lies in the range. Both bounds are inclusive.
        /// </summary>
        public void SelectByIdRange(int startId, int lastId)
        {
            // The lower and upper bounds are separate conditions on the same RuleId column joined
            // with AND; for example 10 and 12 load rules 10, 11 and 12, and a startId above lastId
            // matches nothing.
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.GreaterThanOrEqual, startId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.LessThanOrEqual, lastId);

            Select(condition);
        }
    }
}
