/*
 * Maps RMI_OBJECT_VALUE_SEL, a table of object-kind and value-kind pairs keyed by both fields, and
 * compares it with the pairs actually present in CAD objects and their values.
 * GetMissingObjectRelations finds pairs used by RMI_CAD_OBJECT joined to RMI_CAD_OBJECT_VALUE that
 * have no row in this table. GetRelations lists the used pairs for given storeys, and DeleteRange
 * removes pairs below two id bounds. These queries use literal table and column names rather than
 * the field definitions.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Text;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table ObjectValueSel
    /// </summary>
    public class DataProviderObjectValueSel : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId ObjectKindId;
        public readonly DefinitionFieldIntegerId ValueKindId;

        #endregion

        public DataProviderObjectValueSel(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_OBJECT_VALUE_SEL", "ObjectValueSel")
        {
            ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
            ValueKindId = new DefinitionFieldIntegerId(this, "VALUE_KIND_ID");

            // Both ids are registered as key fields, so a row is identified by the pair.
            KeyFields(ObjectKindId);
            KeyFields(ValueKindId);
        }

        /// <summary>
        /// Appends each used pair that has no matching selection row to the two parallel lists,
        /// ordered by object kind and then value kind. The ref lists must not be null and keep
        /// their earlier entries.
        /// </summary>
        public void GetMissingObjectRelations(ref List<int> objectKindIdList , ref List<int> valueKindIdList)
        {
            bool isNull = false;
            int iValueKindId = 0;
            int iObjectKindId = 0;
            DatabaseQuery reply;
            StringBuilder query = new StringBuilder();
            query.Append("select distinct rmi_cad_object.OBJECT_KIND_ID, rmi_cad_object_value.VALUE_KIND_ID");
            query.Append("\tfrom rmi_cad_object, rmi_cad_object_value");
            query.Append("  where rmi_cad_object.OBJECT_ID = rmi_cad_object_value.OBJECT_ID");
            query.Append("    and not exists (select VALUE_KIND_ID from rmi_object_value_sel");
            query.Append("      where rmi_object_value_sel.OBJECT_KIND_ID = rmi_cad_object.OBJECT_KIND_ID");
            query.Append("      and rmi_object_value_sel.VALUE_KIND_ID = rmi_cad_object_value.VALUE_KIND_ID)");
            query.Append("  order by rmi_cad_object.OBJECT_KIND_ID, rmi_cad_object_value.VALUE_KIND_ID;");
            reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
            while (reply.Read())
            {
                iObjectKindId = reply.FieldAsInteger("OBJECT_KIND_ID", out isNull);
                if(!isNull)
                {
                    iValueKindId = reply.FieldAsInteger("VALUE_KIND_ID", out isNull);
                }
                // isNull now reflects the value kind if the object kind was non-null, and the
                // object kind otherwise, so a pair is added only when both columns are non-null.
                if(!isNull)
                {
                    objectKindIdList.Add(iObjectKindId);
                    valueKindIdList.Add(iValueKindId);
                }
            }
        }

        /// <summary>
        /// Unlike the missing-relations query this one has no DISTINCT, so a pair appears once per
        /// object value row. The out list is always created, even when the storey list is empty and
        /// no query runs.
        /// </summary>
        public bool GetRelations(List<int> storeyIdList, out List<Tuple<int,int>>relations)
        {
            relations = new List<Tuple<int, int>>();
            if (storeyIdList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT o.OBJECT_KIND_ID, v.VALUE_KIND_ID FROM rmi_cad_object o");
                query.Append(" INNER JOIN rmi_cad_object_value v ON o.OBJECT_ID = v.OBJECT_ID");
                query.AppendFormat(" WHERE o.STOREY_ID IN ({0}", storeyIdList[0]);
                for (int i = 1; i < storeyIdList.Count; i++)
                {
                    query.AppendFormat(", {0}",storeyIdList[i]);
                }
                query.Append(")");
                DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
                while(reply.Read())
                {
                    bool isNull = false;
                    int valueKindId = 0;
                    int objKindId = reply.FieldAsInteger("OBJECT_KIND_ID", out isNull);
                    if (!isNull)
                    {
                        valueKindId = reply.FieldAsInteger("VALUE_KIND_ID", out isNull);
                    }
                    if (!isNull)
                    {
                        relations.Add(new Tuple<int, int>(objKindId, valueKindId)); ;
                    }
                }
            }
            // True when at least one pair was found.
            return relations.Count > 0;
        }

        /// <summary>
        /// Deletes the rows where both ids are strictly below the given counts; counts 10 and 20
        /// remove pairs with object kind below 10 and value kind below 20. The command runs inside
        /// the caller's transaction.
        /// </summary>
        public void DeleteRange(Transaction transaction, int objKindCount, int valKindCount)
        {
            string sql = string.Format("DELETE FROM {0} WHERE {1} < {2} AND {3} < {4}", TableName, ObjectKindId.FieldName, objKindCount, ValueKindId.FieldName, valKindCount);
            SqlCommand cmdDelete = new SqlCommand(sql);
            cmdDelete.Execute(transaction);
        }
    }
}
