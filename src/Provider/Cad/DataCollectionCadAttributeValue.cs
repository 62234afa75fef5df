using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of attribute value rows. Each Select replaces the rows loaded before.
    /// </summary>
    public class DataCollectionCadAttributeValue : DataCollectionTableCad
    {
        private DataProviderCadAttributeValue dataProviderCadAttributeValue;

        public DataCollectionCadAttributeValue(DataProviderCadAttributeValue dataProviderCadAttributeValue)
            : base(dataProviderCadAttributeValue)
        {
            this.dataProviderCadAttributeValue = dataProviderCadAttributeValue;
        }

        public DataProviderCadAttributeValue DataProviderCadAttributeValue
        {
            get
            {
                return this.dataProviderCadAttributeValue;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadAttributeValue(this);
        }

        public new DataObjectCadAttributeValue this[int index]
        {
            get
            {
                return (DataObjectCadAttributeValue)base[index];
            }
        }

        /// <summary>
        /// Loads the value with this name for an object kind and attribute in one language.
        /// </summary>
        public void SelectByObjectKindIdAttributeId(int objectKindId, int attributeId, string name, int languageId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadAttributeValue.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeValue.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeValue.Name.FullName, DatabaseHelper.Operator.Equal, name)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Loads one value in one language.
        /// </summary>
        public void SelectByAttributeValueId(int attributeValueId, int languageId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadAttributeValue.AttributeValueId.FullName, DatabaseHelper.Operator.Equal, attributeValueId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Loads the values of an object kind and attribute in every language of the list, in no
        /// set order. An empty list leaves the collection empty.
        /// </summary>
        public void SelectAttributeValues(int objectKindId, int attributeId, LanguageInfoList languageInfoList)
        {
            base.Clear();
            if (languageInfoList.Count > 0)
            {
                List<int> languageIdList = new List<int>();
                foreach (LanguageInfo languageInfo in languageInfoList)
                {
                    languageIdList.Add(languageInfo.Id);
                }
                base.Select(DatabaseHelper.Condition(this.DataProviderCadAttributeValue.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                    + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeValue.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId)
                    + string.Format(" AND {0} IN ({1})", this.DataProviderCadAttributeValue.LanguageId.FullName, string.Join(", ", languageIdList)));
            }
        }

        /// <summary>
        /// Loads every value in one language.
        /// </summary>
        public void SelectByLanguageId(int languageId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadAttributeValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }
    }
}
