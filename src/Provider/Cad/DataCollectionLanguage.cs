using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of the languages; the tree lookups work on the rows already loaded.
    /// </summary>
    public class DataCollectionLanguage : DataCollectionTableCad
    {
        private DataProviderLanguage dataProviderLanguage;

        public DataCollectionLanguage(DataProviderLanguage dataProviderLanguage)
            : base(dataProviderLanguage)
        {
            this.dataProviderLanguage = dataProviderLanguage;
        }

        public DataProviderLanguage DataProviderLanguage
        {
            get
            {
                return this.dataProviderLanguage;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectLanguage.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectLanguage(this);
        }

        /// <summary>
        /// Returns a new list of the loaded languages whose parent is languageId, and its count. A
        /// row that names itself as parent is not its own child.
        /// </summary>
        public int GetChildren(int languageId, out List<int> childIdList)
        {
            childIdList = new List<int>();
            foreach (DataObjectLanguage language in this)
            {
                if (language.ParentId.Value == languageId && language.LanguageId.Value != languageId)
                {
                    childIdList.Add(language.LanguageId.Value);
                }
            }
            return childIdList.Count;
        }

        /// <summary>
        /// True when languageId is loaded and its parent is another loaded language. Otherwise,
        /// as for the master language, parentId is -1 and the result is false.
        /// </summary>
        public bool GetParent(int languageId, out int parentId)
        {
            parentId = -1;
            DataObjectLanguage language = this.Find(languageId);
            if (language == null || language.ParentId.Value == languageId || this.Find(language.ParentId.Value) == null)
            {
                return false;
            }
            parentId = language.ParentId.Value;
            return true;
        }

        private DataObjectLanguage Find(int languageId)
        {
            foreach (DataObjectLanguage language in this)
            {
                if (language.LanguageId.Value == languageId)
                {
                    return language;
                }
            }
            return null;
        }
    }
}
