/*
 * Loads rows of the CAD object table into this typed collection by building filters in two ways:
 * simple filters are joined as DatabaseHelper.Condition strings with " AND " and passed to the
 * base Select, while list, join and prefix filters are written as full SELECT statements and
 * passed to Query. The Query-based methods call Clear first and then, for list filters, query only
 * if the lists have items. Batched overloads take an index and count and put only that window of
 * the id list into the IN clause. TryFind then scans whatever rows the last selection loaded.
 */
using System.Collections.Generic;
using System.Text;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObject : DataCollectionTableCad
    {
        /// <summary>
        /// The same provider is also handed to the base constructor; keeping it typed here gives
        /// the select methods direct access to its column descriptors such as StoreyId, CadId,
        /// ParentId and ObjectKindId.
        /// </summary>
        private DataProviderCadObject dataProviderCadObject;


        public DataCollectionCadObject(DataProviderCadObject dataProviderCadObject)
            : base(dataProviderCadObject)
        {
            this.dataProviderCadObject = dataProviderCadObject;
        }


        public DataProviderCadObject DataProviderCadObject
        {
            get { return dataProviderCadObject; }
        }


        /// <summary>
        /// Overrides the base factory so new row objects are DataObjectCadObject instances bound to
        /// this collection, which is what the typed indexer below casts to.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObject(this);
        }


        /// <summary>
        /// Hides the base indexer with a typed one; the cast holds only for items built by
        /// GenerateObject, and callers holding a base-typed reference still get the untyped
        /// indexer.
        /// </summary>
        new public DataObjectCadObject this[int index]
        {
            get { return (DataObjectCadObject)base[index]; }
        }


        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// Matches one CAD key within one storey; both conditions must hold.
        /// </summary>
        public void SelectObject(string cadDbKey, int storeyId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal, 
                storeyId) + " AND " + DatabaseHelper.Condition(DataProviderCadObject.CadId.FullName, 
                DatabaseHelper.Operator.Equal, cadDbKey));
        }


        /// <summary>
        /// Same filter as the overload above but across several storeys, written as raw SQL with an
        /// IN list.
        /// </summary>
        public void SelectObject(string cadDbKey, List<int> storeyIdList)
        {
            // Clear runs before the empty-list check, so an empty storey list leaves the
            // collection cleared instead of keeping earlier rows.
            Clear();

            if (storeyIdList.Count > 0)
            {

                StringBuilder strBuilder = new StringBuilder();

                // The first storey id opens the IN list without a leading comma; the loop adds the
                // rest, e.g. [3, 7, 9] gives "IN (3, 7, 9)".
                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = '{2}' AND {3} IN ({4}", 
                    this.DataProviderCadObject.TableName, DataProviderCadObject.CadId.FullName, 
                    EscapeSqlString(cadDbKey), this.DataProviderCadObject.StoreyId.FullName, storeyIdList[0]);

                for (int index = 1; index < storeyIdList.Count; index++)
                {
                    strBuilder.AppendFormat(", {0}", storeyIdList[index]);
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        public void SelectByStoreyId(int storeyId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal,
                storeyId));
        }


        public void SelectByStoreyId(int storeyId, int objectKindId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal,
                storeyId) + " AND " + DatabaseHelper.Condition(DataProviderCadObject.ObjectKindId.FullName,
                DatabaseHelper.Operator.Equal, objectKindId));
        }


        public void SelectByObjectId(int objectId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObject.ObjectId.FullName, DatabaseHelper.Operator.Equal,
                objectId));
        }


        /// <summary>
        /// Both ParentId conditions apply together, so a parentObjectId of 0 or less matches no
        /// rows; results are sorted by DocuText ascending.
        /// </summary>
        public void SelectObjectOfSpecificType(int parentObjectId, int storeyId, int objectKindId, int typeId)
        {
            string selectClause = DatabaseHelper.Condition(this.DataProviderCadObject.ParentId.FullName, 
                DatabaseHelper.Operator.Equal, parentObjectId) + " AND " + 
                DatabaseHelper.Condition(this.DataProviderCadObject.ParentId.FullName, DatabaseHelper.Operator.GreaterThan, 0) + 
                " AND " + DatabaseHelper.Condition(this.DataProviderCadObject.StoreyId.FullName, 
                DatabaseHelper.Operator.Equal, storeyId) + " AND " + 
                DatabaseHelper.Condition(this.DataProviderCadObject.ObjectKindId.FullName,
                DatabaseHelper.Operator.Equal, objectKindId) + " AND " +
                DatabaseHelper.Condition(this.DataProviderCadObject.TypeId.FullName, 
                DatabaseHelper.Operator.Equal, typeId);

            Select(selectClause, this.DataProviderCadObject.DocuText.FullName + " ASC");
        }


        /// <summary>
        /// Joins each object to its preview rows and preview types, keeping objects with PARENT_ID
        /// = 0 whose preview type has PICTURE_ID = 0 in the given storey.
        /// </summary>
        public void SelectObjectsForPictureGeneration(int storeyId)
        {
            Clear();

            StringBuilder strBuilder = new StringBuilder();

            // With inner joins an object that has several qualifying preview rows is returned once
            // per such row.
            strBuilder.Append("SELECT RMI_CAD_OBJECT.* FROM RMI_CAD_OBJECT INNER JOIN RMI_CAD_OBJECT_PREVIEW ");
            strBuilder.Append("ON RMI_CAD_OBJECT.OBJECT_ID = RMI_CAD_OBJECT_PREVIEW.OBJECT_ID INNER JOIN RMI_CAD_PREVIEW_TYPE ");
            strBuilder.Append("ON RMI_CAD_OBJECT_PREVIEW.PREVIEW_TYPE_ID = RMI_CAD_PREVIEW_TYPE.PREVIEW_TYPE_ID ");
            strBuilder.AppendFormat("WHERE RMI_CAD_PREVIEW_TYPE.PICTURE_ID = 0 AND RMI_CAD_OBJECT.PARENT_ID = 0 ");
            strBuilder.AppendFormat("AND RMI_CAD_OBJECT.STOREY_ID = {0}", storeyId);

            Query(strBuilder.ToString());
        }


        /// <summary>
        /// Same join as the storey-only overload, narrowed further by OBJECT_KIND_ID.
        /// </summary>
        public void SelectObjectsForPictureGeneration(int storeyId, int objectKindId)
        {
            Clear();

            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append("SELECT RMI_CAD_OBJECT.* FROM RMI_CAD_OBJECT INNER JOIN RMI_CAD_OBJECT_PREVIEW ");
            strBuilder.Append("ON RMI_CAD_OBJECT.OBJECT_ID = RMI_CAD_OBJECT_PREVIEW.OBJECT_ID INNER JOIN RMI_CAD_PREVIEW_TYPE ");
            strBuilder.Append("ON RMI_CAD_OBJECT_PREVIEW.PREVIEW_TYPE_ID = RMI_CAD_PREVIEW_TYPE.PREVIEW_TYPE_ID ");
            strBuilder.AppendFormat("WHERE RMI_CAD_PREVIEW_TYPE.PICTURE_ID = 0 AND RMI_CAD_OBJECT.PARENT_ID = 0 ");
            strBuilder.AppendFormat("AND RMI_CAD_OBJECT.OBJECT_KIND_ID = {0} ", objectKindId);
            strBuilder.AppendFormat("AND RMI_CAD_OBJECT.STOREY_ID = {0}", storeyId);

            Query(strBuilder.ToString());
        }


        /// <summary>
        /// do not check PARENT_ID!!!  Thus it selects schema and member objects...
        /// used to find references, e.g. to structure objects
        /// </summary>
        public void SelectObjectByCadId(int projectId, int variantId, string cadDbKey)
        {
            // The joins through storey to building are what limit the match to one project and
            // variant, since the object table is filtered here only by CAD_ID.
            Clear();

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("SELECT RMI_CAD_OBJECT.* FROM RMI_CAD_OBJECT");
            strBuilder.Append(" INNER JOIN RMI_CAD_STOREY ON RMI_CAD_OBJECT.STOREY_ID = RMI_CAD_STOREY.STOREY_ID");
            strBuilder.Append(" INNER JOIN RMI_CAD_BUILDING ON RMI_CAD_STOREY.BUILDING_ID = RMI_CAD_BUILDING.BUILDING_ID");
            strBuilder.AppendFormat(" WHERE RMI_CAD_BUILDING.PROJECT_ID = {0}", projectId);
            strBuilder.AppendFormat(" AND RMI_CAD_BUILDING.VARIANT_ID = {0}", variantId);
            strBuilder.AppendFormat(" AND RMI_CAD_OBJECT.CAD_ID = '{0}'", EscapeSqlString(cadDbKey));

            Query(strBuilder.ToString());
        }


        /// <summary>
        ///Search RMI_CAD_OBJECT with given project and variant id. 
        ///CAD_ID must be in given list. 
        ///don't check for parentId because the dataProviders use this function
        /// </summary>
        /// <param name="projectId">Search the object with project id.</param>
        /// <param name="variantId">Search the object with variant id.</param>
        /// <param name="cadDbKeyList">Search the objects with the given cad ids.</param>
        public void SelectObjectByCadIdList(int projectId, int variantId, List<string> cadDbKeyList)
        {
            Clear();

            // Nothing is queried for an empty list, leaving the collection cleared.
            if (cadDbKeyList.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("SELECT RMI_CAD_OBJECT.* FROM RMI_CAD_OBJECT");
                strBuilder.Append(" INNER JOIN RMI_CAD_STOREY ON RMI_CAD_OBJECT.STOREY_ID = RMI_CAD_STOREY.STOREY_ID");
                strBuilder.Append(" INNER JOIN RMI_CAD_BUILDING ON RMI_CAD_STOREY.BUILDING_ID = RMI_CAD_BUILDING.BUILDING_ID");
                strBuilder.AppendFormat(" WHERE RMI_CAD_BUILDING.PROJECT_ID = {0}", projectId);
                strBuilder.AppendFormat(" AND RMI_CAD_BUILDING.VARIANT_ID = {0}", variantId);
                // The first key opens the quoted IN list and the loop appends the rest, each
                // escaped, e.g. ["A1", "B'2"] gives "IN ('A1', 'B''2')".
                strBuilder.AppendFormat(" AND RMI_CAD_OBJECT.CAD_ID IN ('{0}'", EscapeSqlString(cadDbKeyList[0]));
                for (int id = 1; id < cadDbKeyList.Count; id++)
                {
                    strBuilder.AppendFormat(", '{0}'", EscapeSqlString(cadDbKeyList[id]));
                }
                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// Prefix match across the whole project variant, with no PARENT_ID filter, so child
        /// objects are included.
        /// </summary>
        public void SelectObjectsByCadIdPrefix(int projectId, int variantId, string cadDbKeyPrefix)
        {
            Clear();

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("SELECT RMI_CAD_OBJECT.* FROM RMI_CAD_OBJECT");
            strBuilder.Append(" INNER JOIN RMI_CAD_STOREY ON RMI_CAD_OBJECT.STOREY_ID = RMI_CAD_STOREY.STOREY_ID");
            strBuilder.Append(" INNER JOIN RMI_CAD_BUILDING ON RMI_CAD_STOREY.BUILDING_ID = RMI_CAD_BUILDING.BUILDING_ID");
            strBuilder.AppendFormat(" WHERE RMI_CAD_BUILDING.PROJECT_ID = {0}", projectId);
            strBuilder.AppendFormat(" AND RMI_CAD_BUILDING.VARIANT_ID = {0}", variantId);
            // Only quotes are doubled; a % or _ inside the prefix keeps its LIKE wildcard meaning.
            strBuilder.AppendFormat(" AND RMI_CAD_OBJECT.CAD_ID LIKE '{0}%'", EscapeSqlString(cadDbKeyPrefix));

            Query(strBuilder.ToString());
        }


        /// <summary>
        /// Same as SelectObjectsByCadIdPrefix but restricted to top-level rows with PARENT_ID = 0.
        /// </summary>
        public void SelectMainObjectsByCadIdPrefix(int projectId, int variantId, string cadDbKeyPrefix)
        {
            Clear();

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("SELECT RMI_CAD_OBJECT.* FROM RMI_CAD_OBJECT");
            strBuilder.Append(" INNER JOIN RMI_CAD_STOREY ON RMI_CAD_OBJECT.STOREY_ID = RMI_CAD_STOREY.STOREY_ID");
            strBuilder.Append(" INNER JOIN RMI_CAD_BUILDING ON RMI_CAD_STOREY.BUILDING_ID = RMI_CAD_BUILDING.BUILDING_ID");
            strBuilder.AppendFormat(" WHERE RMI_CAD_BUILDING.PROJECT_ID = {0}", projectId);
            strBuilder.AppendFormat(" AND RMI_CAD_BUILDING.VARIANT_ID = {0}", variantId);
            strBuilder.Append(" AND RMI_CAD_OBJECT.PARENT_ID=0");
            strBuilder.AppendFormat(" AND RMI_CAD_OBJECT.CAD_ID LIKE '{0}%'", EscapeSqlString(cadDbKeyPrefix));

            Query(strBuilder.ToString());
        }


        /// <summary>
        /// Storey and object kind filter, sorted by DocuText ascending like
        /// SelectObjectOfSpecificType.
        /// </summary>
        public void SelectObjects(int storeyId, int objectKindId)
        {
            Select(DatabaseHelper.Condition(this.DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadObject.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId),
                this.DataProviderCadObject.DocuText.FullName + " ASC");
        }


        /// <summary>
        /// The ParentId &gt; 0 condition means a parentId of 0 or less returns nothing, so this
        /// cannot be used to list top-level objects.
        /// </summary>
        public void SelectChildren(int parentId)
        {
            Select(DatabaseHelper.Condition(this.DataProviderCadObject.ParentId.FullName, DatabaseHelper.Operator.Equal, parentId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadObject.ParentId.FullName, DatabaseHelper.Operator.GreaterThan, 0));
        }


        /// <summary>
        /// Children of one parent, narrowed by object kind; the same ParentId &gt; 0 rule applies.
        /// </summary>
        public void SelectChildren(int objectKindId, int parentId)
        {
            Select(DatabaseHelper.Condition(this.DataProviderCadObject.ParentId.FullName, DatabaseHelper.Operator.Equal, parentId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadObject.ParentId.FullName, DatabaseHelper.Operator.GreaterThan, 0) 
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadObject.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId));
        }


        /// <summary>
        /// The utility writes the whole statement into selectClause through the ref argument; Query
        /// runs only when it wrote a non-empty string, and the collection is cleared either way.
        /// </summary>
        public void SelectChildren(List<int> parentIdList)
        {
            string selectClause = string.Empty;
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectClause, this.DataProviderCadObject.TableName, 
                this.DataProviderCadObject.ParentId.FullName, parentIdList);
            if (!string.IsNullOrEmpty(selectClause))
            {
                Query(selectClause);
            }
        }


        /// <summary>
        /// Loads one batch of objects of a single kind: only ids from index up to index + count are
        /// put in the IN list.
        /// </summary>
        public void SelectObjects(List<int> objectIdList, int objectKindId, int index, int count)
        {
            Clear();

            // Any empty list, non-positive count or index outside the list skips the query,
            // leaving the collection cleared.
            if (count > 0 && objectIdList.Count > 0 && index >= 0 && index < objectIdList.Count)
            {
                StringBuilder strBuilder = new StringBuilder();

                // Clamps the batch end to the list length, e.g. 5 ids with index 3 and count 10
                // gives lastIndex 5, so ids at 3 and 4 are used; index 1 and count 3 gives
                // lastIndex 4 and ids at 1, 2 and 3.
                int lastIndex = System.Math.Min(index + count, objectIdList.Count);

                // Column names here use FieldName rather than FullName.
                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} IN ({4}", 
                    this.DataProviderCadObject.TableName, this.DataProviderCadObject.ObjectKindId.FieldName, objectKindId, 
                    this.DataProviderCadObject.ObjectId.FieldName, objectIdList[index]);

                for (int id = index + 1; id < lastIndex; id++)
                {
                    strBuilder.AppendFormat(", {0}", objectIdList[id]);
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// Unbatched lookup by object id through the same helper as
        /// SelectChildren(List&lt;int&gt;); an empty result string skips the query.
        /// </summary>
        public void SelectObjects(List<int> objectIdList)
        {
            string selectClause = string.Empty;

            Clear();

            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectClause, this.DataProviderCadObject.TableName, 
                this.DataProviderCadObject.ObjectId.FullName, objectIdList);

            if (!string.IsNullOrEmpty(selectClause))
            {
                Query(selectClause);
            }
        }


        /// <summary>
        /// Like the single-kind batch overload, but the object kind filter is a full IN list while
        /// only the index..index+count window of object ids is used.
        /// </summary>
        public void SelectObjects(List<int> objectIdList, List<int> objectKindIdList, int index, int count)
        {
            Clear();

            // An empty kind list also skips the query, so the collection stays cleared.
            if (objectKindIdList.Count > 0 && count > 0 && objectIdList.Count > 0 && index >= 0 && index < objectIdList.Count)
            {
                StringBuilder strBuilder = new StringBuilder();

                int lastIndex = System.Math.Min(index + count, objectIdList.Count);

                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", 
                    this.DataProviderCadObject.TableName, this.DataProviderCadObject.ObjectKindId.FieldName, objectKindIdList[0]);

                for (int id = 1; id < objectKindIdList.Count; id++)
                {
                    strBuilder.AppendFormat(", {0}", objectKindIdList[id]);
                }

                // Closes the kind list and opens the id list with the first id of the window.
                strBuilder.AppendFormat(") AND {0} IN ({1}", this.DataProviderCadObject.ObjectId.FieldName, objectIdList[index]);

                for (int id = index + 1; id < lastIndex; id++)
                {
                    strBuilder.AppendFormat(", {0}", objectIdList[id]);
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// Top-level objects (ParentId 0) in one storey whose CAD id starts with the prefix; % and
        /// _ in the prefix still act as wildcards.
        /// </summary>
        public void SelectMainObjectByCadIdPrefix(int storeyId, string cadIdPrefix)
        {
            Clear();

            StringBuilder strBuilder = new StringBuilder();

            strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND ", 
                this.DataProviderCadObject.TableName, this.DataProviderCadObject.StoreyId.FieldName, storeyId);
            strBuilder.AppendFormat("{0} = 0 AND {1} LIKE '{2}%'", 
                this.DataProviderCadObject.ParentId.FieldName, this.DataProviderCadObject.CadId.FieldName, EscapeSqlString(cadIdPrefix));

            Query(strBuilder.ToString());
        }


        /// <summary>
        /// Top-level rows of a storey, meaning those whose ParentId equals 0.
        /// </summary>
        public void SelectFathersByStoreyId(int storeyId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal, 
                storeyId) + " AND " + DatabaseHelper.Condition(DataProviderCadObject.ParentId.FullName, 
                DatabaseHelper.Operator.Equal, 0));
        }


        /// <summary>
        /// Find the members with given cad id.
        /// </summary>
        /// <param name="cadDbKeyList">Cad id of members</param>
        public void SelectByCadIdList(List<string> cadDbKeyList)
        {
            // Clears before the empty check, so an empty key list leaves no rows loaded.
            Clear();

            if (cadDbKeyList.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ('{2}'", 
                    this.DataProviderCadObject.TableName, this.DataProviderCadObject.CadId.FullName, EscapeSqlString(cadDbKeyList[0]));

                for (int index = 1; index < cadDbKeyList.Count; index++)
                {
                    strBuilder.AppendFormat(", '{0}'", EscapeSqlString(cadDbKeyList[index]));
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// Batched CAD-key lookup in one storey; the window works as in SelectObjects, e.g. 4 keys
        /// with index 2 and count 5 uses keys 2 and 3.
        /// </summary>
        public void SelectByCadIdList(int storeyId, List<string> cadDbKeyList, int index, int count)
        {
            Clear();

            if (count > 0 && cadDbKeyList.Count > 0 && index >= 0 && index < cadDbKeyList.Count)
            {
                StringBuilder strBuilder = new StringBuilder();

                int lastIndex = System.Math.Min(index + count, cadDbKeyList.Count);

                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} IN ('{4}'", this.DataProviderCadObject.TableName, 
                    this.DataProviderCadObject.StoreyId.FullName, storeyId, this.DataProviderCadObject.CadId.FullName, EscapeSqlString(cadDbKeyList[index]));

                for (int id = index + 1; id < lastIndex; id++)
                {
                    strBuilder.AppendFormat(", '{0}'", EscapeSqlString(cadDbKeyList[id]));
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// All storey ids go into the first IN list while only the index..index+count window of CAD
        /// keys goes into the second; either empty list skips the query.
        /// </summary>
        public void SelectByCadIdList(List<int> storeyIdList, List<string> cadDbKeyList,
            int index, int count)
        {
            Clear();

            if (storeyIdList.Count > 0 && count > 0 && cadDbKeyList.Count > 0 &&
                index >= 0 && index < cadDbKeyList.Count)
            {
                StringBuilder strBuilder = new StringBuilder();

                int lastIndex = System.Math.Min(index + count, cadDbKeyList.Count);

                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", this.DataProviderCadObject.TableName,
                    this.DataProviderCadObject.StoreyId.FullName, storeyIdList[0]);

                for (int id = 1; id < storeyIdList.Count; id++)
                {
                    strBuilder.AppendFormat(", {0}", storeyIdList[id]);
                }

                // The trailing space separates the closing parenthesis from the following AND.
                strBuilder.Append(") ");
                strBuilder.AppendFormat("AND {0} IN ('{1}'", this.DataProviderCadObject.CadId.FullName, EscapeSqlString(cadDbKeyList[index]));

                for (int id = index + 1; id < lastIndex; id++)
                {
                    strBuilder.AppendFormat(", '{0}'", EscapeSqlString(cadDbKeyList[id]));
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// Builds the same statement as SelectObject(string, List&lt;int&gt;): one escaped CAD key
        /// across the listed storeys.
        /// </summary>
        public void SelectByCadIdStoreyIdList(string cadDbKey, List<int> storeyIdList)
        {
            Clear();

            if (storeyIdList.Count > 0)
            {

                StringBuilder strBuilder = new StringBuilder();

                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = '{2}' AND {3} IN ({4}",
                    this.DataProviderCadObject.TableName, DataProviderCadObject.CadId.FullName,
                    EscapeSqlString(cadDbKey), this.DataProviderCadObject.StoreyId.FullName, storeyIdList[0]);

                for (int index = 1; index < storeyIdList.Count; index++)
                {
                    strBuilder.AppendFormat(", {0}", storeyIdList[index]);
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// Both lists are used whole; if either is empty the query is skipped and the collection
        /// remains cleared.
        /// </summary>
        public void SelectByObjectKindIdList(List<int> storeyIdList, List<int> objectKindIdList)
        {
            Clear();

            if (storeyIdList.Count > 0 && objectKindIdList.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", this.DataProviderCadObject.TableName,
                    this.DataProviderCadObject.StoreyId.FullName, storeyIdList[0]);

                for (int index = 1; index < storeyIdList.Count; index++)
                {
                    strBuilder.AppendFormat(", {0}", storeyIdList[index]);
                }

                strBuilder.AppendFormat(") AND {0} IN ({1}",
                    this.DataProviderCadObject.ObjectKindId.FullName, objectKindIdList[0]);

                for (int index = 1; index < objectKindIdList.Count; index++)
                {
                    strBuilder.AppendFormat(", {0}", objectKindIdList[index]);
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }


        /// <summary>
        /// Matches one CAD id across all storeys, ordered by the CadId column.
        /// </summary>
        public void SelectByCadId(string cadId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObject.CadId.FullName, 
                DatabaseHelper.Operator.Equal, cadId), DataProviderCadObject.CadId.FullName);
        }


        /// <summary>
        /// Searches only rows already loaded by a previous select, without querying, and returns
        /// the first whose CadId value compares equal with ==.
        /// </summary>
        public bool TryFind(string cadId, out DataObjectCadObject cadObject)
        {
            cadObject = null;

            foreach (DataObjectCadObject dataObject in this)
            {
                if (dataObject.CadId.Value == cadId)
                {
                    cadObject = dataObject;
                    break;
                }
            }

            // The result is true exactly when a match was assigned; otherwise cadObject stays null
            // and false is returned.
            return cadObject != null;
        }
    }
}
