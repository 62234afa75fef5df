using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of attribute kind rows, selected by norm and language.
    /// </summary>
    public class DataCollectionCadAttributeId : DataCollectionTableCad
    {
        private DataProviderCadAttributeId dataProviderCadAttributeId;

        public DataCollectionCadAttributeId(DataProviderCadAttributeId dataProviderCadAttributeId)
            : base(dataProviderCadAttributeId)
        {
            this.dataProviderCadAttributeId = dataProviderCadAttributeId;
        }

        public DataProviderCadAttributeId DataProviderCadAttributeId
        {
            get
            {
                return this.dataProviderCadAttributeId;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadAttributeId(this);
        }

        public new DataObjectCadAttributeId this[int index]
        {
            get
            {
                return (DataObjectCadAttributeId)base[index];
            }
        }

        /// <summary>
        /// Loads every attribute kind of one norm in one language.
        /// </summary>
        public void Select(int normId, int languageId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadAttributeId.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeId.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Loads the one row of an attribute kind in one norm and language, if it exists.
        /// </summary>
        public void Select(int attributeId, int normId, int languageId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadAttributeId.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeId.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadAttributeId.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }
    }
}
