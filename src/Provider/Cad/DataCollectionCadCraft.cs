using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of craft rows. Each Select replaces the rows loaded before.
    /// </summary>
    public class DataCollectionCadCraft : DataCollectionTableCad
    {
        private DataProviderCadCraft dataProviderCadCraft;

        public DataCollectionCadCraft(DataProviderCadCraft dataProviderCadCraft)
            : base(dataProviderCadCraft)
        {
            this.dataProviderCadCraft = dataProviderCadCraft;
        }

        public DataProviderCadCraft DataProviderCadCraft
        {
            get
            {
                return this.dataProviderCadCraft;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadCraft(this);
        }

        /// <summary>
        /// Loads the rows that delete a craft in any language of the list. An empty list leaves
        /// the collection empty.
        /// </summary>
        public void SelectDeleted(LanguageInfoList languageInfoList)
        {
            base.Clear();
            if (languageInfoList.Count > 0)
            {
                List<int> languageIdList = new List<int>();
                foreach (LanguageInfo languageInfo in languageInfoList)
                {
                    languageIdList.Add(languageInfo.Id);
                }
                base.Select(DatabaseHelper.Condition(this.DataProviderCadCraft.LanguageState.FullName, DatabaseHelper.Operator.Equal, LanguageStates.Deleted)
                    + string.Format(" AND {0} IN ({1})", this.DataProviderCadCraft.LanguageId.FullName, string.Join(", ", languageIdList)));
            }
        }

        /// <summary>
        /// Loads the crafts of one language, leaving out the craft ids of ignoreCraftIdList.
        /// </summary>
        public void SelectByLanguageId(int languageId, List<int> ignoreCraftIdList)
        {
            string condition = DatabaseHelper.Condition(this.DataProviderCadCraft.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId);
            // An empty list adds no NOT IN clause, because "NOT IN ()" is invalid SQL.
            if (ignoreCraftIdList.Count > 0)
            {
                condition += string.Format(" AND {0} NOT IN ({1})", this.DataProviderCadCraft.CraftId.FullName, string.Join(", ", ignoreCraftIdList));
            }
            base.Select(condition);
        }
    }
}
