/*
 * Row collection for object formulas that adds an in-memory lookup to the database selections
 * inherited from DataCollectionCadObjectFormulaBase. GenerateObject and the indexer fix the row
 * type to DataObjectCadObjectFormula.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectFormula : DataCollectionCadObjectFormulaBase
    {
        private DataProviderCadObjectFormula dataProviderCadObjectFormula;
        public DataCollectionCadObjectFormula(DataProviderCadObjectFormula dataProviderCadObjectFormula)
            : base(dataProviderCadObjectFormula)
        {
            this.dataProviderCadObjectFormula = dataProviderCadObjectFormula;
        }

        public DataProviderCadObjectFormula DataProviderCadObjectFormula
        {
            get
            {
                return this.dataProviderCadObjectFormula;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectFormula(this);
        }

        public new DataObjectCadObjectFormula this[int index]
        {
            get
            {
                return (DataObjectCadObjectFormula)base[index];
            }
        }

        /// <summary>
        /// Scans only the rows already loaded, so it finds nothing unless a Select filled the
        /// collection first. All five key values must match; the first match is returned and null
        /// means none. Each call walks the whole list, so every lookup takes linear time.
        /// </summary>
        public DataObjectCadObjectFormula Find(int objectId, int objectValueId, int craftId, int id, int part)
        {
            foreach (DataObjectCadObjectFormula obj in this)
            {
                if (obj.ObjectId.Value == objectId && obj.ObjectValueId.Value == objectValueId && obj.CraftId.Value == craftId && obj.Id.Value == id && obj.Part.Value == part)
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
