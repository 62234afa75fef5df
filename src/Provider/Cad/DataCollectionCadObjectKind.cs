/*
 * Loads object kind rows through the inherited condition-based Select, building each condition
 * from the provider's fully qualified column names joined with AND. The provider is kept for those
 * column names and is also passed to the base collection, and the indexer returns rows typed as
 * object kinds.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Object kinds, with each row identified by kind id, norm id and language id.
    /// </summary>
    public class DataCollectionCadObjectKind : DataCollectionTableCad
    {
        private DataProviderCadObjectKind dataProviderCadObjectKind;

        public DataCollectionCadObjectKind(DataProviderCadObjectKind dataProviderCadObjectKind)
            : base(dataProviderCadObjectKind)
        {
            this.dataProviderCadObjectKind = dataProviderCadObjectKind;
        }

        public DataProviderCadObjectKind DataProviderCadObjectKind
        {
            get
            {
                return this.dataProviderCadObjectKind;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectKind(this);
        }

        /// <summary>
        /// The cast throws InvalidCastException if a stored row is not a DataObjectCadObjectKind,
        /// the type GenerateObject creates.
        /// </summary>
        public new DataObjectCadObjectKind this[int index]
        {
            get
            {
                return (DataObjectCadObjectKind)base[index];
            }
        }

        /// <summary>
        /// Returns every kind of one norm in one language.
        /// </summary>
        public void Select(int normId, int languageId)
        {
            // With normId 3 and languageId 1 this matches every kind of norm 3 in language 1, so
            // several rows may load.
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectKind.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectKind.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId);

            // The argument is a condition, not ints, so this calls the inherited Select rather
            // than recursing into these overloads.
            Select(condition);
        }

        /// <summary>
        /// Selects the one row of a kind in one norm and language.
        /// </summary>
        public void Select(int objectKindId, int normId, int languageId)
        {
            // Adding the kind id to the norm and language filter leaves the single row that those
            // three ids identify.
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectKind.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectKind.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadObjectKind.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId);

            Select(condition);
        }
    }
}
