/*
 * Typed collection of norm-to-assignment rows. It loads rows by norm id, by assignment id, or by
 * the pair of both. Find then returns the first row already in memory that has a given norm id.
 */
namespace arDotNet.Provider.Cad
{
    public class DataCollectionEbkpNormCostAssign : DataCollectionTableCad
    {
        // Constructors

        public DataCollectionEbkpNormCostAssign(DataProviderEbkpNormCostAssign dataProviderEbkpNormCostAssign)
            : base(dataProviderEbkpNormCostAssign)
        {
            this.dataProviderEbkpNormCostAssign = dataProviderEbkpNormCostAssign;
        }

        // Properties

        public DataProviderEbkpNormCostAssign DataProviderEbkpNormCostAssign
        {
            get { return this.dataProviderEbkpNormCostAssign; }
        }

        // Methods

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectEbkpNormCostAssign(this);
        }

        // Overrides

        public new DataObjectEbkpNormCostAssign this[int index]
        {
            get { return (DataObjectEbkpNormCostAssign)base[index]; }
        }

        // Selects

        public void SelectByNormId(int normId)
        {
            base.Select(
                this.DatabaseHelper.Condition(DataProviderEbkpNormCostAssign.NormId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, normId)
                );
        }

        public void SelectByAssignId(int assignId)
        {
            base.Select(
                this.DatabaseHelper.Condition(DataProviderEbkpNormCostAssign.AssignId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, assignId)
                );
        }

        public void Select(int normId, int assignId)
        {
            // Both equality conditions are joined with AND, so only rows for that exact norm and
            // assignment pair are loaded.
            base.Select(
                this.DatabaseHelper.Condition(DataProviderEbkpNormCostAssign.NormId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, normId)
                + " AND " +
                this.DatabaseHelper.Condition(DataProviderEbkpNormCostAssign.AssignId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, assignId)
                );
        }

        // Find

        public DataObjectEbkpNormCostAssign Find(int normId)
        {
            // Result stays null when the collection is empty or no row has this norm id.
            DataObjectEbkpNormCostAssign result = null;

            // Stops at the first match in collection order: if norm 5 is loaded with assignments 7
            // and 9, Find(5) returns whichever of those rows comes first.
            foreach (DataObjectEbkpNormCostAssign iter in this)
            {
                if (iter.NormId.Value == normId)
                {
                    result = iter;
                    break;
                }
            }
            return result;
        }

        // Attribute

        private DataProviderEbkpNormCostAssign dataProviderEbkpNormCostAssign;
    }
}
