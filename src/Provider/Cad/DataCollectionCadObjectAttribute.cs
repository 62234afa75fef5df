using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of the attribute rows of CAD objects. Each Select replaces the rows loaded
    /// before.
    /// </summary>
    public class DataCollectionCadObjectAttribute : DataCollectionTableCad
    {
        private DataProviderCadObjectAttribute dataProviderCadObjectAttribute;

        public DataCollectionCadObjectAttribute(DataProviderCadObjectAttribute dataProviderCadObjectAttribute)
            : base(dataProviderCadObjectAttribute)
        {
            this.dataProviderCadObjectAttribute = dataProviderCadObjectAttribute;
        }

        public DataProviderCadObjectAttribute DataProviderCadObjectAttribute
        {
            get
            {
                return this.dataProviderCadObjectAttribute;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectAttribute(this);
        }

        public new DataObjectCadObjectAttribute this[int index]
        {
            get
            {
                return (DataObjectCadObjectAttribute)base[index];
            }
        }

        /// <summary>
        /// Searches only the loaded rows and never queries the database. Returns the first row of
        /// the object with this attribute, or null.
        /// </summary>
        public DataObjectCadObjectAttribute Find(int objectId, int attributeId)
        {
            foreach (DataObjectCadObjectAttribute obj in this)
            {
                if (obj.ObjectId.Value == objectId && obj.AttributeId.Value == attributeId)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// Loads every attribute row of one object.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadObjectAttribute.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId));
        }

        /// <summary>
        /// Loads the rows of one attribute of one object.
        /// </summary>
        public void SelectByObjectIdAttributeId(int objectId, int attributeId)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadObjectAttribute.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadObjectAttribute.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId));
        }

        /// <summary>
        /// Loads the rows of the listed attributes of the listed objects. The collection is cleared
        /// first, so an empty list leaves it empty.
        /// </summary>
        public void Select(List<int> objectIdList, List<int> attributeIdList)
        {
            string query = string.Empty;
            base.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref query, this.DataProviderCadObjectAttribute.TableName, this.DataProviderCadObjectAttribute.ObjectId.FullName, objectIdList);

            if (!string.IsNullOrEmpty(query) && attributeIdList.Count > 0)
            {
                // The generated query ends in its WHERE clause, so the attribute filter is appended
                // with AND.
                query += string.Format(" AND {0} IN ({1})", this.DataProviderCadObjectAttribute.AttributeId.FullName, string.Join(", ", attributeIdList));
                base.Query(query);
            }
        }
    }
}
