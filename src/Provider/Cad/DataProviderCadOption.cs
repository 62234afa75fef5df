/*
 * Describes the RMI_CAD_OPTION table to the data layer: a numeric option value and a deleted flag
 * for each combination of norm, craft, object kind and value kind.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadOption: one option value per norm, craft, object kind and value
    /// kind.
    /// </summary>
    public class DataProviderCadOption : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger NormId;
        public readonly DefinitionFieldInteger CraftId;
        public readonly DefinitionFieldInteger ObjectKindId;
        public readonly DefinitionFieldInteger ValueKindId;
        /// <summary>
        /// Value and Deleted stay out of the key; they are the data held for each key combination.
        /// </summary>
        public readonly DefinitionFieldDouble Value;
        public readonly DefinitionFieldBoolean Deleted;

        #endregion

        public DataProviderCadOption(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OPTION", "CadOption")
        {
            NormId = new DefinitionFieldInteger(this, "NORM_ID");
            CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
            ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
            ValueKindId = new DefinitionFieldInteger(this, "VALUE_KIND_ID");
            Value = new DefinitionFieldDouble(this, "VALUE", 4);
            Deleted = new DefinitionFieldBoolean(this, "DELETED");

            // Each call adds one column to the key, so all four ids together identify a row; two
            // options that differ only in craft, for example, are separate rows.
            KeyFields(NormId);
            KeyFields(CraftId);
            KeyFields(ObjectKindId);
            KeyFields(ValueKindId);
        }
    }
}
