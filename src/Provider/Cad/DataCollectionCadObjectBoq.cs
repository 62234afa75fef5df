/*
 * Typed collection for the CAD object BOQ table: the constructor passes the provider to the base
 * and keeps it, GenerateObject makes DataObjectCadObjectBoq rows, and the typed indexer casts to
 * that type.
 */
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectBoq : DataCollectionTableCad
    {
        private DataProviderCadObjectBoq dataProviderCadObjectBoq;


        public DataCollectionCadObjectBoq(DataProviderCadObjectBoq dataProviderCadObjectBoq)
            : base(dataProviderCadObjectBoq)
        {
            this.dataProviderCadObjectBoq = dataProviderCadObjectBoq;
        }


        public DataProviderCadObjectBoq DataProviderCadObjectBoq
        {
            get { return dataProviderCadObjectBoq; }
        }


        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectBoq(this);
        }


        new public DataObjectCadObjectBoq this[int index]
        {
            get { return (DataObjectCadObjectBoq)base[index]; }
        }


        /// <summary>
        /// Loads the BOQ rows whose ObjectId equals the given id through the base Select.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectBoq.ObjectId.FullName, 
                DatabaseHelper.Operator.Equal, objectId));
        }
    }
}
