using System;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of rule parameter rows.
    /// </summary>
    public class DataCollectionCadRuleParameter : DataCollectionTableCad
    {
        private DataProviderCadRuleParameter dataProviderCadRuleParameter;

        public DataCollectionCadRuleParameter(DataProviderCadRuleParameter dataProviderCadRuleParameter)
            : base(dataProviderCadRuleParameter)
        {
            this.dataProviderCadRuleParameter = dataProviderCadRuleParameter;
        }

        public DataProviderCadRuleParameter DataProviderCadRuleParameter
        {
            get
            {
                return this.dataProviderCadRuleParameter;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadRuleParameter(this);
        }

        /// <summary>
        /// All parameters of one rule, in every language.
        /// </summary>
        public void SelectByRuleId(int ruleId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadRuleParameter.RuleId.FullName, DatabaseHelper.Operator.Equal, ruleId);

            Select(condition);
        }

        /// <summary>
        /// The parameters with this number, name and value, all matched exactly.
        /// </summary>
        public void SelectByParamNumberNameValue(int paramNo, string paramName, string paramValue)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadRuleParameter.ParamNo.FullName, DatabaseHelper.Operator.Equal, paramNo)
                + " AND " + DatabaseHelper.Condition(dataProviderCadRuleParameter.ParamName.FullName, DatabaseHelper.Operator.Equal, paramName)
                + " AND " + DatabaseHelper.Condition(dataProviderCadRuleParameter.ParamValue.FullName, DatabaseHelper.Operator.Equal, paramValue);

            Select(condition);
        }

        /// <summary>
        /// The parameters in one language of the rules ruleIdList[index] to
        /// ruleIdList[index + count - 1], sorted by rule and parameter number. The collection is
        /// cleared first; a page beyond the list leaves it empty.
        /// </summary>
        public void SelectRules(List<int> ruleIdList, int languageId, int index, int count)
        {
            string condition = string.Empty;
            this.Clear();
            if (index < ruleIdList.Count)
            {
                AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, dataProviderCadRuleParameter.TableName, dataProviderCadRuleParameter.RuleId.FullName,
                    ruleIdList.GetRange(index, Math.Min(count, ruleIdList.Count - index)));
            }

            if (!string.IsNullOrEmpty(condition))
            {
                condition += " AND " + DatabaseHelper.Condition(dataProviderCadRuleParameter.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId)
                    + " ORDER BY " + dataProviderCadRuleParameter.RuleId.FullName + " ASC, " + dataProviderCadRuleParameter.ParamNo.FullName + " ASC";
                Query(condition);
            }
        }
    }
}
