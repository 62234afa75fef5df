/*
 * Wraps the RMI_CAD_OBJECT table, whose rows carry a storey, an object kind, a CAD key string, a
 * parent and a type. Deletes run in the caller's transaction with conditions built from field
 * names, and reads open a query on the manager's connection and append results to lists the caller
 * owns. Several methods expand an id list into an SQL IN clause by writing the first element and
 * then ", id" for each further one, which is why each of them first checks that the list is not
 * empty. GetFreeObjectList differs by joining through storey, building and variant to filter by
 * project and by a free-object attribute.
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
    /// DataProvider for Table CadObject
    /// </summary>
    public class DataProviderCadObject : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId ObjectId;
        public readonly DefinitionFieldInteger StoreyId;
        public readonly DefinitionFieldString CadId;
        public readonly DefinitionFieldInteger ObjectKindId;
        public readonly DefinitionFieldString DocuText;
        public readonly DefinitionFieldLong CadTime;
        public readonly DefinitionFieldInteger ParentId;
        public readonly DefinitionFieldInteger TypeId;

        #endregion

        public DataProviderCadObject(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT", "CadObject")
        {
            // Overrides the default block size of 10, so each fetch from get_new_limit serves 100
            // new object ids.
            this.Step = 100;
            ObjectId = new DefinitionFieldIntegerId(this, "OBJECT_ID");
            StoreyId = new DefinitionFieldInteger(this, "STOREY_ID");
            CadId = new DefinitionFieldString(this, "CAD_ID", 255);
            ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
            DocuText = new DefinitionFieldString(this, "DOCU_TEXT", 255);
            CadTime = new DefinitionFieldLong(this, "CAD_TIME");
            ParentId = new DefinitionFieldInteger(this, "PARENT_ID");
            TypeId = new DefinitionFieldInteger(this, "TYPE_ID");

            KeyFields(ObjectId);
        }
        
        public void DeleteByStoreyId(Transaction transaction, int storeyId)
        {
            // Removes every object of the storey in one statement, within the caller's
            // transaction.
            this.Delete(transaction, DatabaseHelper.Condition(this.StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId));
        }

        /// <summary>
        /// An empty list is a no-op. For ids [4, 7, 9] the condition becomes
        /// "(&lt;ObjectId.FullName&gt; IN (4, 7, 9))".
        /// </summary>
        public void DeleteByObjectIdList(Transaction transaction, List<int> objectIdList)
        {
            if (objectIdList.Count > 0)
            {
                StringBuilder condition = new StringBuilder();
                condition.AppendFormat("({0} IN ({1}", ObjectId.FullName, objectIdList[0]);
                for (int i = 1; i < objectIdList.Count; i++)
                {
                    condition.AppendFormat(", {0}", objectIdList[i]);
                }
                condition.Append("))");
                this.Delete(transaction, condition.ToString());
            }
        }

        /// <summary>
        /// Reads every distinct TYPE_ID in the whole table, without any project or storey filter,
        /// and appends the non-null ones to the caller's list.
        /// </summary>
        public void GetTypeIdList(ref List<int> typeIdList)
        {
            string query = string.Format("SELECT DISTINCT {0} FROM {1}", TypeId.FullName, TableName);
            DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query);
            while (reply.Read())
            {
                bool isNull;
                int id = reply.FieldAsInteger(TypeId.FieldName, out isNull);
                if (!isNull)
                {
                    typeIdList.Add(id);
                }
            }
        }
        
        /// <summary>
        /// Collects the CAD_ID strings of the given objects; an empty id list leaves the output
        /// unchanged. A key is added only if the output does not already contain it, so keys
        /// already present from earlier calls are not repeated.
        /// </summary>
        public void GetCadDbKeyList(List<int> objectIdList, ref List <string> cadDbKeys)
        {
            if (objectIdList.Count > 0)
            {
                string cadDbKey;
                StringBuilder query = new StringBuilder();
                query.AppendFormat("SELECT {0} FROM {1} WHERE {2} IN ({3}", 
                    CadId.FullName, 
                    TableName, 
                    ObjectId.FullName, objectIdList[0]);
                for (int i = 1; i < objectIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", objectIdList[i]);
                }
                query.Append(")");
                DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
                while (reply.Read())
                {
                    cadDbKey = reply.FieldAsString(CadId.FieldName);
                    if (!cadDbKeys.Contains(cadDbKey))
                    {
                        cadDbKeys.Add(cadDbKey);
                    }
                }
            }
        }

        /// <summary>
        /// Queries nothing unless both lists are non-empty, because either IN clause would
        /// otherwise be empty. Storeys [1, 2] and kinds [5] give "WHERE STOREY_ID IN (1, 2) AND
        /// OBJECT_KIND_ID IN (5)", i.e. objects on any listed storey that have any listed kind.
        /// </summary>
        public void GetObjectIdList(List<int> storeyIdList, List<int> objectKindIdList, ref List<int> objectIdList)
        {
            if (storeyIdList.Count > 0 && objectKindIdList.Count > 0)
            {
                bool isNull;
                int objectId = 0;
                StringBuilder query = new StringBuilder();
                query.AppendFormat("SELECT DISTINCT {0} FROM {1} WHERE {2} IN ({3}", 
                    ObjectId.FullName, 
                    TableName,
                    StoreyId.FullName, storeyIdList[0]);
                for (int i = 1; i < storeyIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", storeyIdList[i]);
                }
                // Closes the storey IN list and opens the kind IN list in one step.
                query.AppendFormat(") AND {0} IN ({1}",
                    ObjectKindId.FullName, objectKindIdList[0]);
                for (int i = 1; i < objectKindIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", objectKindIdList[i]);
                }
                query.Append(")");
                DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
                while (reply.Read())
                {
                    objectId = reply.FieldAsInteger(ObjectId.FieldName, out isNull);
                    if (!isNull)
                    {
                        objectIdList.Add(objectId);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the CAD keys of objects in the given project and variant that carry the
        /// free-object attribute with its yes value; both attribute ids come from
        /// DatabaseManagerCad. Table and column names are written as literals with aliases, and
        /// only the selected column uses a field definition.
        /// </summary>
        public void GetFreeObjectList(int projectId, int variantId, bool includeChildren, ref List<string> cadDbKeyList)
        {
            StringBuilder query = new StringBuilder();
            query.AppendFormat("SELECT {0} FROM RMI_CAD_OBJECT o ", CadId.FieldName);
            query.Append(" INNER JOIN RMI_CAD_OBJECT_ATTRIBUTE a ON o.OBJECT_ID = a.OBJECT_ID");
            query.Append(" INNER JOIN RMI_CAD_STOREY s ON o.STOREY_ID = s.STOREY_ID");
            query.Append(" INNER JOIN RMI_CAD_BUILDING b ON s.BUILDING_ID = b.BUILDING_ID");
            query.Append(" INNER JOIN RMI_CAD_VARIANT v ON b.VARIANT_ID = v.VARIANT_ID WHERE");
            // Without children, only objects whose PARENT_ID is 0 qualify; the trailing AND is
            // needed because the attribute conditions always follow.
            if (!includeChildren)
            {
                query.Append(" o.PARENT_ID = 0 AND");
            }
            query.AppendFormat(" a.ATTRIBUTE_ID = {0} AND a.ATTRIBUTE_VALUE_ID = {1}",
                this.DatabaseManagerCad.AttributeIdIsFreeObject,this.DatabaseManagerCad.AttributeValueIsFreeObjectYes);
            query.AppendFormat(" AND v.PROJECT_ID = {0} AND v.VARIANT_ID = {1}", 
                projectId, variantId);
            DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
            while (reply.Read())
            {
                // Appends one entry per joined row, without a duplicate check.
                cadDbKeyList.Add(reply.FieldAsString(CadId.FieldName));
            }
        }
    }
}
