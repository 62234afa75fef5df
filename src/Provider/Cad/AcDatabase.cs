/*
 * Wraps the shared DB singleton with CAD-side operations for a project variant. These cover
 * reading buildings, storeys and objects; registering type, attribute, preview and relation rows;
 * storing camera blobs; and maintenance passes over substitution values and rules across a
 * language tree. The constructor calls DB.Create, and the other methods reach data through DB.Get
 * once Init has succeeded, so all instances share one database state. Writes open a Transaction
 * per unit of work, cancel it if it is still active on failure, and rethrow; the private helpers
 * that take a Transaction join the caller's unit instead and cancel that one on failure. Language
 * handling rests on two walks: GetUserLanguageList collects the leaf languages below the master
 * language, and GetLanguageHierarchy lists a language followed by its ancestors, which the
 * consistency check and the range moves iterate in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using CutilDotNet.Util;

namespace arDotNet.Provider.Cad
{
   /// <summary>
   /// The class is not sealed and Init and Close are virtual, so a subclass can adjust setup and
   /// shutdown and reach the protected helpers for previews and language walks.
   /// </summary>
   public class AcDatabase
   {
      /// <summary>
      /// Only Init sets this flag. It stays false until DB.Get().Init reports success, and a logged
      /// failure leaves it false so a later Init call tries again.
      /// </summary>
      private bool                  initialized = false;
      public bool                   Initialized
      {
         get { return initialized; }
      }


      /// <summary>
      /// Resets the flag and calls DB.Create so later DB.Get calls have an instance; connection
      /// parameters are only supplied in Init.
      /// </summary>
      public AcDatabase ()
      {
         initialized = false;
         DB.Create ();
      }


      public virtual bool Init (string schema, int majorVersion, int majorVersionExt, DatabaseConnection.DatabaseType databaseType, string connectionString, string infoConnectionString, string languageName, bool maintenance)
      {
         // Once initialized, later calls return true at once without touching the database or its
         // status.
         if (!initialized)
         {
            // Setup is attempted only when the status reports the database available or an update
            // required; otherwise nothing runs, not even the finally block, and the current flag
            // is returned.
            if (DB.Get ().DatabaseStatus.Available || DB.Get ().DatabaseStatus.IsUpdateRequired ())
            {
               try
               {
                  // Reset and DB.Init sit in the same try, so a throw from either ends in the
                  // catch below.
                  DB.Get ().DatabaseStatus.Reset ();
                  DB.Get ().Init (databaseType, connectionString, infoConnectionString, languageName, maintenance);
                  initialized = DB.Get ().Initialized;
               }
               catch (Exception exception)
               {
                  initialized = false;
                  // The exception is logged and swallowed; callers learn of the failure only from
                  // the false return value.
                  ExceptionHandler.Log (exception);
               }
               finally
               {
                  // Runs after success and failure alike and feeds schema and the two version
                  // numbers to the status; Init uses these three arguments nowhere else.
                  DB.Get ().DatabaseStatus.Update (schema, majorVersion, majorVersionExt);
               }
            }
         }
         return initialized;
      }


      /// <summary>
      /// Empty here; being virtual, derived classes can add shutdown work.
      /// </summary>
      public virtual void Close ()
      {
      }


      public void                   GetBuildingList (int projectId, int variantId, ref List<int> buildingIdList)
      {
         DB.Get ().DataProviderCadBuilding.GetBuildingIdList (projectId, variantId, ref buildingIdList);
      }


      /// <summary>
      /// GetStoreyList relies on the id and name lists filled here being aligned by index, one
      /// building per position.
      /// </summary>
      public void                   GetBuildingList (int projectId, int variantId, ref List<int> buildingIdList, ref List<string> buildingNameList)
      {
         DB.Get ().DataProviderCadBuilding.GetBuildingList (projectId, variantId, ref buildingIdList, ref buildingNameList);
      }


      /// <summary>
      /// Appends the ids of all storeys of the project variant without clearing storeyIdList, so a
      /// caller that wants only these ids passes an empty list, as FilterExistingObjects does.
      /// </summary>
      public void                   GetStoreyIdList (int projectId, int variantId, ref List<int> storeyIdList)
      {
         DataCollectionCadStorey    selCollection = DB.Get ().NewDataCollectionCadStorey ();

         selCollection.SelectStoreys (projectId, variantId);
         for (int i = 0; i < selCollection.Count; ++i)
         {
            storeyIdList.Add (selCollection[i].StoreyId.Value);
         }
      }


      /// <summary>
      /// Produces four lists aligned by index, one entry per storey: its id, its name, its building
      /// id and its building name. The outputs are cleared first. Buildings are read once into
      /// temporary lists, storeys for all of them come from one query, and each storey's building
      /// name is found by a linear scan over the building ids.
      /// </summary>
      public void                   GetStoreyList (int projectId, int variantId, ref List<int> buildingIdList, ref List<string> buildingNameList, ref List<int> storeyIdList, ref List<string> storeyNameList)
      {
         buildingIdList.Clear ();
         buildingNameList.Clear ();
         storeyIdList.Clear ();
         storeyNameList.Clear ();

         List<int>                  tempBuildingIdList = new List<int> ();
         List<string>               tempBuildingNameList = new List<string> ();

         GetBuildingList (projectId, variantId, ref tempBuildingIdList, ref tempBuildingNameList);
         // With no buildings, the outputs stay empty and no storey query runs.
         if (tempBuildingIdList.Count > 0)
         {
            // Storeys are fetched for the whole building list in a single query rather than one
            // query per building.
            DataCollectionCadStorey tempStoreyCollection = DB.Get ().NewDataCollectionCadStorey ();

            tempStoreyCollection.SelectByBuildingIdList (tempBuildingIdList);
            for (int i = 0; i < tempStoreyCollection.Count; ++i)
            {
               storeyIdList.Add (tempStoreyCollection[i].StoreyId.Value);
               storeyNameList.Add (tempStoreyCollection[i].Name.Value);
               buildingIdList.Add (tempStoreyCollection[i].BuildingId.Value);

               // Example: buildings [7, 9] named ["A", "B"]; a storey with BuildingId 9 matches at
               // j = 1 and gets "B". The break keeps only the first match.
               for (int j = 0; j < tempBuildingIdList.Count; ++j)
               {
                  if (tempBuildingIdList[j] == tempStoreyCollection[i].BuildingId.Value)
                  {
                     buildingNameList.Add (tempBuildingNameList[j]);
                     break;
                  }
               }
            }
         }
      }


      /// <summary>
      /// Returns an empty string when the storey or its building is not found; only the first
      /// matching storey row is used.
      /// </summary>
      public string                 GetBuildingOfStorey (int storeyId)
      {
         string                     buildingName = "";

         DataCollectionCadStorey    selCollection = DB.Get ().NewDataCollectionCadStorey ();

         selCollection.SelectByStoreyId (storeyId);
         if (selCollection.Count > 0)
         {
            GetNameOfBuilding (selCollection[0].BuildingId.Value, ref buildingName);
         }

         return buildingName;
      }


      /// <summary>
      /// On a hit, writes the first matching building's name and returns true; on a miss,
      /// buildingName keeps the caller's value and false is returned.
      /// </summary>
      public bool                   GetNameOfBuilding (int buildingId, ref string buildingName)
      {
         bool                       ret = false;

         DataCollectionCadBuilding  selCollection = DB.Get ().NewDataCollectionCadBuilding ();

         selCollection.SelectByBuildingId (buildingId);
         if (selCollection.Count > 0)
         {
            buildingName = selCollection[0].Name.Value;
            ret = true;
         }

         return ret;
      }


      /// <summary>
      /// Same pattern for storeys: the first match's name and true, or an untouched storeyName and
      /// false.
      /// </summary>
      public bool                   GetNameOfStorey (int storeyId, ref string storeyName)
      {
         bool                       ret = false;

         DataCollectionCadStorey    selCollection = DB.Get ().NewDataCollectionCadStorey ();

         selCollection.SelectByStoreyId (storeyId);
         if (selCollection.Count > 0)
         {
            storeyName = selCollection[0].Name.Value;
            ret = true;
         }

         return ret;
      }


      /// <summary>
      /// Reports which CAD keys have a main object in some storey of the project variant. The
      /// outputs are cleared and then filled as parallel lists with one entry per matching storey
      /// and key pair, so a key found in several storeys appears once for each. Example: storeys
      /// [4, 5] and keys ["A", "B"], with "A" present in both storeys and "B" in none, give keys
      /// ["A", "A"] and storeys [4, 5].
      /// </summary>
      public void                   FilterExistingObjects (int projectId, int variantId, List<string> cadDbKeyList, ref List<string> filteredCadDbKeyList, ref List<int> filteredStoreyIdList)
      {
         filteredCadDbKeyList.Clear ();
         filteredStoreyIdList.Clear ();

         // get all BIM storeyIdList that belong to ProjectId and VariantId
         List<int>                  tempStoreyIdList = new List<int> ();

         GetStoreyIdList (projectId, variantId, ref tempStoreyIdList);
         // Without storeys no object query runs and both outputs stay empty.
         if (tempStoreyIdList.Count > 0)
         {
            DataCollectionCadObject selCollection = DB.Get ().NewDataCollectionCadObject ();

            foreach (int storeyId in tempStoreyIdList)
            { 
               // check CadDbKeys as well
               foreach (string cadDbKey in cadDbKeyList)
               {
                  // One query runs per storey and key pair, so the number of round trips is the
                  // storey count times the key count.
                  selCollection.SelectMainObjectByCadIdPrefix (storeyId, cadDbKey);
                  if (selCollection.Count>0)
                  {
                     filteredCadDbKeyList.Add (cadDbKey);
                     filteredStoreyIdList.Add (storeyId);
                  }
               }
            }
         }
      }


      /// <summary>
      /// Returns whether the UPDATE_RELATIONS property exists; the flag itself goes to the out
      /// parameter and is false when the property is missing. The stored double is rounded to the
      /// nearest integer and only 1 counts as true: 0.6 and 1.4 give true, 2.0 gives false.
      /// </summary>
      public bool                   GetDbUpdateRelations (out bool updateRelations)
      {
         double                     propValue = 0;

         updateRelations = false;
         if (DB.Get ().GetDbProperty ("UPDATE_RELATIONS", out propValue))
         {
            updateRelations = (Convert.ToInt32 (Math.Round (propValue)) == 1);
            return true;
         }
         else return false;
      }


      public void                   SetDbUpdateRelations (bool updateRelations)
      {
         // Stored as exactly 1 or 0 so that GetDbUpdateRelations reads it back unambiguously.
         double                     propValue = (updateRelations ? 1 : 0);

         DB.Get ().SetDbProperty ("UPDATE_RELATIONS", propValue);
      }


      /// <summary>
      /// Returns 0 when PREVIEW_VERSION is missing, so an unset property and a stored 0 look the
      /// same to callers.
      /// </summary>
      public int                    GetDbPreviewVersion ()
      {
         double                     propValue = 0;
         if (!DB.Get ().GetDbProperty ("PREVIEW_VERSION", out propValue))
         {
            return 0;
         }
         // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes 4; a
         // value outside the int range makes Convert.ToInt32 throw OverflowException.
         return Convert.ToInt32 (Math.Round (propValue));
      }


      public void                   SetDbPreviewVersion (int version)
      {
         // The int is stored as a double, matching how GetDbPreviewVersion reads it back.
         DB.Get ().SetDbProperty ("PREVIEW_VERSION", Convert.ToDouble (version));
      }


      /// <summary>
      /// Runs a raw command in a transaction of its own on the connection; on any exception the
      /// transaction is rolled back and the exception rethrown to the caller.
      /// </summary>
      public void                   ExecuteCommand (string command)
      {
         try
         {
            DB.Get ().DatabaseConnection.BeginTransaction ();
            DB.Get ().DatabaseConnection.ExecuteCommand (command);
            DB.Get ().DatabaseConnection.CommitTransaction ();
         }
         catch (Exception)
         {
            DB.Get ().DatabaseConnection.RollbackTransaction ();
            throw;
         }
      }


      /// <summary>
      /// Adds to cadIdList the CAD ids of all descendants of objectId, selected with objectKindId;
      /// the object itself is not included. The list is not cleared: ids already present are kept
      /// and not added twice. A non-positive objectId does nothing.
      /// </summary>
      public void                   GetChildrenOfObject (int objectId, int objectKindId, ref List<string> cadIdList)
      {
         if (objectId > 0)
         {
            // get all children
            List<int>                  idList = new List<int> ();

            GetChildrenOfObject (objectId, ref idList);
            if (idList.Count > 0)
            {
               DataCollectionCadObject    selCollection = DB.Get ().NewDataCollectionCadObject ();

               // divide requests (avoid time out)
               const int                  STEP = 1000;
               // Ids are queried in windows of STEP entries starting at index. Example: 2,500
               // descendants give three queries at offsets 0, 1000 and 2000, the last covering 500
               // ids.
               for (int index = 0; index < idList.Count; index += STEP)
               {
                  selCollection.SelectObjects (idList, objectKindId, index, STEP);
                  for (int indexResult = 0; indexResult < selCollection.Count; ++indexResult)
                  {
                     // List.Contains is a linear search, so deduplication cost grows with the
                     // square of the result size on large trees.
                     if (!cadIdList.Contains (selCollection[indexResult].CadId.Value))
                     {
                        cadIdList.Add (selCollection[indexResult].CadId.Value);
                     }
                  }
               }
            }
         }
      }


      /// <summary>
      /// Works like the overload above, but first resolves the object from its CAD key within the
      /// project variant and filters by a list of kinds. If GetObjectId finds nothing, objectId
      /// stays 0 and cadIdList is left unchanged.
      /// </summary>
      public void                   GetChildrenOfObject (int projectId, int variantId, string cadDbKey, List<int> objectKindIdList, ref List<string> cadIdList)
      {
         int                        objectId = 0;
         GetObjectId (projectId, variantId, cadDbKey, out objectId);
         if (objectId > 0)
         {
            List<int>                  idList = new List<int> ();
            GetChildrenOfObject (objectId, ref idList);
            if (idList.Count > 0)
            {
               DataCollectionCadObject    selCollection = DB.Get ().NewDataCollectionCadObject ();

               // divide requests (avoid time out)
               const int                  STEP = 1000;
               for (int index = 0; index < idList.Count; index += STEP)
               {
                  selCollection.SelectObjects (idList, objectKindIdList, index, STEP);
                  for (int indexResult = 0; indexResult < selCollection.Count; ++indexResult)
                  {
                     if (!cadIdList.Contains (selCollection[indexResult].CadId.Value))
                     {
                        cadIdList.Add (selCollection[indexResult].CadId.Value);
                     }
                  }
               }
            }
         }
      }


      /// <summary>
      /// Wraps one id into a list for GetChildrenOfObjects. The start object is not in the result;
      /// only its descendants are appended to objectIdList.
      /// </summary>
      public void                   GetChildrenOfObject (int objectId, ref List<int> objectIdList)
      {
         if (objectId > 0)
         {
            List<int>                  tempIdList = new List<int> ();
            tempIdList.Add (objectId);

            // get all children
            GetChildrenOfObjects (tempIdList, ref objectIdList);
         }
      }


      /// <summary>
      /// Collects descendants level by level, with one SelectChildren query per tree level,
      /// appending each level before recursing on it. Example: if 1 has children 2 and 3, and 2 has
      /// child 4, starting from [1] the result gains [2, 3] and then [4]. The recursion ends when a
      /// level has no children, so its depth equals the tree depth. Existing entries of
      /// childrenObjectIdList are kept.
      /// </summary>
      public void                   GetChildrenOfObjects (List<int> objectIdList, ref List<int> childrenObjectIdList)
      {
         if (objectIdList.Count > 0)
         {
            DataCollectionCadObject    selCollection = DB.Get ().NewDataCollectionCadObject ();

            // get all children
            selCollection.SelectChildren (objectIdList);

            if (selCollection.Count > 0)
            {
               // Copied into a separate list because the recursion needs this level's ids alone,
               // while childrenObjectIdList accumulates every level.
               List<int>                  idList = new List<int> (selCollection.Count);

               // copy results
               for (int index = 0; index < selCollection.Count; ++index)
               {
                  idList.Add (selCollection[index].ObjectId.Value);
               }

               // add to result
               childrenObjectIdList.AddRange (idList);

               // look for children of children
               GetChildrenOfObjects (idList, ref childrenObjectIdList);
            }
         }
      }


      /// <summary>
      /// Convenience overload that discards the object kind.
      /// </summary>
      public void                   GetObjectId (int projectId, int variantId, string cadDbKey, out int objectId)
      {
         int                        objectKindId;
         GetObjectId (projectId, variantId, cadDbKey, out objectId, out objectKindId);
      }


      /// <summary>
      /// Both outputs are 0 when no object carries the CAD key. With exactly one match, that row is
      /// used whatever its parent; with several, the first row with ParentId 0 wins, and if none
      /// has ParentId 0 both outputs stay 0.
      /// </summary>
      public void                   GetObjectId (int projectId, int variantId, string cadDbKey, out int objectId, out int objectKindId)
      {
         objectId = 0;
         objectKindId = 0;

         DataCollectionCadObject    selCollection = DB.Get ().NewDataCollectionCadObject ();

         selCollection.SelectObjectByCadId (projectId, variantId, cadDbKey);
         if (selCollection.Count == 1)
         {
            objectId = selCollection[0].ObjectId.Value;
            objectKindId = selCollection[0].ObjectKindId.Value;
         }
         else
         {
            for (int index = 0; index < selCollection.Count; ++index)
            {
               if (selCollection[index].ParentId.Value == 0)
               {
                  objectId = selCollection[index].ObjectId.Value;
                  objectKindId = selCollection[index].ObjectKindId.Value;
                  break;
               }
            }
         }
      }


      /// <summary>
      /// Returns the id of the type row named by type, inserting one with a fresh id and
      /// ObjectKindId 0 when none exists. Name and description are cut separately to their column
      /// lengths and then trimmed, so leading spaces count toward the limit. Example with a name
      /// length of 10: "Wall exterior" is stored as name "Wall exter", and "Door      x" is cut to
      /// "Door      " and then trimmed to "Door".
      /// </summary>
      public int                    AddType (string type)
      {
         int                        typeId = 0;

         string                     tempType = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Name.FieldLength));
         tempType = tempType.Trim ();

         string                     tempTypeDesc = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Description.FieldLength));
         tempTypeDesc = tempTypeDesc.Trim ();

         DataCollectionCadTypeId    selCollection = DB.Get ().NewDataCollectionCadTypeId ();

         // The lookup uses the truncated and trimmed name, the same form that gets stored, so a
         // repeat call with the same text finds the row.
         selCollection.SelectByName (tempType);
         // Only a miss opens a transaction; a hit returns the stored id without writing anything.
         if (selCollection.Count == 0)
         {
            Transaction                transaction = DB.Get ().NewTransaction ();

            try
            {
               transaction.Start ();

               DataObjectCadTypeId        newObject = new DataObjectCadTypeId (selCollection);
               // NewId assigns the key before the insert, which is why typeId can be read from the
               // object before Save.
               newObject.TypeId.NewId ();

               typeId = newObject.TypeId.Value;
               newObject.Name.Value = tempType;
               newObject.Description.Value = tempTypeDesc;
               newObject.ObjectKindId.Value = 0;

               newObject.Save (transaction);

               transaction.Commit ();
            }
            catch (Exception)
            {
               // Cancel runs only while the transaction is still active; the exception is
               // rethrown, so a failed insert never returns its id.
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
         else
         {
            // When several rows share the name, the first one returned decides the id.
            typeId = selCollection[0].TypeId.Value;
         }

         return typeId;
      }


      /// <summary>
      /// Works like AddType(string), but both the lookup and the new row use the given kind, so the
      /// same name can hold different ids for different kinds.
      /// </summary>
      public int                    AddType (string type, int objectKindId)
      {
         int                        typeId = 0;

         string                     tempType = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Name.FieldLength));
         tempType = tempType.Trim ();

         string                     tempTypeDesc = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Description.FieldLength));
         tempTypeDesc = tempTypeDesc.Trim ();

         DataCollectionCadTypeId    selCollection = DB.Get ().NewDataCollectionCadTypeId ();

         selCollection.SelectByNameObjectKindId (tempType, objectKindId);
         if (selCollection.Count == 0)
         {
            Transaction                transaction = DB.Get ().NewTransaction ();

            try
            {
               transaction.Start ();

               DataObjectCadTypeId        newObject = new DataObjectCadTypeId (selCollection);
               newObject.TypeId.NewId ();

               typeId = newObject.TypeId.Value;
               newObject.Name.Value = tempType;
               newObject.Description.Value = tempTypeDesc;
               newObject.ObjectKindId.Value = objectKindId;

               newObject.Save (transaction);

               transaction.Commit ();
            }
            catch (Exception)
            {
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
         else
         {
            typeId = selCollection[0].TypeId.Value;
         }

         return typeId;
      }


      /// <summary>
      /// Inserts a type with the caller's id unless a row with that id already exists; in that case
      /// nothing is written, even when the stored name differs from type.
      /// </summary>
      public void                   AddType (int typeId, string type)
      {
         string                     tempType = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Name.FieldLength));
         tempType = tempType.Trim ();

         string                     tempTypeDesc = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Description.FieldLength));
         tempTypeDesc = tempTypeDesc.Trim ();

         DataCollectionCadTypeId    selCollection = DB.Get ().NewDataCollectionCadTypeId ();

         selCollection.SelectByTypeId (typeId);
         if (selCollection.Count == 0)
         {
            Transaction                transaction = DB.Get ().NewTransaction ();

            try
            {
               transaction.Start ();

               DataObjectCadTypeId        newObject = new DataObjectCadTypeId (selCollection);

               newObject.TypeId.Value = typeId;
               newObject.Name.Value = tempType;
               newObject.Description.Value = tempTypeDesc;
               newObject.ObjectKindId.Value = 0;

               newObject.Save (transaction);

               transaction.Commit ();
            }
            catch (Exception)
            {
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
      }


      /// <summary>
      /// Works like the overload above, but existence is judged by the id and kind pair, and a new
      /// row carries the given kind.
      /// </summary>
      public void                   AddType (int typeId, string type, int objectKindId)
      {
         string                     tempType = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Name.FieldLength));
         tempType = tempType.Trim ();

         string                     tempTypeDesc = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Description.FieldLength));
         tempTypeDesc = tempTypeDesc.Trim ();

         DataCollectionCadTypeId    selCollection = DB.Get ().NewDataCollectionCadTypeId ();

         selCollection.SelectByTypeIdObjectKindId (typeId, objectKindId);
         if (selCollection.Count == 0)
         {
            Transaction                transaction = DB.Get ().NewTransaction ();

            try
            {
               transaction.Start ();

               DataObjectCadTypeId        newObject = new DataObjectCadTypeId (selCollection);

               newObject.TypeId.Value = typeId;
               newObject.Name.Value = tempType;
               newObject.Description.Value = tempTypeDesc;
               newObject.ObjectKindId.Value = objectKindId;

               newObject.Save (transaction);

               transaction.Commit ();
            }
            catch (Exception)
            {
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
      }


      /// <summary>
      /// Looks the name up in the same truncated and trimmed form as AddType; in the else branch
      /// AddType repeats that lookup and inserts only when nothing matches, so the result is an
      /// existing or newly created id, or an exception.
      /// </summary>
      public int                    GetTypeId (string type)
      {
         int                        typeId = 0;

         string                     tempType = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Name.FieldLength));
         tempType = tempType.Trim ();

         DataCollectionCadTypeId    selCollection = DB.Get ().NewDataCollectionCadTypeId ();

         selCollection.SelectByName (tempType);
         if (selCollection.Count > 1)
         {
            typeId = selCollection[0].TypeId.Value;
         }
         else
         {
            typeId = AddType (type);
         }

         return typeId;
      }


      /// <summary>
      /// Kind-aware counterpart of GetTypeId(string), delegating to AddType(string, int) in the
      /// same way.
      /// </summary>
      public int                    GetTypeId (string type, int objectKindId)
      {
         int                        typeId = 0;

         string                     tempType = type.Substring (0, Math.Min (type.Length, DB.Get ().DataProviderCadTypeId.Name.FieldLength));
         tempType = tempType.Trim ();

         DataCollectionCadTypeId    selCollection = DB.Get ().NewDataCollectionCadTypeId ();

         selCollection.SelectByNameObjectKindId (tempType, objectKindId);
         if (selCollection.Count > 1)
         {
            typeId = selCollection[0].TypeId.Value;
         }
         else
         {
            typeId = AddType (type, objectKindId);
         }

         return typeId;
      }


      /// <summary>
      /// Upserts the attribute kind row keyed by attribute id, norm and language. A missing row is
      /// created; otherwise the first match has all five fields overwritten.
      /// </summary>
      public void                   AddAttributeKind (int attributeId, string name, string description, int normId, int languageId)
      {
         // check existence
         DataObjectCadAttributeId   newDataObject;
         DataCollectionCadAttributeId selCollection = DB.Get ().NewDataCollectionCadAttributeId ();

         selCollection.Select (attributeId, normId, languageId);
         if (selCollection.Count == 0)
         {
            newDataObject = new DataObjectCadAttributeId (selCollection);
         }
         else
         {
            newDataObject = selCollection[0];
            // For the master language, a name change is logged as a warning but still written
            // below; in other languages it is overwritten silently.
            if (languageId == Languages.MasterLanguageId && newDataObject.Name.Value != name) AppLogging.LogWarning ("Tried to overwrite attribute kind '" + newDataObject.Name.Value + "' with '" + name + "'!");
         }


         Transaction                transaction = DB.Get ().NewTransaction ();

         try
         {
            transaction.Start ();

            // save data object
            newDataObject.AttributeId.Value = attributeId;
            newDataObject.Description.Value = description;
            newDataObject.Name.Value = name;
            newDataObject.NormId.Value = normId;
            newDataObject.LanguageId.Value = languageId;
            newDataObject.Save (transaction);

            transaction.Commit ();
         }
         catch (Exception)
         {
            if (transaction.Active)
            {
               transaction.Cancel ();
            }
            throw;
         }
      }


      /// <summary>
      /// Inserts the kind and attribute pair only when it is absent, so repeated calls are no-ops.
      /// </summary>
      public void                   AddObjectAttributeRelation (int objectKindId, int attributeId)
      {
         // check existence
         DataCollectionObjectAttrSel selCollection = DB.Get ().NewDataCollectionObjectAttrSel ();

         selCollection.SelectByObjAttrId (objectKindId, attributeId);
         if (selCollection.Count == 0)
         {
            // new attribute assignment
            DataObjectObjectAttrSel    newDataObject = new DataObjectObjectAttrSel (selCollection);
            Transaction                transaction = DB.Get ().NewTransaction ();

            try
            {
               transaction.Start ();

               // save data object
               newDataObject.ObjectKindId.Value = objectKindId;
               newDataObject.AttributeId.Value = attributeId;

               newDataObject.Save (transaction);

               transaction.Commit ();
            }
            catch (Exception)
            {
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
      }


      /// <summary>
      /// The provider fills the two lists in parallel; the return value is simply
      /// objectKindIdList.Count after that call.
      /// </summary>
      public int                    GetMissingObjectAttributeRelations (ref List<int> objectKindIdList, ref List<int> attributeIdList)
      {
         DB.Get ().DataProviderObjectAttrSel.GetMissingObjectRelations (ref objectKindIdList, ref attributeIdList);

         return objectKindIdList.Count;
      }


      /// <summary>
      /// Value-kind counterpart of GetMissingObjectAttributeRelations, returning the kind list's
      /// count in the same way.
      /// </summary>
      public int                    GetMissingObjectValueRelations (ref List<int> objectKindIdList, ref List<int> valueKindIdList)
      {
         DB.Get ().DataProviderObjectValueSel.GetMissingObjectRelations (ref objectKindIdList, ref valueKindIdList);

         return objectKindIdList.Count;
      }


      /// <summary>
      /// Same check-then-insert as AddObjectAttributeRelation, applied to the kind and value-kind
      /// table.
      /// </summary>
      public void                   AddObjectValueRelation (int objectKindId, int valueKindId)
      {
         // check existence
         DataCollectionObjectValueSel selCollection = DB.Get ().NewDataCollectionObjectValueSel ();

         selCollection.SelectByObjectValueId (objectKindId, valueKindId);
         if (selCollection.Count == 0)
         {
            // new value assignment
            DataObjectObjectValueSel   newDataObject = new DataObjectObjectValueSel (selCollection);
            Transaction                transaction = DB.Get ().NewTransaction ();

            try
            {
               transaction.Start ();

               // save data object
               newDataObject.ObjectKindId.Value = objectKindId;
               newDataObject.ValueKindId.Value = valueKindId;

               newDataObject.Save (transaction);

               transaction.Commit ();
            }
            catch (Exception)
            {
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
      }


      /// <summary>
      /// Records the preview type of an object inside the caller's transaction: the object's first
      /// existing preview row is updated, otherwise a new one is added. Nothing is written when
      /// GetPreviewTypeId yields 0, which happens for kind 0 or an empty previewType.
      /// GetPreviewTypeId may commit a new preview type in a transaction of its own before this one
      /// writes.
      /// </summary>
      protected void                AddObjectPreview (Transaction transaction, int objectId, int objectKindId, string previewType)
      {
         int                        previewTypeId = 0, pictureId = 0;
         GetPreviewTypeId (objectKindId, previewType, ref previewTypeId, ref pictureId);
         if (previewTypeId > 0)
         {
            DataObjectCadObjectPreview    newDataObject;
            DataCollectionCadObjectPreview selCollection = DB.Get ().NewDataCollectionCadObjectPreview ();

            selCollection.SelectByObjectId (objectId);
            if (selCollection.Count > 0)
            {
               newDataObject = selCollection[0];
            }
            else
            {
               newDataObject = new DataObjectCadObjectPreview (selCollection);
            }

            try
            {
               // save preview type of object
               newDataObject.ObjectId.Value = objectId;
               newDataObject.PreviewTypeId.Value = previewTypeId;
               newDataObject.Save (transaction);
            }
            catch (Exception)
            {
               // A failure cancels the caller's transaction, so the caller's other work in it is
               // lost as well; the exception is rethrown.
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
      }


      /// <summary>
      /// Returns the preview type id stored for the object, or 0 when there is none. previewType
      /// receives its text only if a preview type row matches both that id and objectKindId;
      /// otherwise it stays empty.
      /// </summary>
      public int                    GetPreviewType (int objectId, int objectKindId, out string previewType)
      {
         previewType = string.Empty;
         int                        previewTypeId = 0;

         DataCollectionCadObjectPreview    selCollection = DB.Get ().NewDataCollectionCadObjectPreview ();

         // get PreviewTypeId
         selCollection.SelectByObjectId (objectId);
         // Only the object's first preview row is considered, the same row AddObjectPreview
         // updates.
         if (selCollection.Count > 0)
         {
            previewTypeId = selCollection[0].PreviewTypeId.Value;
         }

         // get PreviewType if PreviewTypeId is set
         if (previewTypeId > 0)
         {
            DataCollectionCadPreviewType selPreviewColl = DB.Get ().NewDataCollectionCadPreviewType ();
            selPreviewColl.Select (previewTypeId, objectKindId);
            if (selPreviewColl.Count > 0)
            {
               previewType = selPreviewColl[0].PreviewType.Value;
            }
         }
         return previewTypeId;
      }


      /// <summary>
      /// Finds or creates the preview type of a kind by name. Both outputs are 0 for kind 0 or for
      /// a null or empty name.
      /// </summary>
      protected void                GetPreviewTypeId (int objectKindId, string previewType, ref int previewTypeId, ref int pictureId)
      {
         previewTypeId = 0;
         pictureId = 0;

         if (objectKindId != 0 && !string.IsNullOrEmpty (previewType))
         {
            string                     idPreviewType = previewType;

            // Trimmed before cutting, in the opposite order to AddType. Example with a field
            // length of 8: "  Thumbnail " becomes "Thumbnail" and then "Thumbnai".
            idPreviewType = idPreviewType.Trim ();
            if (idPreviewType.Length > DB.Get ().DataProviderCadPreviewType.PreviewType.FieldLength)
            {
               idPreviewType = idPreviewType.Remove (DB.Get ().DataProviderCadPreviewType.PreviewType.FieldLength);
            }

            DataCollectionCadPreviewType    selCollection = DB.Get ().NewDataCollectionCadPreviewType ();

            // The lookup uses the trimmed and cut name, the same form that is stored when the
            // entry is created.
            selCollection.Select (objectKindId, idPreviewType);
            if (selCollection.Count > 0)
            {
               // return result
               previewTypeId = selCollection[0].PreviewTypeId.Value;
               pictureId = selCollection[0].PictureId.Value;
            }
            else
            {
               // create new entry in DB
               Transaction                transaction = DB.Get ().NewTransaction ();

               try
               {
                  // create new data object
                  transaction.Start ();
                  // A new type gets a fresh id and PictureId 0, so a newly created entry always
                  // reports pictureId 0.
                  DataObjectCadPreviewType   newDataObject = new DataObjectCadPreviewType (selCollection);
                  newDataObject.PreviewTypeId.NewId ();
                  newDataObject.ObjectKindId.Value = objectKindId;
                  newDataObject.PreviewType.Value = idPreviewType;
                  newDataObject.PictureId.Value = 0;
                  newDataObject.Save (transaction);

                  transaction.Commit ();

                  // return result
                  previewTypeId = newDataObject.PreviewTypeId.Value;
                  pictureId = newDataObject.PictureId.Value;
               }
               catch (Exception)
               {
                  // Outputs are reset to 0 before rethrowing, so a caller that catches the
                  // exception sees no half-created id through its ref variables.
                  previewTypeId = 0;
                  pictureId = 0;

                  if (transaction.Active)
                  {
                     transaction.Cancel ();
                  }

                  throw;
               }
            }
         }
      }


      /// <summary>
      /// Runs the substitution checks once per leaf user language, each time over that language and
      /// its ancestors, and logs the findings. The language header is logged before the group of
      /// errors and before the group of warnings, and only when that group is not empty.
      /// </summary>
      public void                   CheckConsistency ()
      {
         List<int>                  languageIdList;

         // get entire hierarchy list
         GetUserLanguageList (out languageIdList);

         foreach (int languageId in languageIdList)
         {
            List<int>                  languageHierarchyList;
            if (GetLanguageHierarchy (languageId, out languageHierarchyList) > 0)
            {
               string                     message = "";
               List<string>               errorMessageList = new List<string> ();
               List<string>               warningMessageList = new List<string> ();

               // Both checks append to the same two lists; the value check adds errors and the
               // rule check adds warnings.
               ConsistencyCheckSubstValue (languageHierarchyList, ref errorMessageList, ref warningMessageList);
               ConsistencyCheckSubstRule (languageHierarchyList, ref errorMessageList, ref warningMessageList);

               if ((errorMessageList.Count > 0) || (warningMessageList.Count > 0))
               {
                  GetConsistencyCheckLanguageHeader (languageHierarchyList, out message);
               }

               // output error messages
               if (errorMessageList.Count > 0)
               {
                  AppLogging.LogErrorMessage (message);
                  foreach (string errorMessageString in errorMessageList)
                  {
                     AppLogging.LogErrorMessage (errorMessageString);
                  }
               }

               // output warning messages
               if (warningMessageList.Count > 0)
               {
                  AppLogging.LogWarningMessage (message);
                  foreach (string warningMessageString in warningMessageList)
                  {
                     AppLogging.LogWarningMessage (warningMessageString);
                  }
               }
            }
         }
      }


      /// <summary>
      /// For each attribute that has substitution values, adds one error per value whose text
      /// repeats a text already seen earlier in the language list.
      /// </summary>
      private void                  ConsistencyCheckSubstValue (List<int> languageIdList, ref List<string> errorMessageList, ref List<string> warningMessageList)
      {
         // check duplicate substitution values
         List<int>                  substValueAttributeKindList;
         DB.Get ().DataProviderCadSubstValue.GetAttributeIdList (out substValueAttributeKindList);
         foreach (int attributeId in substValueAttributeKindList)
         {
            List<int>                  valueIdList;
            List<string>               valueList;
            List<int>                  duplicateValueIdList;
            List<string>               duplicateValueList;
            List<int>                  deletedValueIdList;

            GetSubstValueLists (attributeId, languageIdList, out valueIdList, out valueList, out duplicateValueIdList, out duplicateValueList, out deletedValueIdList);

            for (int index = 0; index < duplicateValueIdList.Count; ++index)
            {
               // Example entry: Report/summary: duplicate substitution value "Wall" (12).
               errorMessageList.Add ("Report/summary: duplicate substitution value \"" + duplicateValueList[index] + "\" (" + duplicateValueIdList[index] + ")");
            }
         }
      }


      /// <summary>
      /// Recomputes the same duplicate ids as ConsistencyCheckSubstValue, then adds a warning for
      /// each substitution rule that depends on one of them, naming the rule's value id and its
      /// substituted value id.
      /// </summary>
      private void                  ConsistencyCheckSubstRule (List<int> languageIdList, ref List<string> errorMessageList, ref List<string> warningMessageList)
      {
         // check duplicate substitution values
         List<int>                  substValueAttributeKindList;
         DB.Get ().DataProviderCadSubstValue.GetAttributeIdList (out substValueAttributeKindList);
         foreach (int attributeId in substValueAttributeKindList)
         {
            List<int>                  valueIdList;
            List<string>               valueList;
            List<int>                  duplicateValueIdList;
            List<string>               duplicateValueList;
            List<int>                  deletedValueIdList;

            GetSubstValueLists (attributeId, languageIdList, out valueIdList, out valueList, out duplicateValueIdList, out duplicateValueList, out deletedValueIdList);

            // check duplicate rules
            if (duplicateValueIdList.Count > 0)
            {
               DataCollectionCadSubstRule selCollection = DB.Get ().NewDataCollectionCadSubstRule ();

               selCollection.SelectDependentRules (duplicateValueIdList);
               for (int index = 0; index < selCollection.Count; ++index)
               {
                  warningMessageList.Add ("Report/summary: substitution rule with duplicate value (" + selCollection[index].ValueId.Value + ", " + selCollection[index].ValueSubstId.Value + ")");
               }
            }
         }
      }


      /// <summary>
      /// Splits an attribute's substitution values over a language list into first occurrences and
      /// duplicates by text. Languages are taken in list order, which from GetLanguageHierarchy
      /// means the given language first and then its ancestors, so a text seen in a child language
      /// wins over the same text in a parent. Example: [100, 10] with "Wall" as id 12 in 100 and as
      /// id 3 in 10 keeps 12 and reports 3 as a duplicate.
      /// </summary>
      private void                  GetSubstValueLists (int attributeId, List<int> languageIdList, out List<int> valueIdList, out List<string> valueList, out List<int> duplicateValueIdList, out List<string> duplicateValueList, out List<int> deletedValueIdList)
      {
         // set initial values
         valueIdList = new List<int> ();
         valueList = new List<string> ();
         duplicateValueIdList = new List<int> ();
         duplicateValueList = new List<string> ();
         deletedValueIdList = new List<int> ();

         // firstly look for SubstValue
         DataCollectionCadSubstValue selCollection = DB.Get ().NewDataCollectionCadSubstValue ();

         selCollection.SelectByLanguageIdList (attributeId, languageIdList);
         if (selCollection.Count > 0)
         {
            // categorize them in NotDeleted, DuplicateValue and Deleted
            foreach (int languageId in languageIdList)
            {
               List<int>                  tempValueIdList;
               List<string>               tempValueList;

               // GetValueList receives the ids collected so far and may extend deletedValueIdList;
               // a positive return means this language has values to classify.
               if (selCollection.GetValueList (languageId, valueIdList, ref deletedValueIdList, out tempValueIdList, out tempValueList) > 0)
               {
                  // check for duplicate values
                  for (int index = 0; index < tempValueList.Count; ++index)
                  {
                     // Matching is exact, ordinal and case-sensitive, through List.Contains on
                     // strings.
                     if (valueList.Contains (tempValueList[index]))
                     {
                        duplicateValueIdList.Add (tempValueIdList[index]);
                        duplicateValueList.Add (tempValueList[index]);
                     }
                     else
                     {
                        // add to list
                        valueIdList.Add (tempValueIdList[index]);
                        valueList.Add (tempValueList[index]);
                     }
                  }
               }
            }
         }
      }


      /// <summary>
      /// Builds the header from the ids in list order: [100, 10, 1] gives "Report/summary:
      /// consistency check for languages 100, 10, 1". An empty list gives an empty string.
      /// </summary>
      private void                  GetConsistencyCheckLanguageHeader (List<int> languageIdList, out string message)
      {
         message = "";
         if (languageIdList.Count > 0)
         {
            StringBuilder              tempMessage = new StringBuilder ();

            tempMessage.AppendFormat ("Report/summary: consistency check for languages {0}", languageIdList[0]);
            for (int index = 1; index < languageIdList.Count; ++index)
            {
               tempMessage.AppendFormat (", {0}", languageIdList[index]);
            }
            message = tempMessage.ToString ();
         }
      }


      /// <summary>
      /// Runs the value pass before the rule pass. Each pass commits its own transactions, so a
      /// failure in the second leaves the first pass's changes in place.
      /// </summary>
      public void                   PrepareDatabase ()
      {
         // implement all data preparation functions here
         PrepareSubstValue ();
         PrepareRule ();
      }


      /// <summary>
      /// Moves substitution values out of the user id range when an ancestor of their language also
      /// holds the same value id in the main or system language range. Each value id is handled
      /// once, even when several language rows share it. For a move, a new key is taken from the
      /// target range, and each row of the old id is recreated under it, the old row is deleted,
      /// and substitution rules and rule parameters are pointed to the new key.
      /// </summary>
      private void                  PrepareSubstValue ()
      {
         // create CadSubstValue and CadSubstRule over different language ranges

         // get language ranges: main: 1 <= id <= 9; system: 10 <= id <= 99; user: 100 <= id

         List<int>                  valueIdList = new List<int> ();
         DataCollectionCadSubstValue selCollectionCadSubstValue = DB.Get ().NewDataCollectionCadSubstValue ();
         DataCollectionCadSubstValue refCollection = DB.Get ().NewDataCollectionCadSubstValue ();
         DataCollectionCadSubstValue writeableCollection = DB.Get ().NewDataCollectionCadSubstValue ();

         // refCollection is only iterated here; moved rows are read through
         // selCollectionCadSubstValue and new rows go into writeableCollection, so the objects
         // added or deleted belong to collections other than the one being walked.
         refCollection.SelectByIdRange (LanguageModes.UserRegion.StartId, LanguageModes.UserRegion.LastId);
         foreach (DataObjectCadSubstValue userSubstValue in refCollection)
         {
            int                        valueId = userSubstValue.ValueId.Value;
            // Keeps the same value id from being handled again through its other language rows.
            if (!valueIdList.Contains (valueId))
            {
               valueIdList.Add (valueId);

               int                        newRangeId = GetRangeId (userSubstValue);
               // A result of -1 from GetRangeId means no row of this value id lies in language ids
               // 1 to 99, and the value stays where it is.
               if (newRangeId >= 0)
               {
                  // found valueId has new domain in, so move related values 
                  selCollectionCadSubstValue.Clear ();
                  selCollectionCadSubstValue.SelectByValueId (valueId);
                  // One key per value id, shared by all its language rows, so they stay linked
                  // under the new id.
                  int                        newKey = DB.Get ().DataProviderCadSubstValue.GetNewKeyForTable (newRangeId);
                  foreach (DataObjectCadSubstValue oneObject in selCollectionCadSubstValue)
                  {
                     // Each row moves in its own transaction, so its delete, insert, rule rewrite
                     // and parameter rewrite commit together or not at all; rows committed earlier
                     // stay moved if a later one fails.
                     Transaction                transaction = DB.Get ().NewTransaction ();
                     try
                     {
                        transaction.Start ();

                        // create new substitution value
                        DataObjectCadSubstValue    newObject = new DataObjectCadSubstValue (writeableCollection);
                        // Every field except the key is copied from the old row.
                        newObject.ValueId.Value = newKey;
                        newObject.AttributeId.Value = oneObject.AttributeId.Value;
                        newObject.Value.Value = oneObject.Value.Value;
                        newObject.LanguageId.Value = oneObject.LanguageId.Value;
                        newObject.LanguageState.Value = oneObject.LanguageState.Value;

                        // delete the old one
                        oneObject.Delete (transaction);

                        // save new substitution value
                        newObject.Save (transaction);

                        // correct substitution rules to point to the new value
                        CorrectSubstitutionRules (transaction, valueId, newKey);

                        // correct rule parameter substitution rule id
                        CorrectRuleParamSubstRule (transaction, valueId, newKey);

                        // finish
                        transaction.Commit ();
                     }
                     catch (Exception)
                     {
                        if (transaction.Active)
                        {
                           transaction.Cancel ();
                        }
                        throw;
                     }
                  }
               }
            }
         }
      }


      /// <summary>
      /// Walks the value's language hierarchy and, for each language, looks for a row with the same
      /// value id. Language ids 1 to 9 give the main range and 10 to 99 the system range. The last
      /// match wins, and the hierarchy ends at the root, so an outer ancestor overrides a nearer
      /// one: hits in 10 and in 1 give the main range. Without a hit in those bands the result is
      /// -1.
      /// </summary>
      private int                   GetRangeId (DataObjectCadSubstValue substValue)
      {
         DataCollectionCadSubstValue collectionCadSubstValue = DB.Get ().NewDataCollectionCadSubstValue ();
         List<int>                  languageHierarchyList = null;
         int                        rangeId = -1;

         // find language hierarchy
         GetLanguageHierarchy (substValue.LanguageId.Value, out languageHierarchyList);

         //  find value
         foreach (int oneLanguageId in languageHierarchyList)
         {
            collectionCadSubstValue.Clear();
            collectionCadSubstValue.SelectByValueId (substValue.ValueId.Value, oneLanguageId);
            foreach (DataObjectCadSubstValue oneSubstValue in collectionCadSubstValue)
            {
               if (1 <= oneSubstValue.LanguageId.Value && oneSubstValue.LanguageId.Value <= 9)
               {
                  rangeId = LanguageModes.Main.RangeId;
               }
               else if (10 <= oneSubstValue.LanguageId.Value && oneSubstValue.LanguageId.Value <= 99)
               {
                  rangeId = LanguageModes.SystemRegion.RangeId;
               }
            }
         }

         return rangeId;
      }


      /// <summary>
      /// Rewrites rule parameters that point at a substitution value: parameter 1, named
      /// subst_rule_id, whose text equals the old id gets the new id as text, so "412" becomes "9"
      /// for old 412 and new 9. The collection is saved in the caller's transaction, which is
      /// cancelled on failure.
      /// </summary>
      private void                  CorrectRuleParamSubstRule (Transaction transaction, int oldValueId, int newValueId)
      {
         // go through all rule parameters
         DataCollectionCadRuleParameter selCollection = DB.Get ().NewDataCollectionCadRuleParameter ();

         selCollection.SelectByParamNumberNameValue (1, "subst_rule_id", oldValueId.ToString ());

         try
         {
            foreach (DataObjectCadRuleParameter oneObject in selCollection)
            {
               oneObject.ParamValue.Value = newValueId.ToString ();
            }

            selCollection.Save (transaction);
         }
         catch (Exception)
         {
            if (transaction.Active)
            {
               transaction.Cancel ();
            }
            throw;
         }
      }


      /// <summary>
      /// Rule counterpart of PrepareSubstValue: a rule in the user id range whose id also exists in
      /// a main or system ancestor language is renumbered with a key from that range, and its
      /// parameters are moved to the new rule id.
      /// </summary>
      private void                  PrepareRule ()
      {
         // create CadRule and CadRuleParameter over different language ranges

         // get language ranges: main: 1 <= id <= 9; system: 10 <= id <= 99; user: 100 <= id
         // go through all rules
         List<int>                  ruleIdList = new List<int> ();
         DataCollectionCadRule      selCollectionCadRule = DB.Get ().NewDataCollectionCadRule ();
         DataCollectionCadRule      refCollection = DB.Get ().NewDataCollectionCadRule ();
         DataCollectionCadRule      writeableCollection = DB.Get ().NewDataCollectionCadRule ();

         refCollection.SelectByIdRange (LanguageModes.UserRegion.StartId, LanguageModes.UserRegion.LastId);
         foreach (DataObjectCadRule userRule in refCollection)
         {
            int                        ruleId = userRule.RuleId.Value;
            if (!ruleIdList.Contains (ruleId))
            {
               ruleIdList.Add (ruleId);

               // Uses the rule overload of GetRangeId, which applies the same 1 to 9 and 10 to 99
               // bands.
               int                        newRangeId = GetRangeId (userRule);
               if (newRangeId >= 0)
               {
                  // found ruleId has new domain in, so move related rules 
                  selCollectionCadRule.Clear ();
                  selCollectionCadRule.SelectByRuleId (ruleId);
                  // A single new key per rule id, shared by all of that rule's language rows.
                  int                        newKey = DB.Get ().DataProviderCadRule.GetNewKeyForTable (newRangeId);
                  foreach (DataObjectCadRule oneObject in selCollectionCadRule)
                  {
                     Transaction                transaction = DB.Get ().NewTransaction ();
                     try
                     {
                        transaction.Start ();

                        // create new rule
                        DataObjectCadRule          newObject = new DataObjectCadRule (writeableCollection);
                        // Kind, language and language state are copied; only the key changes.
                        newObject.RuleId.Value = newKey;
                        newObject.RuleKind.Value = oneObject.RuleKind.Value;
                        newObject.LanguageId.Value = oneObject.LanguageId.Value;
                        newObject.LanguageState.Value = oneObject.LanguageState.Value;

                        // delete the old one
                        oneObject.Delete (transaction);

                        // save new rule
                        newObject.Save (transaction);

                        // correct rule parameters
                        CorrectRuleParam (transaction, ruleId, newKey);

                        // finish
                        transaction.Commit ();
                     }
                     catch (Exception)
                     {
                        if (transaction.Active)
                        {
                           transaction.Cancel ();
                        }
                        throw;
                     }
                  }
               }
            }
         }
      }


      /// <summary>
      /// Same search as the value overload, keyed by rule id: the last matching language in
      /// hierarchy order decides, and -1 means no move.
      /// </summary>
      private int                   GetRangeId (DataObjectCadRule rule)
      {
         DataCollectionCadRule      collectionCadRule = DB.Get ().NewDataCollectionCadRule ();
         List<int>                  languageHierarchyList = null;
         int                        rangeId = -1;

         // find language hierarchy
         GetLanguageHierarchy (rule.LanguageId.Value, out languageHierarchyList);

         // find rule

         foreach (int oneLanguageId in languageHierarchyList)
         {
            collectionCadRule.Clear();
            collectionCadRule.SelectByRuleId (rule.RuleId.Value, oneLanguageId);
            foreach (DataObjectCadRule oneRule in collectionCadRule)
            {
               if (1 <= oneRule.LanguageId.Value && oneRule.LanguageId.Value <= 9)
               {
                  rangeId = LanguageModes.Main.RangeId;
               }
               else if (10 <= oneRule.LanguageId.Value && oneRule.LanguageId.Value <= 99)
               {
                  rangeId = LanguageModes.SystemRegion.RangeId;
               }
            }
         }

         return rangeId;
      }


      /// <summary>
      /// Moves each parameter of the old rule to the new id by copying it with every other field
      /// kept and deleting the original, all inside the caller's transaction. PrepareRule calls
      /// this once per rule row it moves.
      /// </summary>
      private void                  CorrectRuleParam (Transaction transaction, int oldRuleId, int newRuleId)
      {
         // go through all rule parameters
         DataCollectionCadRuleParameter    selCollection = DB.Get ().NewDataCollectionCadRuleParameter ();
         DataCollectionCadRuleParameter    writeableCollection = DB.Get ().NewDataCollectionCadRuleParameter ();

         selCollection.SelectByRuleId (oldRuleId);

         try
         {
            foreach (DataObjectCadRuleParameter oneParam in selCollection)
            {
               // create new rule parameter
               DataObjectCadRuleParameter newParam = new DataObjectCadRuleParameter (writeableCollection);

               newParam.RuleId.Value = newRuleId;
               newParam.ParamNo.Value = oneParam.ParamNo.Value;
               newParam.ParamName.Value = oneParam.ParamName.Value;
               newParam.ParamValue.Value = oneParam.ParamValue.Value;
               newParam.LanguageId.Value = oneParam.LanguageId.Value;
               newParam.LanguageState.Value = oneParam.LanguageState.Value;

               // delete the old one
               oneParam.Delete (transaction);

               // save new rule parameter
               newParam.Save (transaction);
            }
         }
         catch (Exception)
         {
            if (transaction.Active)
            {
               transaction.Cancel ();
            }
            throw;
         }
      }


      /// <summary>
      /// For each user-region language, examines its active substitution values and searches up the
      /// language tree for an active value of the same attribute with the same text. On a match,
      /// the user value's substitution rules are moved to the ancestor's value and the user value
      /// is marked Deleted, each match in its own transaction.
      /// </summary>
      public void                   CorrectUserSubstitutions ()
      {
         List<int>                  userLanguageIdList = new List<int> ();
         DB.Get ().LanguageTree.GetLanguageIdList (LanguageModes.UserRegion, ref userLanguageIdList);

         foreach (int languageId in userLanguageIdList)
         {
            // go through all substitution values of user language
            DataCollectionCadSubstValue selCollection = DB.Get ().NewDataCollectionCadSubstValue ();
            selCollection.SelectValues (languageId, LanguageStates.Active, false);
            foreach (DataObjectCadSubstValue substValueUser in selCollection)
            {
               // go through all language ancestors
               bool                       existenceInAncestor = false;
               // The search starts in the value's own language, so another active value with the
               // same text in that language also counts as a match.
               int                        ancestorLanguageId = substValueUser.LanguageId.Value;

               // go through substitution rules
               List<int>                  ignoreValueIdList = new List<int> ();
               // The value itself is excluded from the search; values whose text differs are added
               // as they are met, so later queries for higher languages skip them.
               ignoreValueIdList.Add (substValueUser.ValueId.Value);

               // Stops on a match, when the language id is not positive, or when no parent exists.
               while (!existenceInAncestor && (ancestorLanguageId > 0))
               {
                  // select all substitution values of all language ancestors to correct
                  DataCollectionCadSubstValue selCollectionAncestor = DB.Get ().NewDataCollectionCadSubstValue ();
                  selCollectionAncestor.SelectValues (substValueUser.AttributeId.Value, ancestorLanguageId, LanguageStates.Active, ignoreValueIdList, false);

                  foreach (DataObjectCadSubstValue substValueParent in selCollectionAncestor)
                  {
                     // Texts are compared with ==, which is ordinal and case-sensitive.
                     if (substValueParent.Value.Value == substValueUser.Value.Value)
                     {
                        Transaction                transaction = DB.Get ().NewTransaction ();
                        try
                        {
                           transaction.Start ();

                           // exchange substitution rules referencing the user value with the parent one
                           CorrectSubstitutionRules (transaction, substValueUser.ValueId.Value, substValueParent.ValueId.Value);

                           // declare user substitution value as substituted
                           substValueUser.LanguageState.Value = LanguageStates.Deleted;
                           // The user value is marked Deleted rather than removed, in the same
                           // transaction as the rule moves.
                           substValueUser.Save (transaction);

                           transaction.Commit ();
                        }
                        catch (Exception)
                        {
                           if (transaction.Active)
                           {
                              transaction.Cancel ();
                           }
                           throw;
                        }
                        // Set only after commit; together with the break it ends the search for
                        // this value.
                        existenceInAncestor = true;
                        break;
                     }
                     else
                     {
                        ignoreValueIdList.Add (substValueParent.ValueId.Value);
                     }
                  }

                  // look further in higher ancestor language
                  if (!existenceInAncestor)
                  {
                     // GetParentLanguageId returns false at the root; the flag is then set only to
                     // end the loop, not because a match was found.
                     existenceInAncestor = !DB.Get().LanguageTree.GetParentLanguageId (ancestorLanguageId, out ancestorLanguageId);
                  }
               }
            }
         }
      }


      /// <summary>
      /// Points all substitution rules from oldValueId to newValueId. Pass 0 handles rules whose
      /// ValueId is old and pass 1 rules whose ValueSubstId is old; each rule found is deleted and
      /// recreated with the old side replaced. Example: for rules (8, 9) and (5, 8), old 8 and new
      /// 3, pass 0 yields (3, 9) and pass 1 yields (5, 3).
      /// </summary>
      private void                  CorrectSubstitutionRules (Transaction transaction, int oldValueId, int newValueId)
      {
         for( int i=0; i<2; i++)
         {
            DataCollectionCadSubstRule selCollection = DB.Get().NewDataCollectionCadSubstRule();
            try 
            {
               if( i==0)
                  selCollection.SelectByValueId( oldValueId);
               else
                  selCollection.SelectByValueSubstId( oldValueId);
                  
               foreach (DataObjectCadSubstRule substRule in selCollection)
               {
                  // delete substitution rule
                  substRule.Delete (transaction);

                  // create new substitution rule

                  // if first run exchange ValueId
                  // if second run exchange ValueSubstId
                  if( i==0)
                     CreateNewSubstRule (transaction, newValueId, substRule.ValueSubstId.Value);
                  else
                     CreateNewSubstRule (transaction, substRule.ValueId.Value, newValueId);
               }
            }
            catch (Exception)
            {
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
      }


      /// <summary>
      /// Skips the insert when the pair already exists, so moving rules onto a value that already
      /// has the same rule merges them instead of duplicating them.
      /// </summary>
      private void                  CreateNewSubstRule (Transaction transaction, int valueId, int valueSubst)
      {
         // only if not already there
         if (!DB.Get().DataProviderCadSubstRule.Exists (valueId, valueSubst))
         {
            try 
            {
               DataObjectCadSubstRule substRule = new DataObjectCadSubstRule(DB.Get().NewDataCollectionCadSubstRule());

               // exchange valueId with new one
               substRule.ValueId.Value      = valueId;
               substRule.ValueSubstId.Value = valueSubst;

               substRule.Save (transaction);
            }
            catch (Exception)
            {
               if (transaction.Active)
               {
                  transaction.Cancel ();
               }
               throw;
            }
         }
      }


      /// <summary>
      /// Replaces the camera identified by project, variant and name: existing rows are deleted and
      /// a new one holding the bytes and their length is saved, with the delete and the insert
      /// committing together.
      /// </summary>
      public void                   SaveCamera (int projectId, int variantId, string name, byte[] data)
      {
         Transaction                transaction = DB.Get ().NewTransaction ();
         try
         {
            transaction.Start ();

            // check and delete if already one exists
            DataCollectionCadCamera    existingCollection = DB.Get ().NewDataCollectionCadCamera ();
            existingCollection.Select (projectId, variantId, name);
            if (existingCollection.Count > 0)
            {
               // delete camera
               existingCollection.Delete (transaction);
            }

            new DataObjectCadCamera (existingCollection)
            {
               // Size is taken from data.Length; a null array throws inside the try, so the
               // transaction is cancelled and the exception rethrown.
               ProjectId = { Value = projectId },
               VariantId = { Value = variantId },
               Name = { Value = name },
               Data = { Value = data },
               Size = { Value = data.Length }
            }.Save (transaction);

            transaction.Commit ();
         }
         catch (Exception)
         {
            if (transaction.Active)
            {
               transaction.Cancel ();
            }
            throw;
         }
      }


      /// <summary>
      /// Returns true only when a row exists with a non-null blob and a stored size above 0. Only
      /// the first matching row is read, and size comes from the stored Size column, not from the
      /// array length.
      /// </summary>
      public bool                   LoadCamera (int projectId, int variantId, string name, out byte[] data, out int size)
      {
         data = null;
         size = 0;
         DataCollectionCadCamera    collection = DB.Get ().NewDataCollectionCadCamera ();
         collection.Select (projectId, variantId, name);
         if (collection.Count > 0)
         {
            data = collection[0].Data.Value;
            size = collection[0].Size.Value;
         }
         return (data != null) && (size > 0);
      }


      /// <summary>
      /// Deletes every camera row matching the three keys; when none exists, the empty transaction
      /// is still started and committed.
      /// </summary>
      public void                   DeleteCamera (int projectId, int variantId, string name)
      {
         // delete BLoB
         Transaction                transaction = DB.Get ().NewTransaction ();
         try
         {
            transaction.Start ();

            DataCollectionCadCamera    collection = DB.Get ().NewDataCollectionCadCamera ();
            collection.Select (projectId, variantId, name);
            if (collection.Count > 0)
            {
               // delete camera
               collection.Delete (transaction);
            }

            transaction.Commit ();
         }
         catch (Exception)
         {
            if (transaction.Active)
            {
               transaction.Cancel ();
            }
            throw;
         }
      }


      /// <summary>
      /// Breadth-first walk from the master language over one SelectAll snapshot that returns the
      /// leaf languages, those without children. Example: master 1 has children 10 and 11, and 10
      /// has child 100. Round one queues 10 and 11, round two records 11 and queues 100, and round
      /// three records 100, giving [11, 100]. If the master has no children, it is its own only
      /// leaf.
      /// </summary>
      protected int                 GetUserLanguageList (out List<int> languageIdList)
      {
         // firstly all language hierarchies must be expanded (selected all language hierarchies)
         List<int>                  idList = new List<int> ();
         List<int>                  tempIdList = new List<int> ();
         DataCollectionLanguage     collection = null;
         languageIdList = new List<int> ();

         // set initial value
         idList.Add (Languages.MasterLanguageId);

         // select all
         collection = DB.Get ().NewDataCollectionLanguage ();
         collection.SelectAll ();

         // tempIdList gathers the next level while idList is being iterated, since a list
         // enumerated by foreach cannot be changed during the loop.
         while (idList.Count > 0)
         {
            foreach (int languageId in idList)
            {
               List<int>                  childrenIdList;

               if (collection.GetChildren (languageId, out childrenIdList) > 0)
               {
                  tempIdList.AddRange (childrenIdList);
               }
               else
               {
                  languageIdList.Add (languageId);
               }
            }

            // continue with children
            idList.Clear ();
            idList.AddRange (tempIdList);
            tempIdList.Clear ();
         }

         return languageIdList.Count;
      }


      /// <summary>
      /// Lists languageId and then its ancestors up to the root, such as 100, 10, 1, from a single
      /// SelectAll snapshot. The count is at least 1, since the start id is added even when it has
      /// no row.
      /// </summary>
      protected int                 GetLanguageHierarchy (int languageId, out List<int> languageIdList)
      {
         int                        currentId = languageId;
         DataCollectionLanguage     collection = null;
         languageIdList = new List<int> ();

         // select all
         collection = DB.Get ().NewDataCollectionLanguage ();
         collection.SelectAll ();

         // set start value
         languageIdList.Add (languageId);

         // GetParent overwrites currentId through its out parameter; the loop ends when it returns
         // false.
         while (collection.GetParent (currentId, out currentId))
         {
            // current the parent
            languageIdList.Add (currentId);
         }

         return languageIdList.Count;
      }
   }
}
