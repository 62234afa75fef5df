using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of norm rows, selected per language.
    /// </summary>
    public class DataCollectionNorm : DataCollectionTableCad
    {
        private DataProviderNorm dataProviderNorm;

        public DataCollectionNorm(DataProviderNorm dataProviderNorm)
            : base(dataProviderNorm)
        {
            this.dataProviderNorm = dataProviderNorm;
        }

        public DataProviderNorm DataProviderNorm
        {
            get
            {
                return this.dataProviderNorm;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectNorm.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectNorm(this);
        }

        /// <summary>
        /// Replaces the collection contents with the norms of one language.
        /// </summary>
        public void SelectByLanguageId(int languageId)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderNorm.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }
    }
}
