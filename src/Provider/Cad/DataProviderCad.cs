/*
 * Maps CAD-related database tables to typed field definitions and provides the few queries and
 * deletes that each table needs. Each class derives from DataProviderTableCad and passes it a
 * table name and a logical name. Its constructor creates one field object per column, handing over
 * `this`, and then registers key columns with KeyFields. Read helpers build SQL text, open a query
 * through DatabaseManager.DatabaseConnection without a transaction, skip rows whose integer read
 * reports an error, and append results to caller-supplied lists. Deletes run inside the caller's
 * transaction.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System;
using System.Collections.Generic;
using System.Text;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Maps RMI_CAD_SUBST_UNKNOWN; all four columns are registered as keys, so a row is identified
    /// by the whole project, variant, attribute and value combination.
    /// </summary>
    public class DataProviderCadSubstUnknown : DataProviderTableCad
    {
        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldInteger AttributeId;
        public readonly DefinitionFieldString Value;
        public DataProviderCadSubstUnknown(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_CAD_SUBST_UNKNOWN", "CadSubstUnknown")
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
            Value = new DefinitionFieldString(this, "VALUE", 255);
            // Keys can only be registered after the field objects exist, because KeyFields
            // receives the field instances created just above.
            KeyFields(ProjectId);
            KeyFields(VariantId);
            KeyFields(AttributeId);
            KeyFields(Value);
        }
        #region CRUD methods for database
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            // Both conditions are joined with AND, so only rows of that exact project and variant
            // are removed. For example, projectId 3 and variantId 7 leave rows of variant 8 in
            // project 3 untouched.
            Delete(transaction,
                DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                DatabaseHelper.Condition(VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }
        /// <summary>
        /// Appends the VALUE strings stored for one project, variant and attribute to a list the
        /// caller supplies. The list must already exist because Contains is called on it. Entries
        /// already in it count for the duplicate check, so calling this again with the same list
        /// adds nothing twice.
        /// </summary>
        public void GetUnknownValues(int projectId, int variantId, int attributeId, ref List<string> values)
        {
            string value;
            StringBuilder sb = new StringBuilder();
            // Columns in the WHERE clause use FullName and the integer arguments are formatted
            // straight into the text, while the reader at the next step looks the value up by its
            // plain FieldName.
            sb.AppendFormat("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {6} = {7}",
                new object[] { Value.FullName, TableName, ProjectId.FullName, projectId, VariantId.FullName, variantId, AttributeId.FullName, attributeId });
            DatabaseQuery query = DatabaseManager.DatabaseConnection.OpenQuery(sb.ToString());
            while (query.Read())
            {
                value = query.FieldAsString(Value.FieldName);
                // Skips strings already present, whether they came from an earlier row or were in
                // the list before the call.
                if (!values.Contains(value))
                {
                    values.Add(value);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Maps RMI_CAD_SUBST_VALUE; ValueId, AttributeId and LanguageId form the key, while Value and
    /// LanguageState are plain data columns.
    /// </summary>
    public class DataProviderCadSubstValue : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId ValueId;
        public readonly DefinitionFieldInteger AttributeId;
        public readonly DefinitionFieldString Value;
        public readonly DefinitionFieldInteger LanguageId;
        public readonly DefinitionFieldInteger LanguageState;
        public DataProviderCadSubstValue(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_CAD_SUBST_VALUE", "CadSubstValue")
        {
            ValueId = new DefinitionFieldIntegerId(this, "VALUE_ID");
            AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
            Value = new DefinitionFieldString(this, "VALUE", 255);
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");
            KeyFields(ValueId);
            KeyFields(AttributeId);
            KeyFields(LanguageId);
        }
        #region CRUD methods for database
        /// <summary>
        /// Looks up which of the given strings exist for one attribute and language, and returns
        /// their IDs. Results go into two parallel lists, so index i of valueIdList and
        /// foundValueList describe the same row. Strings with no match are simply absent, and the
        /// order follows the database rather than valueList. An empty valueList returns without
        /// querying and leaves both output lists unchanged.
        /// </summary>
        public void GetValueIdList(int attributeId, List<string> valueList, int languageId, ref List<int> valueIdList, ref List<string> foundValueList)
        {
            if (valueList.Count > 0)
            {
                bool isError;
                int valueId = 0;
                DatabaseQuery query;
                StringBuilder sb = new StringBuilder();
                // The first value is written into the opening of the IN list and the parenthesis
                // is left open. Each later value then gets a ", " prefix and the list is closed
                // afterwards. With values "A" and "B", the text ends in IN (A-literal, B-literal),
                // each value converted by DatabaseHelper.StringToDbString.
                sb.AppendFormat("SELECT DISTINCT {0}, {1} FROM {2} WHERE {3} = {4} AND {5} = {6} AND {7} IN ({8}",
                    new object[] { ValueId.FullName, Value.FullName, TableName, AttributeId.FullName, attributeId, LanguageId.FullName, languageId, Value.FullName, DatabaseHelper.StringToDbString(valueList[0]) });
                for (int i = 1; i < valueList.Count; i++)
                {
                    sb.AppendFormat(", {0}", DatabaseHelper.StringToDbString(valueList[i]));
                }
                sb.Append(")");
                query = DatabaseManager.DatabaseConnection.OpenQuery(sb.ToString());
                while (query.Read())
                {
                    // A row whose ValueId cannot be read as an integer is skipped in both lists,
                    // which keeps the two lists aligned.
                    valueId = query.FieldAsInteger(ValueId.FieldName, out isError);
                    if (!isError)
                    {
                        valueIdList.Add(valueId);
                        foundValueList.Add(query.FieldAsString(Value.FieldName));
                    }
                }
            }
        }
        /// <summary>
        /// Always hands back a fresh list holding the distinct attribute IDs of the whole table,
        /// with no filter on language or value.
        /// </summary>
        public void GetAttributeIdList(out List<int> attributeIdList)
        {
            attributeIdList = new List<int>();
            string query = string.Format("SELECT DISTINCT {0} FROM {1}", AttributeId.FullName, TableName);
            DatabaseQuery q = DatabaseManager.DatabaseConnection.OpenQuery(query);
            while (q.Read())
            {
                bool error;
                int attrId = q.FieldAsInteger(AttributeId.FieldName, out error);
                if (!error)
                {
                    attributeIdList.Add(attrId);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Maps RMI_CAD_SURROGATE; project, variant and object name form the key, so each object name
    /// has at most one SurrogateId per project variant as far as the key goes.
    /// </summary>
    public class DataProviderCadSurrogate : DataProviderTableCad
    {
        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldString ObjectName;
        public readonly DefinitionFieldInteger SurrogateId;
        public DataProviderCadSurrogate(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_CAD_SURROGATE", "CadSurrogate")
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            ObjectName = new DefinitionFieldString(this, "OBJECT_NAME", 255);
            SurrogateId = new DefinitionFieldInteger(this, "SURROGATE_ID");
            KeyFields(ProjectId);
            KeyFields(VariantId);
            KeyFields(ObjectName);
        }
        #region CRUD methods for database
        public void DeleteSurrogateIds(Transaction transaction, int projectId, int variantId)
        {
            // Builds the same project-and-variant AND condition as the other per-variant deletes,
            // here through string.Format instead of concatenation.
            string where = string.Format("{0} AND {1}",
                DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId),
                DatabaseHelper.Condition(VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
            Delete(transaction, where);
        }
        #endregion
    }
    /// <summary>
    /// Maps RMI_CAD_TYPE_ID with TypeId and ObjectKindId as keys.
    /// </summary>
    public class DataProviderCadTypeId : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId TypeId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger ObjectKindId;
        public DataProviderCadTypeId(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_CAD_TYPE_ID", "CadTypeId")
        {
            TypeId = new DefinitionFieldIntegerId(this, "TYPE_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
            KeyFields(TypeId);
            KeyFields(ObjectKindId);
        }
        #region CRUD methods for database
        /// <summary>
        /// Deletes every row whose TYPE_ID is not in existingTypeIds. The leading 0 keeps the NOT
        /// IN list valid when the input is empty, and it also means rows with TYPE_ID 0 are never
        /// deleted here. For example, [5, 9] yields (TYPE_ID NOT IN (0, 5, 9)) with the full column
        /// name. An empty list removes every row except TYPE_ID 0.
        /// </summary>
        public void DeleteObsoleteTypes(Transaction transaction, List<int> existingTypeIds)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("({0} NOT IN (0", TypeId.FullName);
            for (int i = 0; i < existingTypeIds.Count; i++)
            {
                sb.AppendFormat(", {0}", existingTypeIds[i]);
            }
            sb.Append("))");
            Delete(transaction, sb.ToString());
        }
        #endregion
    }
    /// <summary>
    /// Maps RMI_CAD_VALUE_KIND; ValueKindId, NormId and LanguageId are the key columns.
    /// </summary>
    public class DataProviderCadValueKind : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId ValueKindId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger NormId;
        public readonly DefinitionFieldInteger LanguageId;
        public DataProviderCadValueKind(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_CAD_VALUE_KIND", "CadValueKind")
        {
            ValueKindId = new DefinitionFieldIntegerId(this, "VALUE_KIND_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            NormId = new DefinitionFieldInteger(this, "NORM_ID");
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            KeyFields(ValueKindId);
            KeyFields(NormId);
            KeyFields(LanguageId);
        }
        #region methods for data processing
        /// <summary>
        /// Hands this table, its ValueKindId column name and the given ID to
        /// DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId. All of the logic lives in
        /// that call.
        /// </summary>
        public void EnsureCorrectLastId(int valueKindId)
        {
            DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, ValueKindId.FieldName, valueKindId);
        }
        #endregion
    }
    /// <summary>
    /// Maps RMI_CAD_VARIANT with VariantId as the only key; the NAME column is declared with 4095
    /// rather than the 255 used for most strings.
    /// </summary>
    public class DataProviderCadVariant : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId VariantId;
        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldInteger CalcVersion;
        public readonly DefinitionFieldString BaudProject;
        public readonly DefinitionFieldInteger BaudVariant;
        public DataProviderCadVariant(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_CAD_VARIANT", "CadVariant")
        {
            VariantId = new DefinitionFieldIntegerId(this, "VARIANT_ID");
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            Name = new DefinitionFieldString(this, "NAME", 4095);
            CalcVersion = new DefinitionFieldInteger(this, "CALC_VERSION");
            BaudProject = new DefinitionFieldString(this, "BAUD_PROJECT", 255);
            BaudVariant = new DefinitionFieldInteger(this, "BAUD_VARIANT");
            KeyFields(VariantId);
        }
    }
    /// <summary>
    /// Maps RMI_COST, keyed on CostId alone; VariantId is a plain column used for filtering in
    /// DeleteByVariantId.
    /// </summary>
    public class DataProviderCost : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId CostId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldString CostName;
        public readonly DefinitionFieldString QuantCode;
        public readonly DefinitionFieldString Formula;
        public readonly DefinitionFieldInteger Flags;
        public readonly DefinitionFieldDouble Multiplier;
        public readonly DefinitionFieldDouble Quantity;
        public readonly DefinitionFieldDouble Price;
        public readonly DefinitionFieldDouble Value;
        public DataProviderCost(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_COST", "Cost")
        {
            CostId = new DefinitionFieldIntegerId(this, "COST_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            CostName = new DefinitionFieldString(this, "COST_NAME", 255);
            QuantCode = new DefinitionFieldString(this, "QUANT_CODE", 255);
            Formula = new DefinitionFieldString(this, "FORMULA", 255);
            Flags = new DefinitionFieldInteger(this, "FLAGS");
            Multiplier = new DefinitionFieldDouble(this, "MULTIPLIER", 4);
            Quantity = new DefinitionFieldDouble(this, "QUANTITY", 4);
            Price = new DefinitionFieldDouble(this, "PRICE", 4);
            Value = new DefinitionFieldDouble(this, "VALUE", 4);
            KeyFields(CostId);
        }
        #region methods for database
        public void DeleteByVariantId(Transaction transaction, int variantId)
        {
            // Removes all cost rows belonging to one variant within the caller's transaction.
            Delete(transaction, DatabaseHelper.Condition(VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }
        #endregion
    }
    /// <summary>
    /// Maps RMI_COST_ASSIGN with AssignId and LanguageId as keys; Conditions takes 4095 like the
    /// variant name.
    /// </summary>
    public class DataProviderCostAssign : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId AssignId;
        public readonly DefinitionFieldString CostName;
        public readonly DefinitionFieldInteger ObjectKindId;
        public readonly DefinitionFieldInteger TypeId;
        public readonly DefinitionFieldInteger ValueKindId;
        public readonly DefinitionFieldInteger CraftId;
        public readonly DefinitionFieldString Formula;
        public readonly DefinitionFieldString Conditions;
        public readonly DefinitionFieldInteger LanguageId;
        public readonly DefinitionFieldInteger LanguageState;
        public DataProviderCostAssign(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_COST_ASSIGN", "CostAssign")
        {
            AssignId = new DefinitionFieldIntegerId(this, "ASSIGN_ID");
            CostName = new DefinitionFieldString(this, "COST_NAME", 255);
            ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
            TypeId = new DefinitionFieldInteger(this, "TYPE_ID");
            ValueKindId = new DefinitionFieldInteger(this, "VALUE_KIND_ID");
            CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
            Formula = new DefinitionFieldString(this, "FORMULA", 255);
            Conditions = new DefinitionFieldString(this, "CONDITIONS", 4095);
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");
            KeyFields(AssignId);
            KeyFields(LanguageId);
        }
        #region methods for database
        /// <summary>
        /// Appends to assignIdList the distinct assignment IDs between languageMode.StartId and
        /// languageMode.LastId, both bounds included, in ascending order. With StartId 1000 and
        /// LastId 1999, IDs 1000 and 1999 are returned and 2000 is not. The list is not cleared
        /// first.
        /// </summary>
        public void GetAssignIdList(LanguageMode languageMode, ref List<int> assignIdList)
        {
            // Placeholder {0} appears three times, so the same column name is used in the SELECT,
            // in both range comparisons and in ORDER BY; here the plain FieldName is used, not
            // FullName.
            string query = string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2} <= {0} AND {0} <= {3} ORDER BY {0}",
                new object[] { AssignId.FieldName, TableName, languageMode.StartId, languageMode.LastId });
            DatabaseQuery q = DatabaseManager.DatabaseConnection.OpenQuery(query);
            while (q.Read())
            {
                bool error;
                int assignId = q.FieldAsInteger(AssignId.FieldName, out error);
                if (!error)
                {
                    assignIdList.Add(assignId);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Maps RMI_LANGUAGE keyed on LanguageId; ParentId is a plain column.
    /// </summary>
    public class DataProviderLanguage : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId LanguageId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger ParentId;
        public DataProviderLanguage(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_LANGUAGE", "Language")
        {
            LanguageId = new DefinitionFieldIntegerId(this, "LANGUAGE_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            ParentId = new DefinitionFieldInteger(this, "PARENT_ID");
            KeyFields(LanguageId);
        }
    }
    /// <summary>
    /// Maps RMI_OBJECT_ATTR_SEL, a table of object-kind and attribute pairs in which both columns
    /// are ID fields and together form the key.
    /// </summary>
    public class DataProviderObjectAttrSel : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId ObjectKindId;
        public readonly DefinitionFieldIntegerId AttributeId;
        public DataProviderObjectAttrSel(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "RMI_OBJECT_ATTR_SEL", "ObjectAttrSel")
        {
            ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
            AttributeId = new DefinitionFieldIntegerId(this, "ATTRIBUTE_ID");
            KeyFields(ObjectKindId);
            KeyFields(AttributeId);
        }
        #region methods for database
        /// <summary>
        /// Appends the distinct object kinds linked to any of the given attributes. An empty
        /// attributeIdList returns without a query. Otherwise the IDs are written into an IN list
        /// the same way as in GetValueIdList, but as bare integers.
        /// </summary>
        public void GetObjectKindIdList(List<int> attributeIdList, ref List<int> objectKindIdList)
        {
            if (attributeIdList.Count > 0)
            {
                bool isError;
                int objectKindId = 0;
                DatabaseQuery query;
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("SELECT DISTINCT {0} FROM {1} WHERE {2} IN ({3}",
                    new object[] { ObjectKindId.FullName, TableName, AttributeId.FullName, attributeIdList[0] });
                for (int i = 1; i < attributeIdList.Count; i++)
                {
                    sb.AppendFormat(", {0}", attributeIdList[i]);
                }
                sb.Append(")");
                query = DatabaseManager.DatabaseConnection.OpenQuery(sb.ToString());
                while (query.Read())
                {
                    objectKindId = query.FieldAsInteger(ObjectKindId.FieldName, out isError);
                    if (!isError)
                    {
                        objectKindIdList.Add(objectKindId);
                    }
                }
            }
        }
        /// <summary>
        /// Finds object-kind and attribute pairs that CAD objects actually use, through
        /// rmi_cad_object joined to rmi_cad_object_attribute, but that have no row in
        /// rmi_object_attr_sel. Pairs are appended to two parallel lists, ordered by kind and then
        /// attribute. Table and column names are written literally here rather than taken from the
        /// field definitions.
        /// </summary>
        public void GetMissingObjectRelations(ref List<int> objectKindIdList, ref List<int> attributeIdList)
        {
            bool isError = false;
            int attributeId = 0;
            int objectKindId = 0;
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct rmi_cad_object.OBJECT_KIND_ID, rmi_cad_object_attribute.ATTRIBUTE_ID");
            sb.Append("	from rmi_cad_object, rmi_cad_object_attribute");
            sb.Append("	where rmi_cad_object.OBJECT_ID = rmi_cad_object_attribute.OBJECT_ID");
            sb.Append("    and not exists (select ATTRIBUTE_ID from rmi_object_attr_sel");
            sb.Append("      where rmi_object_attr_sel.OBJECT_KIND_ID = rmi_cad_object.OBJECT_KIND_ID");
            sb.Append("      and rmi_object_attr_sel.ATTRIBUTE_ID = rmi_cad_object_attribute.ATTRIBUTE_ID)");
            sb.Append("  order by rmi_cad_object.OBJECT_KIND_ID, rmi_cad_object_attribute.ATTRIBUTE_ID;");
            DatabaseQuery q = DatabaseManager.DatabaseConnection.OpenQuery(sb.ToString());
            while (q.Read())
            {
                // The attribute is read only when the kind was read without error. Each row resets
                // isError through this first read, so a failure on an earlier row does not carry
                // over.
                objectKindId = q.FieldAsInteger("OBJECT_KIND_ID", out isError);
                if (!isError)
                {
                    attributeId = q.FieldAsInteger("ATTRIBUTE_ID", out isError);
                }
                // Adds a pair only when both integers were read, so the two output lists stay the
                // same length.
                if (!isError)
                {
                    objectKindIdList.Add(objectKindId);
                    attributeIdList.Add(attributeId);
                }
            }
        }
        /// <summary>
        /// Collects every object-kind and attribute pair of objects on the given storeys. Without
        /// DISTINCT, a pair appears once per matching object-attribute row, so duplicates are
        /// possible. An empty storeyIdList skips the query and returns false with an empty list.
        /// </summary>
        public bool GetRelations(List<int> storeyIdList, out List<Tuple<int, int>> relations)
        {
            relations = new List<Tuple<int, int>>();
            if (storeyIdList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT o.OBJECT_KIND_ID, a.ATTRIBUTE_ID FROM rmi_cad_object o");
                sb.Append(" INNER JOIN rmi_cad_object_attribute a ON o.OBJECT_ID = a.OBJECT_ID");
                sb.AppendFormat(" WHERE o.STOREY_ID IN ({0}", storeyIdList[0]);
                for (int i = 1; i < storeyIdList.Count; i++)
                {
                    sb.AppendFormat(", {0}", storeyIdList[i]);
                }
                sb.Append(")");
                DatabaseQuery query = DatabaseManager.DatabaseConnection.OpenQuery(sb.ToString());
                while (query.Read())
                {
                    bool isError;
                    int attributeId = 0;
                    int objectKindId = query.FieldAsInteger("OBJECT_KIND_ID", out isError);
                    if (!isError)
                    {
                        // As in GetMissingObjectRelations, a row is kept only when both columns
                        // convert, so a bad ATTRIBUTE_ID drops the whole pair.
                        attributeId = query.FieldAsInteger("ATTRIBUTE_ID", out isError);
                    }
                    if (!isError)
                    {
                        relations.Add(new Tuple<int, int>(objectKindId, attributeId));
                    }
                }
            }
            // Reports whether any pair was found; the out list is set either way.
            return relations.Count > 0;
        }
        public void DeleteRange(Transaction transaction, int objKindCount, int attrKindCount)
        {
            // Deletes rows with both ObjectKindId below objKindCount and AttributeId below
            // attrKindCount, running its own SqlCommand in the transaction instead of the base
            // Delete. Both bounds are exclusive: with 10 and 50, the pair (9, 49) is removed and
            // (10, 3) stays.
            SqlCommand command = new SqlCommand(
                string.Format("DELETE FROM {0} WHERE {1} < {2} AND {3} < {4}",
                new object[] { TableName, ObjectKindId.FieldName, objKindCount, AttributeId.FieldName, attrKindCount }));
            command.Execute(transaction);
        }
        #endregion
    }
}
