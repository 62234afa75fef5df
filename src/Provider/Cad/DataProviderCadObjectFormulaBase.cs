using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectFormula without its text, value and geometry columns; used
    /// to find and delete formula rows.
    /// </summary>
    public class DataProviderCadObjectFormulaBase : DataProviderCadObjectData
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ObjectValueId;
        public readonly DefinitionFieldInteger CraftId;
        public readonly DefinitionFieldInteger Id;
        public readonly DefinitionFieldInteger Part;

        #endregion

        public DataProviderCadObjectFormulaBase(DatabaseManager inDatabaseManager)
            : this(inDatabaseManager, "RMI_CAD_OBJECT_FORMULA", "CadObjectFormulaBase")
        {
        }

        /// <summary>
        /// Lets DataProviderCadObjectFormula map the same table under its own display name.
        /// </summary>
        protected DataProviderCadObjectFormulaBase(DatabaseManager inDatabaseManager, string tableName, string displayName)
            : base(inDatabaseManager, tableName, displayName)
        {
            ObjectValueId = new DefinitionFieldInteger(this, "OBJECT_VALUE_ID");
            CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
            Id = new DefinitionFieldInteger(this, "ID");
            Part = new DefinitionFieldInteger(this, "PART");

            // A formula part is identified by all five columns; their values are always set by
            // the caller, never drawn from the id range.
            KeyFields(ObjectId);
            KeyFields(ObjectValueId);
            KeyFields(CraftId);
            KeyFields(Id);
            KeyFields(Part);
        }

        /// <summary>
        /// Removes all formula rows of one object within the caller's transaction.
        /// </summary>
        public void DeleteByObjectId(Transaction transaction, int objectId)
        {
            this.Delete(transaction, DatabaseHelper.Condition(this.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId));
        }
    }
}
