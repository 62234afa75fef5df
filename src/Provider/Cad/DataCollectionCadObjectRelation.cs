using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of object-to-object relation rows, looked up from either side of the relation.
    /// </summary>
    public class DataCollectionCadObjectRelation : DataCollectionTableCad
    {
        private DataProviderCadObjectRelation dataProviderCadObjectRelation;

        public DataCollectionCadObjectRelation(DataProviderCadObjectRelation dataProviderCadObjectRelation)
            : base(dataProviderCadObjectRelation)
        {
            this.dataProviderCadObjectRelation = dataProviderCadObjectRelation;
        }

        public DataProviderCadObjectRelation DataProviderCadObjectRelation
        {
            get
            {
                return this.dataProviderCadObjectRelation;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectRelation(this);
        }

        public new DataObjectCadObjectRelation this[int index]
        {
            get
            {
                return (DataObjectCadObjectRelation)base[index];
            }
        }

        /// <summary>
        /// Relations that start at the object.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectRelation.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId);

            Select(condition);
        }

        /// <summary>
        /// Relations that end at the object.
        /// </summary>
        public void SelectByObjectId2(int objectId2)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectRelation.ObjectId2.FullName, DatabaseHelper.Operator.Equal, objectId2);

            Select(condition);
        }

        /// <summary>
        /// Relations that end at objectId2 and start at any object other than objectId.
        /// </summary>
        public void SelectByObjectId2NotObjectId(int objectId2, int objectId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectRelation.ObjectId2.FullName, DatabaseHelper.Operator.Equal, objectId2)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectRelation.ObjectId.FullName, DatabaseHelper.Operator.NotEqual, objectId);

            Select(condition);
        }

        /// <summary>
        /// Relations from objectId to objectId2, in that direction only.
        /// </summary>
        public void SelectByObjectIdObjectId2(int objectId, int objectId2)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectRelation.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectRelation.ObjectId2.FullName, DatabaseHelper.Operator.Equal, objectId2);

            Select(condition);
        }
    }
}
