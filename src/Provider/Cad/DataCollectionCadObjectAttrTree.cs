/*
 * Typed collection of object attribute tree rows. The select methods load rows by object id, by
 * parent id, or by both together, and Find then searches in memory among the rows the collection
 * already holds. Find therefore sees only what a Select has loaded; it never queries the database
 * itself.
 */
namespace arDotNet.Provider.Cad
{
    using System;

    public class DataCollectionCadObjectAttrTree : DataCollectionTableCad
    {
        // Constructors

        public DataCollectionCadObjectAttrTree(DataProviderCadObjectAttrTree dataProviderCadObjectAttrTree)
            : base(dataProviderCadObjectAttrTree)
        {
            this.dataProviderCadObjectAttrTree = dataProviderCadObjectAttrTree;
        }

        // Properties

        public DataProviderCadObjectAttrTree DataProviderCadObjectAttrTree
        {
            get { return this.dataProviderCadObjectAttrTree; }
        }

        // Methods

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectAttrTree(this);
        }

        // Overrides

        public new DataObjectCadObjectAttrTree this[int index]
        {
            get { return (DataObjectCadObjectAttrTree)base[index]; }
        }

        // Find

        public DataObjectCadObjectAttrTree Find(int objectId, int parentId, string type, string name)
        {
            // Linear scan in collection order. The first row whose object id, parent id, type and
            // name all equal the arguments is returned, and null is returned when nothing matches
            // or the collection is empty.
            foreach (DataObjectCadObjectAttrTree iter in this)
            {
                if (iter.ObjectId.Value == objectId && iter.ParentId.Value == parentId && iter.Type.Value == type && iter.Name.Value == name)
                    return iter;
            }
            return null;
        }

        // Selects

        public void SelectByObjectId(int objectId)
        {
            // Only this select adds ORDER BY Id ascending, so rows fetched by object id arrive in
            // id order; the other selects leave the order to the database.
            base.Select(
                this.DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ObjectId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, objectId) +
                " ORDER BY " + DataProviderCadObjectAttrTree.Id.FullName + " ASC"
                );
        }

        public void SelectByParentId(int parentId)
        {
            base.Select(
                this.DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ParentId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, parentId)
                );
        }

        public void Select(int objectId, int parentId)
        {
            // AND of both conditions: object 10 with parent 4 loads only the rows carrying both
            // values.
            base.Select(
                this.DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ObjectId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, objectId)
                + " AND " +
                this.DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ParentId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, parentId)
                );
        }

        // Attribute

        private DataProviderCadObjectAttrTree dataProviderCadObjectAttrTree;
    }
}
