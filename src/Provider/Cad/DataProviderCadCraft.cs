using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadCraft: the crafts (trades), one row per language. A row with
    /// LanguageState 1 deletes the craft for that language.
    /// </summary>
    public class DataProviderCadCraft : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId CraftId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldInteger LanguageId;
        public readonly DefinitionFieldInteger LanguageState;

        #endregion

        public DataProviderCadCraft(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_CRAFT", "CadCraft")
        {
            CraftId = new DefinitionFieldIntegerId(this, "CRAFT_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");

            // Craft id and language together form the key, so a craft can exist once per
            // language.
            KeyFields(CraftId);
            KeyFields(LanguageId);
        }
    }
}
