/*
 * Stores and reads calculation results for CAD drawings on top of AcDatabase: projects, variants,
 * buildings, storeys and objects, plus object values, formulas, attributes, relations, docu
 * numbers, surrogate ids, IFC GUID mappings, material substitutions and modifications. A
 * calculation run has a fixed order. IdentifyExistingReportData first marks the storeys and
 * objects already stored. AddObject then re-registers each object still present and removes it
 * from the marked lists, and it buffers an ObjectData entry that AddObjectValue,
 * AddObjectValueFormula, AddObjectAttribute and SetAttrTreeNode fill until CommitObjectData writes
 * them. DeleteObsoleteReportData, DeleteObsoleteStoreyData and DeleteObsoleteBuildings finally
 * remove whatever stayed marked. Most direct writes open their own Transaction, cancel it if it is
 * still active when an exception occurs, and rethrow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.IO;
using CutilDotNet.Translation;
using CutilDotNet.Types;
using CutilDotNet.Util;
using arDotNet.Model.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Holds per-run state in its list and dictionary fields, so one instance should serve one
    /// calculation run at a time. Init must succeed before any other member is used, because Init
    /// creates the reused collections and the reset helper.
    /// </summary>
    public class AcDatabaseCalc : AcDatabase
    {
        /// <summary>
        /// When true, AddObject, DeleteObsoleteReportData, DeleteObsoleteSubObjects and
        /// DeleteObject append CAD keys to the three statistics lists. It is switched by
        /// RecordModificationStatistics and starts false, so nothing is recorded until a caller
        /// asks for it.
        /// </summary>
        private bool recordModStatistics_ = false;
        /// <summary>
        /// These collection fields are created once in Init and reused by the method named in each
        /// field. Every call selects into the same collection and reads it right afterwards, so its
        /// rows are only meaningful until the next call of that method.
        /// </summary>
        DataCollectionCadDocuText cadDocuTextColl_GetDocuNumber;
        DataCollectionCadDocuText cadDocuTextColl_InitializeDocuNumberCounter;
        DataCollectionCadObject cadObjectColl_AddObject;
        DataCollectionCadObjectRelation cadObjectRelationColl_AddObjectObjectRelation;
        DataCollectionCadAttributeValue cadAttributeValueColl_GetAttributeValueId;
        DataCollectionCadObjectValue cadObjectValueColl_GetObjectValue;
        DataCollectionCadObjectKind cadObjectKindColl_GetObjectKindName;
        DataCollectionCadSurrogate cadSurrogateColl;
        /// <summary>
        /// Unlike the fields above, this one is not created in Init; IsObjectInDatabase creates it
        /// on first use.
        /// </summary>
        DataCollectionCadObject cadObjectColl_IsObjectInDatabase;
        private Dictionary<int, ObjectData> objectDataDictionary_ = new Dictionary<int, ObjectData>();
        /// <summary>
        /// Ids of objects that existed before the current run. IdentifyExistingReportData adds to
        /// it, while AddObject and MarkObjectsAsExisting remove from it. DeleteObsoleteReportData
        /// deletes whatever is still listed.
        /// </summary>
        private List<int> objectIdList_ = new List<int>();
        /// <summary>
        /// Storeys visited in this run. DeleteObsoleteStoreyData deletes every storey of the
        /// project and variant that is not listed here.
        /// </summary>
        private List<int> storeyIdList_ = new List<int>();
        /// <summary>
        /// Descendants of re-added objects, collected by IdentifyExistingSubObjects. AddObject
        /// takes an id back out when that child is added again; DeleteObsoleteSubObjects deletes
        /// the rest.
        /// </summary>
        private List<int> subObjectIdList_ = new List<int>();
        /// <summary>
        /// Only assigned when the base Init succeeds. The delete, reset and obsolete-data methods
        /// call through it, so they need a successful Init.
        /// </summary>
        private AcDatabaseReset databaseReset;
        /// <summary>
        /// CAD keys of new, modified and deleted objects for the current run. New and modified keys
        /// are appended without a duplicate check. Deleted keys are checked for duplicates in the
        /// two obsolete-data methods but not in DeleteObject.
        /// </summary>
        private List<string> newObjects_ = new List<string>(), modifiedObjects_ = new List<string>(), deletedObjects_ = new List<string>();

        #region lifecycle
        public override bool Init(string schema, int majorVersion, int majorVersionExt, DatabaseConnection.DatabaseType databaseType, string connectionString,
            string infoConnectionString, string languageName, bool maintenance)
        {
            // The base class sets up the connection, schema and language; its result is what Init
            // returns.
            bool ret = base.Init(schema, majorVersion, majorVersionExt, databaseType, connectionString, infoConnectionString, languageName, maintenance);
            if (ret)
            {
                // The reset helper is created only on success, so a failed Init leaves
                // databaseReset null.
                databaseReset = new AcDatabaseReset();
            }
            // The reused collections are created whatever the base Init returned.
            this.cadDocuTextColl_GetDocuNumber = DB.Get().NewDataCollectionCadDocuText();
            this.cadDocuTextColl_InitializeDocuNumberCounter = DB.Get().NewDataCollectionCadDocuText();
            this.cadObjectColl_AddObject = DB.Get().NewDataCollectionCadObject();
            this.cadObjectRelationColl_AddObjectObjectRelation = DB.Get().NewDataCollectionCadObjectRelation();
            this.cadAttributeValueColl_GetAttributeValueId = DB.Get().NewDataCollectionCadAttributeValue();
            this.cadObjectValueColl_GetObjectValue = DB.Get().NewDataCollectionCadObjectValue();
            this.cadObjectKindColl_GetObjectKindName = DB.Get().NewDataCollectionCadObjectKind();
            this.cadSurrogateColl = DB.Get().NewDataCollectionCadSurrogate();
            return ret;
        }
        #endregion

        #region public interface
        /// <summary>
        /// Returns the AttributeValueId of the first row matching the object kind, attribute and
        /// value text, or 0 when nothing matches. The collection is shared with GetAttributeValue,
        /// so either call replaces the other's rows.
        /// </summary>
        public int GetAttributeValueId(int objectKindId, int attributeId, string attributeValue)
        {
            int ret = 0;
            cadAttributeValueColl_GetAttributeValueId.SelectByObjectKindIdAttributeId(objectKindId, attributeId, attributeValue, 0);
            if (cadAttributeValueColl_GetAttributeValueId.Count > 0)
            {
                ret = cadAttributeValueColl_GetAttributeValueId[0].AttributeValueId.Value;
            }
            return ret;
        }

        /// <summary>
        /// Looks up the display name of a stored attribute value. With neutralName it uses the
        /// master language; otherwise it uses the current database language. It returns true only
        /// when a row was found and its name is not null.
        /// </summary>
        private bool GetAttributeValue(int attributeValueId, bool neutralName, out string attributeValue)
        {
            attributeValue = null;
            int langId = neutralName ? Languages.MasterLanguageId : DB.Get().LanguageInfo.Id;
            cadAttributeValueColl_GetAttributeValueId.SelectByAttributeValueId(attributeValueId, langId);
            if (cadAttributeValueColl_GetAttributeValueId.Count > 0)
            {
                attributeValue = cadAttributeValueColl_GetAttributeValueId[0].Name.Value;
            }
            return attributeValue != null;
        }

        /// <summary>
        /// Appends to the caller's lists without clearing them. Any id already present, including
        /// ids from before the call, is skipped, so attrValueList and attrValueIdList stay
        /// parallel. Because languages form the outer loop, an id found in several languages takes
        /// its name from the first language in LanguageInfoList. For example, if id 5 has an
        /// English and a German row and English comes first, the English name is used. The return
        /// value counts the whole id list, earlier entries included.
        /// </summary>
        public int GetAttributeValues(int objectKindId, int attributeId, ref List<string> attrValueList, ref List<int> attrValueIdList)
        {
            DataCollectionCadAttributeValue attrValueColl = DB.Get().NewDataCollectionCadAttributeValue();
            attrValueColl.SelectAttributeValues(objectKindId, attributeId, DB.Get().LanguageInfoList);
            // order of results is not guaranteed (esp. for PostgreSql!) - language must be outer loop for correct language sorting!
            foreach (LanguageInfo info in DB.Get().LanguageInfoList)
            {
                foreach (DataObjectCadAttributeValue elem in attrValueColl)
                {
                    if (elem.LanguageId.Value == info.Id && !attrValueIdList.Contains(elem.AttributeValueId.Value))
                    {
                        attrValueList.Add(elem.Name.Value);
                        attrValueIdList.Add(elem.AttributeValueId.Value);
                    }
                }
            }
            return attrValueIdList.Count;
        }

        // additional functionality for calculation
        public int GetDeletedCrafts(ref List<int> deletedCraftIdList)
        {
            // Clears the caller's list first, then fills it with each distinct craft id reported
            // as deleted across all languages. Each craft appears once even when it has a row per
            // language. Returns the number of distinct ids.
            DataCollectionCadCraft craftColl = DB.Get().NewDataCollectionCadCraft();
            deletedCraftIdList.Clear();
            craftColl.SelectDeleted(DB.Get().LanguageInfoList);
            foreach (DataObjectCadCraft elem in craftColl)
            {
                if (!deletedCraftIdList.Contains(elem.CraftId.Value))
                    deletedCraftIdList.Add(elem.CraftId.Value);
            }
            return deletedCraftIdList.Count;
        }

        /// <summary>
        /// Null unless InitDocuNumberDictionary has run. While it is set, GetDocuNumber looks keys
        /// up here instead of querying per object. ClearDocuNumberDictionary calls Clear on it, so
        /// it must follow InitDocuNumberDictionary.
        /// </summary>
        private DocuNumberDictionary docuNumberDictionary;
        public void InitDocuNumberDictionary(int projectId, int variantId)
        {
            // A fresh dictionary is loaded for the given project and variant, replacing any
            // earlier one.
            docuNumberDictionary = new DocuNumberDictionary();
            docuNumberDictionary.Load(projectId, variantId);
        }
        public void ClearDocuNumberDictionary()
        {
            docuNumberDictionary.Clear();
            docuNumberDictionary = null;
        }

        /// <summary>
        /// Returns the first or last docu number for a CAD object. When a key is given, the stored
        /// object decides the result. When the result would otherwise be 0, a first number comes
        /// from the counter of the project, variant, storey and object kind. When a positive number
        /// is known but no key is given, only the counter is raised to that number.
        /// </summary>
        public int GetDocuNumber(int projectId, int variantId, int storeyId, int objectKindId, string cadDbKey, bool firstNotLast, int currentDocuNumber)
        {
            // first / last docu number
            // currentDocuNumber == current docuNumber (first OR last) of cad object
            // NOTE: there are also current docuNumbers of objects that are contained by others (e. g. room heat ceilings), these are not stored in DB!!!
            // -> updateObject
            int ret = currentDocuNumber;
            // Takes the lookup path when no number is known yet or a key is given. Only a positive
            // or nonzero number without a key goes to the counter-raising branch below.
            if (ret == 0 || !String.IsNullOrEmpty(cadDbKey))
            {
                bool objectWasDeleted = false;
                if (!String.IsNullOrEmpty(cadDbKey))
                {  // first or last object
                    DocuNumber docuNumber = null;
                    // Without a loaded dictionary, each key costs one query.
                    if (this.docuNumberDictionary == null) 
                    {   // use single requests ...
                        DataCollectionCadObject coll = DB.Get().NewDataCollectionCadObject();
                        // Storey 0 means the storey is unknown, so the search covers the whole
                        // project and variant by CAD id.
                        if (storeyId == 0)
                            coll.SelectObjectByCadId(projectId, variantId, cadDbKey);
                        else
                            coll.SelectObject(cadDbKey, storeyId);
                        if (coll.Count > 0)
                            docuNumber = new DocuNumber(coll[0].DocuText.Value, coll[0].ObjectKindId.Value);
                    }
                    else // ... or the dictionary.
                    {
                        // A key missing from the dictionary is handled like a key missing from the
                        // database.
                        if (!this.docuNumberDictionary.TryGetValue( cadDbKey, out docuNumber ))
                            docuNumber = null;
                    }

                    if (docuNumber != null)
                    {
                        // If the stored kind differs from the requested kind, the stored numbers
                        // are ignored and ret keeps currentDocuNumber.
                        if (docuNumber.ObjectKindId == objectKindId)
                        {
                            ret = firstNotLast ? docuNumber.First : docuNumber.Last;
                        }
                    }
                    else
                    {
                        // The key is not stored. The counter is ensured here, and the flag
                        // prevents a second, redundant check in the new-number branch below.
                        InitializeDocuNumberCounter(projectId, variantId, storeyId, objectKindId);
                        objectWasDeleted = true;
                    }
                }
                // Only a first number is generated. A last number that is still 0 is returned as
                // 0.
                if (ret == 0 && firstNotLast)
                {   // new object (ID unknown)
                    if (!objectWasDeleted)
                    {
                        InitializeDocuNumberCounter(projectId, variantId, storeyId, objectKindId);
                    }
                    // Whatever LastDocuNr holds in the first row after GetNewDocuTextNumber
                    // becomes the new number.
                    this.cadDocuTextColl_GetDocuNumber.GetNewDocuTextNumber(projectId, variantId, storeyId, objectKindId);
                    if (this.cadDocuTextColl_GetDocuNumber.Count > 0)
                    {
                        ret = this.cadDocuTextColl_GetDocuNumber[0].LastDocuNr.Value;
                    }
                }
            }
            else
            {   // modified object but docuNumber unknown!
                // Reached when a nonzero number is known and no key is given. Only a positive
                // first number updates the counter; otherwise ret stays currentDocuNumber.
                if (currentDocuNumber > 0 && firstNotLast)
                {   // existing object
                    InitializeDocuNumberCounter(projectId, variantId, storeyId, objectKindId);
                    this.cadDocuTextColl_GetDocuNumber.Select(projectId, variantId, storeyId, objectKindId);
                    // The counter only moves up. With a counter of 9 and current 12 it becomes 12;
                    // with a counter of 15 it stays 15. Either way the method returns 12.
                    if (this.cadDocuTextColl_GetDocuNumber.Count > 0 && this.cadDocuTextColl_GetDocuNumber[0].LastDocuNr.Value < currentDocuNumber)
                    {
                        Transaction ta = DB.Get().NewTransaction();
                        try
                        {
                            ta.Start();
                            this.cadDocuTextColl_GetDocuNumber[0].LastDocuNr.Value = currentDocuNumber;
                            this.cadDocuTextColl_GetDocuNumber[0].Save(ta);
                            ta.Commit();
                        }
                        catch (Exception)
                        {
                            if (ta.Active)
                            {
                                ta.Cancel();
                            }
                            throw;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the stored surrogate id for a named object. When none exists, it stores and
        /// returns a starting value of 1 if ignoreNull is set, or 0 otherwise. It shares
        /// cadSurrogateColl with SetSurrogateId.
        /// </summary>
        public int GetSurrogateId(int projectId, int variantId, string objectName, bool ignoreNull)
        {
            int ret = ignoreNull ? 1 : 0;
            this.cadSurrogateColl.Select(projectId, variantId, objectName);
            if (this.cadSurrogateColl.Count > 0)
            {
                ret = this.cadSurrogateColl[0].SurrogateId.Value;
            }
            else
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    // The new row is created in cadSurrogateColl, so it is saved through the same
                    // collection the lookup used.
                    DataObjectCadSurrogate surrogate = new DataObjectCadSurrogate(this.cadSurrogateColl);
                    surrogate.ProjectId.Value = projectId;
                    surrogate.VariantId.Value = variantId;
                    surrogate.ObjectName.Value = objectName;
                    surrogate.SurrogateId.Value = ret;
                    surrogate.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// Stores a surrogate id but never lowers an existing one. With 5 stored, passing 3 keeps 5
        /// and passing 8 writes 8. When no row exists, the given id is inserted as is.
        /// </summary>
        public void SetSurrogateId(int projectId, int variantId, string objectName, int surrogateId)
        {
            this.cadSurrogateColl.Select(projectId, variantId, objectName);
            if (this.cadSurrogateColl.Count > 0)
            {
                if (this.cadSurrogateColl[0].SurrogateId.Value < surrogateId)
                {
                    Transaction ta = DB.Get().NewTransaction();
                    try
                    {
                        ta.Start();
                        this.cadSurrogateColl[0].SurrogateId.Value = surrogateId;
                        this.cadSurrogateColl[0].Save(ta);
                        ta.Commit();
                    }
                    catch (Exception)
                    {
                        if (ta.Active)
                        {
                            ta.Cancel();
                        }
                        throw;
                    }
                }
            }
            else
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    DataObjectCadSurrogate surrogate = new DataObjectCadSurrogate(this.cadSurrogateColl);
                    surrogate.ProjectId.Value = projectId;
                    surrogate.VariantId.Value = variantId;
                    surrogate.ObjectName.Value = objectName;
                    surrogate.SurrogateId.Value = surrogateId;
                    surrogate.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes every surrogate id row of the project and variant in a single transaction.
        /// </summary>
        public void DeleteAllSurrogateIds(int projectId, int variantId)
        {
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                DB.Get().DataProviderCadSurrogate.DeleteSurrogateIds(ta, projectId, variantId);
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
        }

        /// <summary>
        /// Rejects NaN and both infinities and puts the case name in error; a valid value gets an
        /// empty error. Callers replace a rejected value with 0 and log it, so invalid doubles are
        /// never buffered.
        /// </summary>
        private bool IsDoubleValueValid(double value, out string error)
        {
            if (double.IsNaN(value))
            {
                error = "NaN";
                return false;
            }
            if (double.IsNegativeInfinity(value))
            {
                error = "NegativeInfinity";
                return false;
            }
            if (double.IsPositiveInfinity(value))
            {
                error = "PositiveInfinity";
                return false;
            }
            if (double.IsInfinity(value))
            {
                error = "Infinity";
                return false;
            }
            error = String.Empty;
            return true;
        }
        /// <summary>
        /// Creates the docu number counter row with LastDocuNr 0 only when none exists for the
        /// project, variant, storey and kind. Repeated calls are therefore harmless. It uses its
        /// own collection so it does not disturb the rows GetDocuNumber is reading.
        /// </summary>
        private void InitializeDocuNumberCounter(int projectId, int variantId, int storeyId, int objectKindId)
        {
            this.cadDocuTextColl_InitializeDocuNumberCounter.Select(projectId, variantId, storeyId, objectKindId);
            if (this.cadDocuTextColl_InitializeDocuNumberCounter.Count == 0)
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    DataObjectCadDocuText text = new DataObjectCadDocuText(this.cadDocuTextColl_InitializeDocuNumberCounter);
                    text.ProjectId.Value = projectId;
                    text.VariantId.Value = variantId;
                    text.StoreyId.Value = storeyId;
                    text.ObjectKindId.Value = objectKindId;
                    text.LastDocuNr.Value = 0;
                    text.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Registers a CAD object for the current run and returns its id. A positive objectId finds
        /// the row by id; otherwise the row is found by CAD key and storey. No match creates a row
        /// with a new id, one match reuses it, and more than one match throws. All fields are
        /// overwritten and saved, and a fresh ObjectData buffer is opened for the following Add*
        /// calls.
        /// </summary>
        public int AddObject(string cadDbKey, long cadTime, int objectId, int objectKindId, int typeId, string previewType, string docuText, int storeyId, int parentId)
        {
            int ret = 0;
            // A known database id takes precedence over the CAD key and storey, so a caller can
            // re-register an object whose key has changed.
            if (objectId > 0)
                this.cadObjectColl_AddObject.SelectByObjectId(objectId);
            else
                this.cadObjectColl_AddObject.SelectObject(cadDbKey, storeyId);
            DataObjectCadObject obj;
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                if (cadObjectColl_AddObject.Count == 0)
                {
                    obj = new DataObjectCadObject(cadObjectColl_AddObject);
                    // A new id is drawn before the fields are filled, so ret below already holds
                    // it.
                    obj.ObjectId.NewId();
                    if (recordModStatistics_)
                        newObjects_.Add(cadDbKey);
                }
                else if (cadObjectColl_AddObject.Count == 1)
                {
                    obj = cadObjectColl_AddObject[0];
                    // Only objects marked as existing from the previous run get their stored
                    // formulas deleted and their children collected. Those children are then
                    // deleted at the end of the run unless AddObject is called for them again.
                    if (objectIdList_.Contains(obj.ObjectId.Value) || subObjectIdList_.Contains(obj.ObjectId.Value))
                    {
                        // Deletes the old formula rows inside the same transaction as the object
                        // save, so a failure rolls both back.
                        DB.Get().DataProviderCadObjectFormulaBase.DeleteByObjectId(ta, obj.ObjectId.Value);
                        IdentifyExistingSubObjects(obj.ObjectId.Value);
                    }
                    // Unmarking the object keeps DeleteObsoleteReportData and
                    // DeleteObsoleteSubObjects from deleting it.
                    objectIdList_.Remove(obj.ObjectId.Value);
                    subObjectIdList_.Remove(obj.ObjectId.Value);

                    if (recordModStatistics_)
                        modifiedObjects_.Add(obj.CadId.Value);
                }
                else
                {
                    // Thrown inside the try, so the catch cancels the started transaction before
                    // the exception leaves.
                    throw new ApplicationException("no unique object with cadDbKey " + cadDbKey);
                }
                ret = obj.ObjectId.Value;
                obj.CadId.Value = cadDbKey;
                obj.CadTime.Value = cadTime;
                obj.DocuText.Value = docuText;
                obj.ObjectKindId.Value = objectKindId;
                obj.ParentId.Value = parentId;
                obj.StoreyId.Value = storeyId;
                obj.TypeId.Value = typeId;
                obj.Save(ta);
                // A preview is written only for a non-empty previewType, and it uses the same
                // transaction as the object.
                if (!String.IsNullOrEmpty(previewType))
                {
                    AddObjectPreview(ta, ret, objectKindId, previewType);
                }
                ta.Commit();
                // The buffer entry is made only after a successful commit. If the id is already
                // buffered, the old entry and anything added to it but not yet committed are
                // discarded and a warning is logged.
                if (this.objectDataDictionary_.ContainsKey(ret))
                {
                    AppLogging.LogWarning("AddObject: ObjectId '" + ret.ToString() + "' assigned twice!");
                    this.objectDataDictionary_[ret] = new ObjectData(ret);
                }
                else
                {
                    this.objectDataDictionary_.Add(ret, new ObjectData(ret));
                }
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
            return ret;
        }
        /// <summary>
        /// Buffers a value in the object's ObjectData instead of writing it. The row is matched on
        /// object, value kind and craft; a match is reused with IsDeleted cleared, otherwise a new
        /// row gets a new id. Returns ObjectValueId, or -1 when the object was not added by
        /// AddObject since the last CommitObjectData.
        /// </summary>
        public int AddObjectValue(int objectDbId, int valueKindId, int craftId, double value)
        {
            ObjectData data = null;
            if (this.objectDataDictionary_.TryGetValue(objectDbId, out data))
            {
                DataObjectCadObjectValue objValue = data.Values.Find(objectDbId, valueKindId, craftId);
                if (objValue == null)
                {
                    objValue = new DataObjectCadObjectValue(data.Values);
                    objValue.ObjectValueId.NewId();
                    objValue.ObjectId.Value = objectDbId;
                    objValue.ValueKindId.Value = valueKindId;
                    objValue.CraftId.Value = craftId;
                }
                else
                {
                    objValue.IsDeleted = false;
                }
                string error = string.Empty;
                if (!IsDoubleValueValid(value, out error))
                {
                    // NaN or an infinity is stored as 0, and the log message names the case,
                    // object and value kind.
                    value = 0;
                    string message = string.Format("arDotNet.AcCalcDb.AddObjectValue: {0} (objectDbId == {1} / valueKindId == {2})", error, objectDbId, valueKindId);
                    CutilDotNet.Util.AppLogging.LogRC(ErrorType.CaptionCollision, message);
                }
                objValue.Value.Value = value;
                return objValue.ObjectValueId.Value;
            }
            return -1;
        }
        /// <summary>
        /// Reads the database, not the pending buffer, so values added since the last
        /// CommitObjectData are not visible here. It returns true and fills both refs from the
        /// first matching row; otherwise both refs stay untouched.
        /// </summary>
        public bool GetObjectValue(int objectDbId, int valueKindId, int craftId, ref double value, ref int objectValueId)
        {
            bool ret = false;
            this.cadObjectValueColl_GetObjectValue.SelectByObjectIdValueKindIdCraftId(objectDbId, valueKindId, craftId);
            if (this.cadObjectValueColl_GetObjectValue.Count > 0)
            {
                value = this.cadObjectValueColl_GetObjectValue[0].Value.Value;
                objectValueId = this.cadObjectValueColl_GetObjectValue[0].ObjectValueId.Value;
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Buffers a formula row keyed by object, object value, craft, id and part; a match is
        /// reused with IsDeleted cleared. Docu text, formula, value and geometry are always
        /// overwritten. It does nothing when the object is not buffered.
        /// </summary>
        public void AddObjectValueFormula(int objectDbId, int objectValueId, int craftId, int id, int part, string docuText, string formula, double value, byte[] geometry)
        {
            ObjectData data = null;
            if (this.objectDataDictionary_.TryGetValue(objectDbId, out data))
            {
                DataObjectCadObjectFormula objFormula = data.Formulas.Find(objectDbId, objectValueId, craftId, id, part);
                if (objFormula == null)
                {
                    objFormula = new DataObjectCadObjectFormula(data.Formulas);
                    objFormula.ObjectId.Value = objectDbId;
                    objFormula.ObjectValueId.Value = objectValueId;
                    objFormula.CraftId.Value = craftId;
                    objFormula.Id.Value = id;
                    objFormula.Part.Value = part;
                }
                else
                {
                    objFormula.IsDeleted = false;
                }
                string error = string.Empty;
                if (!IsDoubleValueValid(value, out error))
                {
                    value = 0;
                    string message = string.Format("arDotNet.AcCalcDb.AddObjectValueFormula: {0} (objectDbId == {1} / objectValueId == {2} / docuText == \"{3}\")", error, objectDbId, objectValueId, docuText);
                    CutilDotNet.Util.AppLogging.LogRC(ErrorType.CaptionCollision, message);
                }
                objFormula.DocuText.Value = docuText;
                objFormula.Formula.Value = formula;
                objFormula.Value.Value = value;
                // A null geometry is stored as an empty array with size 0. GetGeometryFromDb skips
                // rows whose GeometrySize is 0.
                if (geometry != null)
                {
                    objFormula.Geometry.Value = geometry;
                    objFormula.GeometrySize.Value = geometry.Length;
                }
                else
                {
                    objFormula.Geometry.Value = new byte[0];
                    objFormula.GeometrySize.Value = 0;
                }
            }
        }
        public void AddObjectValueFormulaGeometry(int objectDbId, int objectValueId, int craftId, int id, int part, byte[] geometry)
        {
            // Stores geometry only: docu text and formula are empty and the value is 0.
            // GetGeometryFromDb marks such rows as geometry-only because the docu text is empty.
            AddObjectValueFormula(objectDbId, objectValueId, craftId, id, part, String.Empty, String.Empty, 0.0, geometry);
        }
        /// <summary>
        /// Buffers one attribute row per object and attribute id; a match is reused with IsDeleted
        /// cleared. An attributeValueId of 0 means the free text in value applies, and
        /// GetObjectAttribute reads it that way. Returns ObjectAttributeId, or -1 when the object
        /// is not buffered.
        /// </summary>
        public int AddObjectAttribute(int objectDbId, int attributeId, string value, int attributeValueId)
        {
            ObjectData data = null;
            if (this.objectDataDictionary_.TryGetValue(objectDbId, out data))
            {
                DataObjectCadObjectAttribute obj = data.Attributes.Find(objectDbId, attributeId);
                if (obj == null)
                {
                    obj = new DataObjectCadObjectAttribute(data.Attributes);
                    obj.ObjectAttributeId.NewId();
                    obj.ObjectId.Value = objectDbId;
                    obj.AttributeId.Value = attributeId;
                }
                else
                {
                    obj.IsDeleted = false;
                }
                obj.AttributeValueId.Value = attributeValueId;
                obj.Value.Value = value;
                return obj.ObjectAttributeId.Value;
            }
            return -1;
        }
        /// <summary>
        /// Writes every buffered object through ObjectData.Commit, then empties the buffer. After
        /// that, Add* calls for these ids return -1 until AddObject is called for them again.
        /// </summary>
        public void CommitObjectData()
        {
            foreach (ObjectData obj in this.objectDataDictionary_.Values)
            {
                obj.Commit();
            }
            this.objectDataDictionary_.Clear();
        }
        /// <summary>
        /// Buffers an attribute tree node keyed by object, parent, type and name; a match is reused
        /// with IsDeleted cleared. SubType and value are overwritten. Returns the node id, or -1
        /// when the object is not buffered.
        /// </summary>
        public int SetAttrTreeNode(int objectDbId, int parentId, string type, int subType, string name, string value)
        {
            ObjectData data = null;
            if (this.objectDataDictionary_.TryGetValue(objectDbId, out data))
            {
                DataObjectCadObjectAttrTree node = data.AttrTreeNodes.Find(objectDbId, parentId, type, name);
                if (node == null)
                {
                    node = new DataObjectCadObjectAttrTree(data.AttrTreeNodes);
                    node.Id.NewId();
                    node.ObjectId.Value = objectDbId;
                    node.ParentId.Value = parentId;
                    node.Type.Value = type;
                    node.Name.Value = name;
                }
                else
                {
                    node.IsDeleted = false;
                }
                node.SubType.Value = subType;
                node.Value.Value = value;
                return node.Id.Value;
            }
            return -1;
        }

        /// <summary>
        /// Stores a relation between two objects. Either id being 0 throws before anything is read.
        /// </summary>
        public int AddObjectObjectRelation(int objectId, int objectId2, int relationId)
        {
            int ret = 0;
            if (objectId == 0 || objectId2 == 0)
            {
                throw new ApplicationException("AddObjectObjectRelation: objectId oder objectId2 ist 0!");
            }
            this.cadObjectRelationColl_AddObjectObjectRelation.SelectByObjectIdObjectId2(objectId, objectId2);
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                // A new pair gets a new id and is marked unique.
                if (this.cadObjectRelationColl_AddObjectObjectRelation.Count == 0)
                {
                    DataObjectCadObjectRelation objRelation = new DataObjectCadObjectRelation(this.cadObjectRelationColl_AddObjectObjectRelation);
                    objRelation.Id.NewId();
                    ret = objRelation.Id.Value;
                    objRelation.IsUnique.Value = true;
                    objRelation.ObjectId.Value = objectId;
                    objRelation.ObjectId2.Value = objectId2;
                    objRelation.RelationId.Value = relationId;
                    objRelation.Save(ta);
                }
                else
                {
                    // Every stored row of the pair gets the new relation id. IsUnique becomes
                    // false for all of them when there are two or more rows. The id of the last
                    // row saved is returned.
                    bool isUnique = this.cadObjectRelationColl_AddObjectObjectRelation.Count == 1;
                    foreach (DataObjectCadObjectRelation objRelation in this.cadObjectRelationColl_AddObjectObjectRelation)
                    {
                        objRelation.RelationId.Value = relationId;
                        objRelation.IsUnique.Value = isUnique;
                        objRelation.Save(ta);
                        ret = objRelation.Id.Value;
                    }
                }
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
            return ret;
        }

        /// <summary>
        /// Appends the options of a norm and craft to three parallel lists. If an object kind and
        /// value kind pair is already listed, the row is skipped, so the first value for a pair
        /// wins. The return value is the number of rows read, not the number added.
        /// </summary>
        public int GetCraftConfiguration(int normId, int craftId,
            ref List<int> objKindList, ref List<int> valKindList, ref List<double> valList)
        {
            DataCollectionCadOption coll = DB.Get().NewDataCollectionCadOption();
            coll.SelectOptionByCraftId(normId, craftId);
            foreach (DataObjectCadOption elem in coll)
            {
                // A pair is skipped only if the same pair is already in the lists; the three lists
                // stay parallel.
                bool listed = false;
                for (int i = 0; i < objKindList.Count && !listed; ++i)
                {
                    listed = objKindList[i] == elem.ObjectKindId.Value && valKindList[i] == elem.ValueKindId.Value;
                }
                if (!listed)
                {
                    objKindList.Add(elem.ObjectKindId.Value);
                    valKindList.Add(elem.ValueKindId.Value);
                    valList.Add(elem.Value.Value);
                }
            }
            return coll.Count;
        }

        /// <summary>
        /// Appends every craft that is not deleted, with its name in the first language of
        /// LanguageInfoList that has the craft. The craft id list stays duplicate-free and parallel
        /// to the name list. Returns the total count, earlier entries included.
        /// </summary>
        public int GetAllCrafts(ref List<int> craftIdList, ref List<string> craftNameList)
        {
            List<int> deletedCraftIdList = new List<int>();
            GetDeletedCrafts(ref deletedCraftIdList);
            // order of results is not guaranteed (esp. for PostgreSql!) - language must be outer loop for correct language sorting!
            foreach (LanguageInfo info in DB.Get().LanguageInfoList)
            {
                DataCollectionCadCraft coll = DB.Get().NewDataCollectionCadCraft();
                // we need all crafts - for export
                coll.SelectByLanguageId(info.Id, deletedCraftIdList);

                foreach (DataObjectCadCraft elem in coll)
                {
                    if (!craftIdList.Contains(elem.CraftId.Value))
                    {
                        craftIdList.Add(elem.CraftId.Value);
                        craftNameList.Add(elem.Name.Value);
                    }
                }
            }
            return craftIdList.Count;
        }
        /// <summary>
        /// Tries each norm and language pair in NormLanguageList order and returns the first name
        /// found, or an empty string.
        /// </summary>
        public string GetObjectKindName(int objectKindId)
        {
            string retStr = String.Empty;
            foreach (NormLanguage normLanguage in DB.Get().NormLanguageList)
            {
                this.cadObjectKindColl_GetObjectKindName.Select(objectKindId, normLanguage.Norm.Id, normLanguage.LanguageInfo.Id);
                if (this.cadObjectKindColl_GetObjectKindName.Count > 0)
                {
                    retStr = this.cadObjectKindColl_GetObjectKindName[0].Name.Value;
                    break;
                }
            }
            return retStr;
        }
        /// <summary>
        /// Replaces the output with the CAD keys from cadDbKeyList that belong to objects on the
        /// given storeys. Keys are queried in pages of 100 starting at offset i, so 250 keys take
        /// three queries at offsets 0, 100 and 200. If either input list is empty, the output stays
        /// empty.
        /// </summary>
        public void FilterObjectsByStoreyIdList(List<string> cadDbKeyList, List<int> storeyIdList, ref List<string> filteredCadDbKeyList)
        {
            filteredCadDbKeyList.Clear();
            if (cadDbKeyList.Count > 0 && storeyIdList.Count > 0)
            {
                DataCollectionCadObject coll = DB.Get().NewDataCollectionCadObject();
                for (int i = 0; i < cadDbKeyList.Count; i += 100)
                {
                    coll.SelectByCadIdList(storeyIdList, cadDbKeyList, i, 100);
                    for (int j = 0; j < coll.Count; j++)
                    {
                        filteredCadDbKeyList.Add(coll[j].CadId.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Creates or updates the project with this number under the current norm and returns its
        /// id. A new project gets a new id and CatOwner and CatVersion 0. The id is read before
        /// saving.
        /// </summary>
        public int CheckProjectInDb(string number, string name, string description)
        {
            int projectId = 0;
            DataCollectionCadProject coll = DB.Get().NewDataCollectionCadProject();
            coll.SelectByNumber(DB.Get().Norm.Id, number);
            DataObjectCadProject proj;
            if (coll.Count == 0)
            {
                proj = new DataObjectCadProject(coll);
                proj.ProjectId.NewId();
                proj.NormId.Value = DB.Get().Norm.Id;
                proj.CatOwner.Value = 0;
                proj.CatVersion.Value = 0;
            }
            else
            {
                proj = coll[0];
            }
            projectId = proj.ProjectId.Value;
            // The description is cut to the provider's field length; with a length of 255, a
            // 300-character text keeps its first 255 characters.
            if (description.Length > DB.Get().DataProviderCadProject.Description.FieldLength)
            {
                description = description.Substring(0, DB.Get().DataProviderCadProject.Description.FieldLength);
            }
            Transaction ta = DB.Get().NewTransaction();
            {
                try
                {
                    ta.Start();
                    proj.Number.Value = number;
                    proj.Name.Value = name;
                    proj.Description.Value = description;
                    proj.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
            return projectId;
        }

        /// <summary>
        /// Returns 0 when no project has the number under the current norm and throws when several
        /// do.
        /// </summary>
        public int GetProjectId(string number)
        {
            int projectId = 0;
            DataCollectionCadProject coll = DB.Get().NewDataCollectionCadProject();
            coll.SelectByNumber(DB.Get().Norm.Id, number);
            if (coll.Count == 1)
            {
                projectId = coll[0].ProjectId.Value;
            }
            else if (coll.Count > 1)
            {
                throw new ApplicationException("No unique project " + number);
            }
            return projectId;
        }

        /// <summary>
        /// Fills number and name only when the project exists; otherwise the refs keep their values
        /// and false is returned.
        /// </summary>
        public bool GetProject(int projectId, ref string projectNumber, ref string projectName)
        {
            DataCollectionCadProject coll = DB.Get().NewDataCollectionCadProject();
            coll.SelectByProjectId(projectId);
            bool ret = coll.Count > 0;
            if (ret)
            {
                projectNumber = coll[0].Number.Value;
                projectName = coll[0].Name.Value;
            }
            return ret;
        }

        /// <summary>
        /// Fills name and project id only when the variant exists.
        /// </summary>
        public bool GetVariant(int variantId, ref string variantName, ref int projectId)
        {
            DataCollectionCadVariant coll = DB.Get().NewDataCollectionCadVariant();
            coll.SelectByVariantId(variantId);
            bool ret = coll.Count > 0;
            if (ret)
            {
                variantName = coll[0].Name.Value;
                projectId = coll[0].ProjectId.Value;
            }
            return ret;
        }

        /// <summary>
        /// Returns the id of the named variant, creating it when absent with the given calcVersion,
        /// an empty BaudProject and BaudVariant 0. An existing variant keeps its stored
        /// calcVersion. More than one match throws.
        /// </summary>
        public int GetVariantOfProject(int projectId, string name, int calcVersion)
        {
            int variantId = 0;
            DataCollectionCadVariant coll = DB.Get().NewDataCollectionCadVariant();
            coll.SelectByProjectIdName(projectId, name);
            if (coll.Count == 0)
            {
                DataObjectCadVariant variant = new DataObjectCadVariant(coll);
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    variant.VariantId.NewId();
                    variant.ProjectId.Value = projectId;
                    variant.Name.Value = name;
                    variant.CalcVersion.Value = calcVersion;
                    variant.BaudProject.Value = "";
                    variant.BaudVariant.Value = 0;
                    variantId = variant.VariantId.Value;
                    variant.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
            else if (coll.Count == 1)
            {
                variantId = coll[0].VariantId.Value;
            }
            else
            {
                throw new ApplicationException("No unique variant of " + name);
            }
            return variantId;
        }

        /// <summary>
        /// Returns 0 when the variant does not exist.
        /// </summary>
        public int GetCalcVersionOfVariant(int projectId, int variantId)
        {
            int calcVersion = 0;
            DataCollectionCadVariant coll = DB.Get().NewDataCollectionCadVariant();
            coll.SelectVariant(projectId, variantId);
            if (coll.Count > 0)
            {
                calcVersion = coll[0].CalcVersion.Value;
            }
            return calcVersion;
        }

        /// <summary>
        /// Returns true only after the new calcVersion has been committed; a missing variant
        /// returns false without writing.
        /// </summary>
        public bool SetCalcVersionOfVariant(int projectId, int variantId, int calcVersion)
        {
            bool ok = false;
            DataCollectionCadVariant coll = DB.Get().NewDataCollectionCadVariant();
            coll.SelectVariant(projectId, variantId);
            if (coll.Count > 0)
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    coll[0].CalcVersion.Value = calcVersion;
                    coll[0].Save(ta);
                    ta.Commit();
                    ok = true;
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
            return ok;
        }

        /// <summary>
        /// Returns 0 when no building has the name and throws when several do.
        /// </summary>
        public int GetBuildingId(int projectId, int variantId, string name)
        {
            int buildingId = 0;
            DataCollectionCadBuilding coll = DB.Get().NewDataCollectionCadBuilding();
            coll.SelectByProjectIdVariantIdName(projectId, variantId, name);
            if (coll.Count == 1)
            {
                buildingId = coll[0].BuildingId.Value;
            }
            else if (coll.Count > 1)
            {
                throw new ApplicationException("No unique building " + name);
            }
            return buildingId;
        }

        /// <summary>
        /// Returns 0 when no storey of the building has the name and throws when several do.
        /// </summary>
        public int GetStoreyId(int buildingId, string name)
        {
            int storeyId = 0;
            DataCollectionCadStorey coll = DB.Get().NewDataCollectionCadStorey();
            coll.SelectUniqueStorey(buildingId, name);
            if (coll.Count == 1)
            {
                storeyId = coll[0].StoreyId.Value;
            }
            else if (coll.Count > 1)
            {
                throw new ApplicationException("No unique storey " + name);
            }
            return storeyId;
        }

        /// <summary>
        /// Creates or updates a building by project, variant and name and returns its id. When
        /// several rows match, the first is updated without an error, unlike GetBuildingId.
        /// </summary>
        public int CheckBuildingInDb(int projectId, int variantId, string name, string description, double niveau)
        {
            DataCollectionCadBuilding coll = DB.Get().NewDataCollectionCadBuilding();
            coll.SelectByProjectIdVariantIdName(projectId, variantId, name);
            DataObjectCadBuilding bui;
            if (coll.Count == 0)
            {
                bui = new DataObjectCadBuilding(coll);
                bui.BuildingId.NewId();
            }
            else
            {
                bui = coll[0];
            }
            int ret = bui.BuildingId.Value;
            Transaction ta = DB.Get().NewTransaction();
            {
                try
                {
                    ta.Start();
                    bui.ProjectId.Value = projectId;
                    bui.VariantId.Value = variantId;
                    bui.Name.Value = name;
                    bui.Description.Value = description;
                    bui.Niveau.Value = niveau;
                    bui.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// Creates or updates the named storey of a building and returns its id. Only name and
        /// building are written here; the dimensions are set by UpdateStoreyInDb.
        /// </summary>
        public int CheckStoreyInDb(int buildingId, string storeyName)
        {
            int ret = 0;
            DataCollectionCadStorey coll = DB.Get().NewDataCollectionCadStorey();
            coll.SelectUniqueStorey(buildingId, storeyName);
            DataObjectCadStorey stor;
            if (coll.Count > 0)
            {
                stor = coll[0];
            }
            else
            {
                stor = new DataObjectCadStorey(coll);
                stor.StoreyId.NewId();
            }
            ret = stor.StoreyId.Value;
            Transaction ta = DB.Get().NewTransaction();
            {
                try
                {
                    ta.Start();
                    stor.StoreyId.Value = ret;
                    stor.Name.Value = storeyName;
                    stor.BuildingId.Value = buildingId;
                    stor.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs once per storey per run. It adds the storey to storeyIdList_, which protects it
        /// from DeleteObsoleteStoreyData. It also marks all of the storey's objects as deletion
        /// candidates in objectIdList_, and AddObject or MarkObjectsAsExisting must clear them
        /// again.
        /// </summary>
        public void IdentifyExistingReportData(int storeyId)
        {
            if (!storeyIdList_.Contains(storeyId))
            {
                storeyIdList_.Add(storeyId);
                DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
                objectColl.SelectByStoreyId(storeyId);
                foreach (DataObjectCadObject e in objectColl)
                {
                    if (!objectIdList_.Contains(e.ObjectId.Value))
                        objectIdList_.Add(e.ObjectId.Value);
                }
            }
        }

        public void IdentifyExistingReportData(int projectId, int variantId, string cadDbKey, bool append)
        {
            int objectId = 0;

            // Resolves the CAD key to an object id; only a positive id goes on, so an unknown key
            // changes no state, not even the reset.
            GetObjectId(projectId, variantId, cadDbKey, out objectId); 

            if (objectId > 0)
                IdentifyExistingReportData(objectId, append);
        }
        /// <summary>
        /// determine all objects recursively, that might be deleted after the report calculation (not used by CAD objects).
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="append"></param>
        public void IdentifyExistingReportData(int objectId, bool append)
        {

            // Without append, all run state is reset first, the statistics included. The object is
            // then marked and each child is visited recursively with append set, so the whole
            // subtree becomes a deletion candidate.
            if (objectId > 0)
            {
                if (!append)
                    ResetExistingReportData();

                objectIdList_.Add(objectId);
                DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
                objectColl.SelectChildren(objectId);
                foreach (DataObjectCadObject obj in objectColl)
                {
                    IdentifyExistingReportData(obj.ObjectId.Value, true);
                }
            }
        }
        /// <summary>
        /// Unmarks the objects with these keys on one storey, together with all their descendants,
        /// so DeleteObsoleteReportData keeps them. Keys are queried in pages of 1000; 2500 keys
        /// take three queries.
        /// </summary>
        public void MarkObjectsAsExisting(int storeyId, List<string> cadDbKeyList)
        {
            if (cadDbKeyList.Count > 0)
            {
                DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
                for (int i = 0; i < cadDbKeyList.Count; i += 1000)
                {
                    objectColl.SelectByCadIdList(storeyId, cadDbKeyList, i, 1000);
                    if (objectColl.Count > 0)
                    {
                        List<int> idList = new List<int>(objectColl.Count);
                        foreach (DataObjectCadObject obj in objectColl)
                        {
                            idList.Add(obj.ObjectId.Value);
                        }

                        RemoveChildrenFromObjectIdList(idList);
                    }
                    objectColl.Clear();
                }
            }
        }
        /// <summary>
        /// Sets CadTime to 0 for the objects with these keys on any storey of the project and
        /// variant. All pages are saved inside one transaction, so a failure leaves every time
        /// unchanged.
        /// </summary>
        public void ResetCadTime(int projectId, int variantId, List<string> cadDbKeyList)
        {
            if (cadDbKeyList.Count > 0)
            {
                List<int> storeyIdList = new List<int>();
                GetStoreyIdList(projectId, variantId, ref storeyIdList);

                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
                    for (int i = 0; i < cadDbKeyList.Count; i += 1000)
                    { 
                        objectColl.SelectByCadIdList(storeyIdList, cadDbKeyList, i, 1000);
                        foreach (DataObjectCadObject obj in objectColl)
                        {
                            obj.CadTime.Value = 0;
                        }
                        objectColl.Save(ta);
                        objectColl.Clear();
                    }
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }
        /// <summary>
        /// Descends to the children of the whole list first and recurses level by level until a
        /// level has no children, then removes this level's ids from objectIdList_. An entire
        /// subtree is unmarked this way.
        /// </summary>
        private void RemoveChildrenFromObjectIdList(List<int> objectIdList)
        {
            if (objectIdList.Count > 0)
            {
                DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
                objectColl.SelectChildren(objectIdList);
                if (objectColl.Count > 0)
                {
                    List<int> newObjectIdList = new List<int>(objectColl.Count);
                    foreach (DataObjectCadObject obj in objectColl)
                    {
                        newObjectIdList.Add(obj.ObjectId.Value);
                    }
                    RemoveChildrenFromObjectIdList(newObjectIdList);
                }
                foreach (int objectId in objectIdList)
                {
                    objectIdList_.Remove(objectId);
                }
            }
        }
        /// <summary>
        /// Clears the modification statistics as well as the three run lists, so a new run starts
        /// with empty statistics.
        /// </summary>
        public void ResetExistingReportData()
        {
            ClearModificationStatistics();
            objectIdList_.Clear();
            storeyIdList_.Clear();
            subObjectIdList_.Clear();
        }
        /// <summary>
        /// Deletes what the run did not touch. Sub-objects are handled first in their own
        /// transaction, then the objects still marked in objectIdList_, and finally unused object
        /// types.
        /// </summary>
        public void DeleteObsoleteReportData()
        {
            DeleteObsoleteSubObjects();

            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                // CAD keys are read before deleting because the rows no longer exist afterwards.
                if (recordModStatistics_)
                {
                    DataCollectionCadObject objColl = DB.Get().NewDataCollectionCadObject();
                    objColl.SelectObjects(objectIdList_);
                    foreach (DataObjectCadObject obj in objColl)
                    {
                        if (!deletedObjects_.Contains(obj.CadId.Value))
                            deletedObjects_.Add(obj.CadId.Value);
                    }
                }
                this.databaseReset.DeleteObjectList(objectIdList_);
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
            // Cleared only after a successful commit; on failure the marks remain for another
            // attempt.
            objectIdList_.Clear();

            DeleteUnusedObjectTypes();
        }
        /// <summary>
        /// Deletes every storey of the project and variant that is not in storeyIdList_, together
        /// with its data, in one transaction. If no storey was visited through
        /// IdentifyExistingReportData, all of them are deleted.
        /// </summary>
        public void DeleteObsoleteStoreyData(int projectId, int variantId)
        {
            DataCollectionCadStorey storeyColl = DB.Get().NewDataCollectionCadStorey();
            storeyColl.SelectStoreys(projectId, variantId);
            if (storeyColl.Count > 0)
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    foreach (DataObjectCadStorey stor in storeyColl)
                    {
                        if (!this.storeyIdList_.Contains(stor.StoreyId.Value))
                        {
                            this.databaseReset.DeleteStoreyData(ta, stor.StoreyId.Value);
                            stor.Delete(ta);
                        }
                    }
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the buildings of the project and variant that no longer have any storey. With
        /// buildings 1, 2 and 3 and storeys referring to 1 and 3, only building 2 is deleted.
        /// Nothing is written when every building still has a storey.
        /// </summary>
        public void DeleteObsoleteBuildings(int projectId, int variantId)
        {
            DataCollectionCadBuilding buildingColl = DB.Get().NewDataCollectionCadBuilding();
            buildingColl.SelectByProjectIdVariantId(projectId, variantId);
            if (buildingColl.Count > 0)
            {
                List<int> buildingIdList = new List<int>();
                foreach (DataObjectCadBuilding bui in buildingColl)
                {
                    buildingIdList.Add(bui.BuildingId.Value);
                }
                DataCollectionCadStorey storeyColl = DB.Get().NewDataCollectionCadStorey();
                storeyColl.SelectByBuildingIdList(buildingIdList);
                foreach (DataObjectCadStorey stor in storeyColl)
                {
                    buildingIdList.Remove(stor.BuildingId.Value);
                }
                if (buildingIdList.Count > 0)
                {
                    Transaction ta = DB.Get().NewTransaction();
                    try
                    {
                        ta.Start();
                        foreach (DataObjectCadBuilding bui in buildingColl)
                        {
                            if (buildingIdList.Contains(bui.BuildingId.Value))
                            {
                                bui.Delete(ta);
                            }
                        }
                        ta.Commit();
                    }
                    catch (Exception)
                    {
                        if (ta.Active)
                        {
                            ta.Cancel();
                        }
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Adds each child of the object to subObjectIdList_ once and hands the list to
        /// GetChildrenOfObject for that child. A child already listed is skipped together with its
        /// subtree.
        /// </summary>
        private void IdentifyExistingSubObjects(int objectId)
        {
            DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
            objectColl.SelectChildren(objectId);
            foreach (DataObjectCadObject obj in objectColl)
            {
                if (!subObjectIdList_.Contains(obj.ObjectId.Value))
                {
                    subObjectIdList_.Add(obj.ObjectId.Value);
                    GetChildrenOfObject(obj.ObjectId.Value, ref subObjectIdList_);
                }
            }
            objectColl.Clear();
        }
        /// <summary>
        /// Deletes the collected sub-objects and empties subObjectIdList_. DeleteObsoleteReportData
        /// calls it first, but it may also be called on its own.
        /// </summary>
        public void DeleteObsoleteSubObjects()
        {
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                if (recordModStatistics_)
                {
                    DataCollectionCadObject objColl = DB.Get().NewDataCollectionCadObject();
                    objColl.SelectObjects(subObjectIdList_);
                    foreach (DataObjectCadObject obj in objColl)
                    {
                        if (!deletedObjects_.Contains(obj.CadId.Value))
                            deletedObjects_.Add(obj.CadId.Value);
                    }
                }
                this.databaseReset.DeleteObjectList(this.subObjectIdList_);
                subObjectIdList_.Clear();
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
        }
        /// <summary>
        /// Gathers the type id list from the object provider and passes it to DeleteObsoleteTypes
        /// in one transaction.
        /// </summary>
        private void DeleteUnusedObjectTypes() // like craft or date ...
        {
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                List<int> typeIdList = new List<int>();
                DB.Get().DataProviderCadObject.GetTypeIdList(ref typeIdList);
                DB.Get().DataProviderCadTypeId.DeleteObsoleteTypes(ta, typeIdList);
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
        }

        /// <summary>
        /// Throws when the storey does not exist, so a caller must create it first, for example
        /// with CheckStoreyInDb. The name is used only in that message and is not saved. roomHeight
        /// is written to RawHeight.
        /// </summary>
        public void UpdateStoreyInDb(int storeyId, int number, string name, double start, double height, double roomHeight, double widthFloor, double widthCeiling)
        {
            DataCollectionCadStorey coll = DB.Get().NewDataCollectionCadStorey();
            coll.SelectByStoreyId(storeyId);
            if (coll.Count == 0)
            {
                throw new ApplicationException("No storey with id = " + storeyId.ToString() + " (" + name + ")");
            }
            DataObjectCadStorey sto = coll[0];

            Transaction ta = DB.Get().NewTransaction();
            {
                try
                {
                    ta.Start();
                    sto.Number.Value = number;
                    sto.Start.Value = start;
                    sto.Height.Value = height;
                    sto.RawHeight.Value = roomHeight;
                    sto.FloorWidth.Value = widthFloor;
                    sto.CeilingWidth.Value = widthCeiling;
                    sto.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns true and sets value only when exactly one option row matches. Zero or several
        /// rows leave value unchanged.
        /// </summary>
        public bool GetOption(int normId, int craftId, int objectKindId, int valueKindId, ref double value)
        {
            bool ret = false;
            DataCollectionCadOption coll = DB.Get().NewDataCollectionCadOption();
            coll.SelectOption(normId, craftId, objectKindId, valueKindId);
            if (coll.Count == 1)
            {
                value = coll[0].Value.Value;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Delegates directly to the object provider, which fills the caller's list.
        /// </summary>
        public void GetFreeObjects(int projectId, int variantId, bool includeChildren, ref List<string> cadDbKeyList)
        {
            DB.Get().DataProviderCadObject.GetFreeObjectList(projectId, variantId, includeChildren, ref cadDbKeyList);
        }

        /// <summary>
        /// With findSubKeys, any object whose CAD id starts with cadDbKey counts; otherwise only an
        /// exact CAD id does.
        /// </summary>
        public bool IsObjectInDatabase(int projectId, int variantId, string cadDbKey, bool findSubKeys)
        {
            bool ret = false;
            if (this.cadObjectColl_IsObjectInDatabase == null)
            {
                this.cadObjectColl_IsObjectInDatabase = DB.Get().NewDataCollectionCadObject();
            }
            if (findSubKeys)
            {
                this.cadObjectColl_IsObjectInDatabase.SelectObjectsByCadIdPrefix(projectId, variantId, cadDbKey);
            }
            else
            {
                this.cadObjectColl_IsObjectInDatabase.SelectObjectByCadId(projectId, variantId, cadDbKey);
            }
            if (this.cadObjectColl_IsObjectInDatabase.Count > 0)
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Removes from the list every key already stored on a storey of the project and variant,
        /// so only unknown keys remain. Found keys are collected first and removed afterwards,
        /// because the paging offsets index into the list being queried. Without storeys, the list
        /// is left unchanged.
        /// </summary>
        public void RemoveExistingObjectsFromList(int projectId, int variantId, ref List<string> cadDbKeyList)
        {
            if (cadDbKeyList.Count > 0)
            {
                List<int> storeyIdList = new List<int>();
                GetStoreyIdList(projectId, variantId, ref storeyIdList);

                if (storeyIdList.Count > 0)
                {
                    List<string> localCadDbKeyList = new List<string>();
                    DataCollectionCadObject cadObjectColl = DB.Get().NewDataCollectionCadObject();
                    for (int i = 0; i < cadDbKeyList.Count; i += 1000)
                    {
                        cadObjectColl.SelectByCadIdList(storeyIdList, cadDbKeyList, i, 1000);
                        foreach (DataObjectCadObject obj in cadObjectColl)
                        {
                            localCadDbKeyList.Add(obj.CadId.Value);
                        }
                        cadObjectColl.Clear();
                    }
                    foreach (string objKey in localCadDbKeyList)
                    {
                        cadDbKeyList.Remove(objKey);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the object by CAD key on the project's storeys and returns its building and storey
        /// names. GetStoreyList fills four lists whose entries line up by index, so position i of a
        /// matching storey id also gives the names.
        /// </summary>
        public bool GetBuildingAndStorey(int projectId, int variantId, string cadDbKey, ref string building, ref string storey)
        {
            bool ret = false;
            List <int> buildingIdList = new List<int>();
            List <string> buildingNameList = new List<string>();
            List <int> storeyIdList = new List<int>();
            List <string> storeyNameList = new List<string>();
            GetStoreyList(projectId, variantId, ref buildingIdList, ref buildingNameList, ref storeyIdList, ref storeyNameList);
            if (storeyIdList.Count > 0)
            {
                DataCollectionCadObject coll = DB.Get().NewDataCollectionCadObject();
                coll.SelectByCadIdStoreyIdList(cadDbKey, storeyIdList);
                if (coll.Count > 0)
                {
                    for (int i = 0; i < storeyIdList.Count; i++)
                    {
                        if (storeyIdList[i] == coll[0].StoreyId.Value)
                        {
                            building = buildingNameList[i];
                            storey = storeyNameList[i];
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the free text when the stored AttributeValueId is 0; otherwise it returns the
        /// name of the referenced value in the master or current language. It returns false when
        /// the key, the object or the attribute is missing.
        /// </summary>
        public bool GetObjectAttribute(int projectId, int variantId, string cadDbKey, int attributeId, bool neutralName, ref string value)
        {
            bool ret = false;
            int objectId = 0;

            GetObjectId(projectId, variantId, cadDbKey, out objectId);

            if (objectId > 0)
            {
                DataCollectionCadObjectAttribute coll = DB.Get().NewDataCollectionCadObjectAttribute();
                coll.SelectByObjectIdAttributeId(objectId, attributeId);
                if (coll.Count > 0)
                {
                    if (coll[0].AttributeValueId.Value == 0)
                    {
                        value = coll[0].Value.Value;
                        ret = true;
                    }
                    else
                    {
                        ret = GetAttributeValue(coll[0].AttributeValueId.Value, neutralName, out value);
                    }
                }
            }
            return ret;
        }

        // ifcGuid
        public Hashtable ReadIfcGuids(int projectId, int variantId)
        {
            // Maps each GUID to its CAD id; if a GUID occurs more than once, its first row is
            // kept.
            Hashtable guidMappingTable = new Hashtable();
            DataCollectionCadIfcMapping varCollection = DB.Get().NewDataCollectionCadIfcMapping();
            varCollection.Select(projectId, variantId);
            foreach (DataObjectCadIfcMapping obj in varCollection)
            {
                if (!guidMappingTable.ContainsKey(obj.Guid.Value))
                {
                    guidMappingTable.Add(obj.Guid.Value, obj.CadId.Value);
                }
            }
            return guidMappingTable;
        }
        /// <summary>
        /// Sets cadId only when a mapping for the GUID exists.
        /// </summary>
        public bool GetCadIdFromIfcGuidMapping(int projectId, int variantId, string guid, ref string cadId)
        {
            bool ret = false;
            DataCollectionCadIfcMapping varCollection = DB.Get().NewDataCollectionCadIfcMapping();
            varCollection.SelectByGuid(projectId, variantId, guid);
            if (varCollection.Count > 0)
            {
                cadId = varCollection[0].CadId.Value;
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Sets guid only when a mapping for the CAD id exists.
        /// </summary>
        public bool GetGuidFromIfcGuidMapping(int projectId, int variantId, string cadId, ref string guid)
        {
            bool ret = false;
            DataCollectionCadIfcMapping varCollection = DB.Get().NewDataCollectionCadIfcMapping();
            varCollection.SelectByCadId(projectId, variantId, cadId);
            if (varCollection.Count > 0)
            {
                guid = varCollection[0].Guid.Value;
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// An existing mapping for the GUID wins and its CAD id is returned. Otherwise newCadId is
        /// stored and returned. If storing fails, cadId is set to an empty string before the
        /// exception is rethrown.
        /// </summary>
        public void SetOrGetCadIfcMapping(int projectId, int variantId, string newCadId, string guid, ref string cadId)
        {
            DataCollectionCadIfcMapping varCollection = DB.Get().NewDataCollectionCadIfcMapping();
            varCollection.SelectByGuid(projectId, variantId, guid);
            if (varCollection.Count == 0)
            {
                cadId = newCadId;
                Transaction ta = DB.Get().NewTransaction();
                {
                    try
                    {
                        ta.Start();
                        DataObjectCadIfcMapping elem = new DataObjectCadIfcMapping(varCollection);
                        elem.ProjectId.Value = projectId;
                        elem.VariantId.Value = variantId;
                        elem.CadId.Value = newCadId;
                        elem.Guid.Value = guid;
                        elem.Save(ta);
                        ta.Commit();
                    }
                    catch (Exception)
                    {
                        cadId = String.Empty;
                        if (ta.Active)
                        {
                            ta.Cancel();
                        }
                        throw;
                    }
                }
            }
            else
            {
                cadId = varCollection[0].CadId.Value;
            }
        }

        // arSubst
        public void AddUnknownSubstitutionValue(int projectId, int variantId, int attributeId, string value)
        {
            // Inserts the unknown value only when the same project, variant, attribute and value
            // is not stored yet.
            DataCollectionCadSubstUnknown coll = DB.Get().NewDataCollectionCadSubstUnknown();
            coll.SelectValues(projectId, variantId, attributeId, value);
            if (coll.Count == 0)
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    DataObjectCadSubstUnknown elem = new DataObjectCadSubstUnknown(coll);
                    elem.ProjectId.Value = projectId;
                    elem.VariantId.Value = variantId;
                    elem.AttributeId.Value = attributeId;
                    elem.Value.Value = value;
                    elem.Save(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }
        /// <summary>
        /// Deletes all rows matching the exact value in one transaction.
        /// </summary>
        public void DeleteUnknownSubstitutionValue(int projectId, int variantId, int attributeId, string value)
        {
            DataCollectionCadSubstUnknown coll = DB.Get().NewDataCollectionCadSubstUnknown();
            coll.SelectValues(projectId, variantId, attributeId, value);
            if (coll.Count > 0)
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    coll.Delete(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }
        public void DeleteUnknownSubstitutionValues(int projectId, int variantId, int attributeId)
        {
            DataCollectionCadSubstUnknown coll = DB.Get().NewDataCollectionCadSubstUnknown();
            // AttributeIdNone widens the deletion to every attribute of the project and variant.
            if (attributeId == DB.Get().AttributeIdNone)
            {
                coll.SelectValues(projectId, variantId);
            }
            else
            {
                coll.SelectValues(projectId, variantId, attributeId);
            }
            if (coll.Count > 0)
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    coll.Delete(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }
        /// <summary>
        /// Finds the master-language rows with this value. For each, it tries the languages in
        /// LanguageInfoList order and takes the first translation whose state is Active.
        /// translation stays untouched when none is found.
        /// </summary>
        public bool GetTranslationOfSubstValue(string value, ref string translation)
        {
            bool ret = false;
            DataCollectionCadSubstValue coll = DB.Get().NewDataCollectionCadSubstValue();
            DataCollectionCadSubstValue translatedColl = DB.Get().NewDataCollectionCadSubstValue();
            coll.SelectByValue(value, Languages.MasterLanguageId);
            foreach (DataObjectCadSubstValue obj in coll)
            {
                foreach (LanguageInfo langInfo in DB.Get().LanguageInfoList)
                {
                    translatedColl.SelectByValueId(obj.ValueId.Value, langInfo.Id);
                    if (translatedColl.Count > 0)
                    {
                        if (translatedColl[0].LanguageState.Value == LanguageStates.Active)
                        {
                            translation = translatedColl[0].Value.Value;
                            ret = true;
                            break;
                        }
                    }
                }
                if (ret)
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Builds two parallel lists of unknown material values and their substitutes from the
        /// substitution rules. It returns false with both lists empty when nothing is found or the
        /// lists would not line up.
        /// </summary>
        private bool GetNewSubstitutions(int projectId, int variantId, ref List<string> values, ref List<string> substitutions)
        {
            bool ret = true;
            values.Clear();
            substitutions.Clear();
            List<string> unknownValues = new List<string>();
            DB.Get().DataProviderCadSubstUnknown.GetUnknownValues(projectId, variantId, DB.Get().AttributeIdMaterial, ref unknownValues);
            // Iterates backwards so RemoveAt does not skip the entry that moves into the freed
            // index.
            for (int i = unknownValues.Count - 1; i >= 0; i--)
            {
                if (unknownValues[i].Length == 0)
                {
                    unknownValues.RemoveAt(i);
                }
            }
            if (unknownValues.Count > 0)
            {
                List<int> valueIdList = new List<int>();
                // Matched values are removed after each language, so later languages only search
                // what is still unknown; the loop stops once everything has matched.
                foreach (LanguageInfo langInfo in DB.Get().LanguageInfoList)
                {
                    List<string> matchingValues = new List<string>();
                    DB.Get().DataProviderCadSubstValue.GetValueIdList(DB.Get().AttributeIdMaterial, unknownValues, langInfo.Id, ref valueIdList, ref matchingValues);
                    foreach (string matchingValue in matchingValues)
                    {
                        unknownValues.Remove(matchingValue);
                    }
                    if (unknownValues.Count == 0)
                        break;
                }

                if (valueIdList.Count > 0)
                {
                    List<int> valueIdLeftList = new List<int>();
                    List<int> valueIdRightList = new List<int>();
                    DB.Get().DataProviderCadSubstRule.GetRules(valueIdList, ref valueIdLeftList, ref valueIdRightList);
                    // Left and right ids must pair up one to one; with uneven counts no
                    // substitutions are produced.
                    if ((valueIdLeftList.Count > 0) && (valueIdLeftList.Count == valueIdRightList.Count))
                    {
                        List<int> valueIdListLeftRight = new List<int>();
                        // Left ids come first and right ids after them. With left [4, 9] and right
                        // [7, 8], the combined list is [4, 9, 7, 8]: indices 0 and 1 give values,
                        // 2 and 3 give substitutions, and values[j] pairs with substitutions[j].
                        valueIdListLeftRight.AddRange(valueIdLeftList);
                        valueIdListLeftRight.AddRange(valueIdRightList);
                        DataCollectionCadSubstValue coll = DB.Get().NewDataCollectionCadSubstValue();
                        coll.SelectByValueIdList(valueIdListLeftRight);
                        for (int i = 0; i < valueIdListLeftRight.Count; i++)
                        {
                            DataObjectCadSubstValue row = null;
                            // The first language in LanguageInfoList that has a row for the id
                            // supplies the text.
                            foreach (LanguageInfo langInfo in DB.Get().LanguageInfoList)
                            {
                                foreach (DataObjectCadSubstValue obj in coll)
                                {
                                    if ((obj.ValueId.Value == valueIdListLeftRight[i]) && (obj.LanguageId.Value == langInfo.Id))
                                    {
                                        row = obj;
                                        break;
                                    }
                                }
                                if (row != null)
                                {
                                    if (i < valueIdLeftList.Count)
                                    {
                                        values.Add(row.Value.Value);
                                        break;
                                    }
                                    else
                                    {
                                        substitutions.Add(row.Value.Value);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An id without text in any language leaves the lists uneven; this check then drops
            // everything instead of pairing values with the wrong substitutes.
            if ((values.Count == 0) || (values.Count != substitutions.Count))
            {
                values.Clear();
                substitutions.Clear();
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Applies new material substitutions to the stored free-text material attributes of
        /// objects on the project's storeys, in one transaction. The output is cleared first and
        /// receives the CAD keys of the objects changed.
        /// </summary>
        public void RefreshUnknownMaterialData(int projectId, int variantId, ref List<string> cadDbKeyList)
        {
            cadDbKeyList.Clear();

            List<string> values = new List<string>();
            List<string> substitutions = new List<string>();
            if (GetNewSubstitutions(projectId, variantId, ref values, ref substitutions))
            {
                List<int> storeyIdList = new List<int>();
                GetStoreyIdList(projectId, variantId, ref storeyIdList);
                if (storeyIdList.Count > 0)
                {
                    List<int> objectKindIdList = new List<int>();
                    List<int> attributeIdList = new List<int>();
                    // Objects are selected by kinds that use any of these six attributes. Only
                    // material, material group, material info and cover material info values are
                    // rewritten below.
                    attributeIdList.Add(DB.Get().AttributeIdMaterial);
                    attributeIdList.Add(DB.Get().AttributeIdMaterialGroup);
                    attributeIdList.Add(DB.Get().AttributeIdMaterialInfo);
                    attributeIdList.Add(DB.Get().AttributeIdCoverMaterialInfo);
                    attributeIdList.Add(DB.Get().AttributeIdSillInsideMaterial);
                    attributeIdList.Add(DB.Get().AttributeIdSillOutsideMaterial);
                    DB.Get().DataProviderObjectAttrSel.GetObjectKindIdList(attributeIdList, ref objectKindIdList);
                    if (objectKindIdList.Count > 0)
                    {
                        List<int> objectIdList = new List<int>();
                        DB.Get().DataProviderCadObject.GetObjectIdList(storeyIdList, objectKindIdList, ref objectIdList);
                        if (objectIdList.Count > 0)
                        {
                            DataCollectionCadObjectAttribute coll = DB.Get().NewDataCollectionCadObjectAttribute();
                            coll.Select(objectIdList, attributeIdList);
                            if (coll.Count > 0)
                            {
                                List<int> modifiedObjectIdList = new List<int>();
                                string[] separators = { "; " };
                                Transaction ta = DB.Get().NewTransaction();
                                try
                                {
                                    ta.Start();
                                    for (int i = 0; i < coll.Count; i++)
                                    {
                                        bool modified = false;
                                        // Only free text is rewritten; attributes referring to a
                                        // stored value through AttributeValueId are left alone.
                                        if (coll[i].AttributeValueId.Value == 0)
                                        {
                                            if ((coll[i].AttributeId.Value == DB.Get().AttributeIdMaterial) || (coll[i].AttributeId.Value == DB.Get().AttributeIdMaterialGroup))
                                            {
                                                // Material and material group must match a value
                                                // exactly, and the first matching substitution
                                                // replaces the whole text.
                                                for (int j = 0; j < values.Count; j++)
                                                {
                                                    if (coll[i].Value.Value.Equals(values[j]))
                                                    {
                                                        coll[i].Value.Value = substitutions[j];
                                                        coll[i].Save(ta);
                                                        modified = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if ((coll[i].AttributeId.Value == DB.Get().AttributeIdMaterialInfo) || (coll[i].AttributeId.Value == DB.Get().AttributeIdCoverMaterialInfo))
                                            {
                                                // Material info holds parts separated by "; ". Each
                                                // part matching a value is replaced, and the parts
                                                // are joined again only when something changed; "A;
                                                // B" with B mapped to C becomes "A; C".
                                                string[] strArray = coll[i].Value.Value.Split(separators, StringSplitOptions.None);
                                                if (strArray.GetLength(0) > 0)
                                                {
                                                    for (int k = 0; k < strArray.GetLength(0); k++)
                                                    {
                                                        for (int j = 0; j < values.Count; j++)
                                                        {
                                                            if (strArray[k].Equals(values[j]))
                                                            {
                                                                strArray[k] = substitutions[j];
                                                                modified = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (modified)
                                                    {
                                                        string newValue = strArray[0];
                                                        for (int k = 1; k < strArray.GetLength(0); k++)
                                                        {
                                                            newValue += separators[0] + strArray[k];
                                                        }
                                                        coll[i].Value.Value = newValue;
                                                        coll[i].Save(ta);
                                                        objectIdList.Remove(coll[i].ObjectId.Value);
                                                    }
                                                }
                                            }
                                        }
                                        if (modified)
                                        {
                                            // An object with several changed attributes appears
                                            // here several times.
                                            modifiedObjectIdList.Add(coll[i].ObjectId.Value);
                                        }
                                    }
                                    ta.Commit();
                                }
                                catch (Exception)
                                {
                                    if (ta.Active)
                                    {
                                        ta.Cancel();
                                    }
                                    throw;
                                }
                                if (modifiedObjectIdList.Count > 0)
                                {
                                    // Translates the changed object ids into CAD keys for the
                                    // caller.
                                    DB.Get().DataProviderCadObject.GetCadDbKeyList(modifiedObjectIdList, ref cadDbKeyList);
                                }
                            }
                        }
                    }
                }
            }
        }

        //Schedules
        public void GetObjects(int projectId, int variantId, string buildingName, string storeyName, int objectKindId, ref List<string> cadDbKeyList)
        {
            // Appends the CAD keys of objects of one kind on the named storey of the first
            // building with the given name; unknown names add nothing.
            DataCollectionCadBuilding coll = DB.Get().NewDataCollectionCadBuilding();
            coll.SelectByProjectIdVariantIdName(projectId, variantId, buildingName);
            if (coll.Count > 0)
            {
                DataCollectionCadStorey storeyColl = DB.Get().NewDataCollectionCadStorey();
                storeyColl.SelectUniqueStorey(coll[0].BuildingId.Value, storeyName);
                if (storeyColl.Count > 0)
                {
                    DataCollectionCadObject objColl = DB.Get().NewDataCollectionCadObject();
                    objColl.SelectObjects(storeyColl[0].StoreyId.Value, objectKindId);
                    for (int i = 0; i < objColl.Count; i++)
                    {
                        cadDbKeyList.Add(objColl[i].CadId.Value);
                    }
                }
            }
        }
        /// <summary>
        /// Tries each norm and language pair in order and returns the first value kind name found,
        /// or an empty string.
        /// </summary>
        public string GetValueKindName(int valueKindId)
        {
            string retStr = String.Empty;
            DataCollectionCadValueKind coll = DB.Get().NewDataCollectionCadValueKind();
            foreach (NormLanguage normLanguage in DB.Get().NormLanguageList)
            {
                coll.Select(valueKindId, normLanguage.Norm.Id, normLanguage.LanguageInfo.Id);
                if (coll.Count > 0)
                {
                    retStr = coll[0].Name.Value;
                    break;
                }
            }
            return retStr;
        }
        /// <summary>
        /// Same lookup as GetValueKindName, for attribute names.
        /// </summary>
        public string GetAttributeName(int attributeId)
        {
            string retStr = "";
            DataCollectionCadAttributeId coll = DB.Get().NewDataCollectionCadAttributeId();
            foreach (NormLanguage normLanguage in DB.Get().NormLanguageList)
            {
                coll.Select(attributeId, normLanguage.Norm.Id, normLanguage.LanguageInfo.Id);
                if (coll.Count > 0)
                {
                    retStr = coll[0].Name.Value;
                    break;
                }
            }
            return retStr;
        }
        /// <summary>
        /// True only when the project number exists under the current norm and has a variant with
        /// that name.
        /// </summary>
        public bool IsExistingDrawing(string project, string variant)
        {
            bool ret = false;
            DataCollectionCadProject projColl = DB.Get().NewDataCollectionCadProject();
            projColl.SelectByNumber(DB.Get().Norm.Id, project);
            if (projColl.Count > 0)
            {
                DataCollectionCadVariant varColl = DB.Get().NewDataCollectionCadVariant();
                varColl.SelectByProjectIdName(projColl[0].ProjectId.Value, variant);
                if (varColl.Count > 0)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the CAD id of the object, or an empty string when it does not exist.
        /// </summary>
        private string GetCadId(int objectId)
        {
            string retStr = "";
            DataCollectionCadObject coll = DB.Get().NewDataCollectionCadObject();
            coll.SelectByObjectId(objectId);
            if (coll.Count > 0)
            {
                retStr = coll[0].CadId.Value;
            }
            return retStr;
        }
        /// <summary>
        /// Finds the objects with the CAD key on the project's storeys and follows their parent
        /// chain up to the top-level object. A row without a parent is its own main object. The
        /// first row whose chain resolves sets mainCadDbKey.
        /// </summary>
        public bool GetCadIdOfMainObject(int projectId, int variantId, string cadDbKey, ref string mainCadDbKey)
        {
            bool ret = false;
            List<int> storeyIdList = new List<int>();
            GetStoreyIdList(projectId, variantId, ref storeyIdList);
            DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
            objectColl.SelectObject(cadDbKey, storeyIdList);
            for (int i = 0; !ret && i < objectColl.Count; i++)
            {
                if (objectColl[i].ParentId.Value != 0)
                {
                    ret = FindMainObject(objectColl[i].ParentId.Value, ref mainCadDbKey);
                }
                else
                {
                    mainCadDbKey = objectColl[i].CadId.Value;
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Walks up one parent level per pass. Each pass appends keys of rows without a parent and
        /// collects the other rows' parents, then selects those parents. Several keys sharing a
        /// root add that root more than once. The loop relies on SelectObjects returning no rows
        /// once parentIdList is empty.
        /// </summary>
        public void GetCadIdListOfMainObjects(int projectId, int variantId, List<string> cadDbKeyList, ref List<string> mainCadDbKeyList)
        {
            List<int> storeyIdList = new List<int>();
            GetStoreyIdList(projectId, variantId, ref storeyIdList);
            DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
            objectColl.SelectByCadIdList(storeyIdList, cadDbKeyList, 0, cadDbKeyList.Count);
            List<int> parentIdList = new List<int>();
            while (objectColl.Count > 0)
            {
                foreach (DataObjectCadObject item in objectColl)
                {
                    if (item.ParentId.Value == 0)
                        mainCadDbKeyList.Add(item.CadId.Value);
                    else
                        parentIdList.Add(item.ParentId.Value);
                }
                objectColl.SelectObjects(parentIdList);
                parentIdList.Clear();
            }
        }
        /// <summary>
        /// Recurses parent by parent until a row without a parent is reached. It returns false if a
        /// referenced parent row is missing.
        /// </summary>
        private bool FindMainObject(int objectId, ref string mainCadDbKey)
        {
            bool ret = false;
            DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
            objectColl.SelectByObjectId(objectId);
            if (objectColl.Count > 0)
            {
                if (objectColl[0].ParentId.Value == 0)
                {
                    mainCadDbKey = objectColl[0].CadId.Value;
                    ret = true;
                }
                else
                {
                    ret = FindMainObject(objectColl[0].ParentId.Value, ref mainCadDbKey);
                }
            }
            return ret;
        }
        /// <summary>
        /// Appends the geometry of one object's formulas, optionally for all crafts, to parallel
        /// output lists. Rows with GeometrySize 0 are skipped. A row counts as geometry-only when
        /// its docu text or formula is empty. Each row costs an extra query for its value kind. The
        /// return value counts all geometries in the list, earlier entries included.
        /// </summary>
        public int GetGeometryFromDb(int projectId, int variantId, string cadDbKey, bool includeChildren, bool loadAllCrafts, int craftId, ref UInt16 objectKindId, 
            ref List<byte[]> geometryList, ref List<int> valueKindIds, ref List<string> formulaDocuTextList, ref List<bool> geometryOnlyList)
        {
            DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
            objectColl.SelectObjectByCadId(projectId, variantId, cadDbKey);
            if (objectColl.Count > 0)
            {
                objectKindId = (UInt16)objectColl[0].ObjectKindId.Value;
                DataCollectionCadObjectFormula formulaColl = DB.Get().NewDataCollectionCadObjectFormula();
                if (loadAllCrafts)
                {
                    formulaColl.SelectByObjectId(objectColl[0].ObjectId.Value);
                }
                else
                {
                    formulaColl.SelectByObjectIdCraftId(objectColl[0].ObjectId.Value, craftId);
                }
                foreach (DataObjectCadObjectFormula elem in formulaColl)
                {
                    if (elem.GeometrySize.Value > 0)
                    {
                        valueKindIds.Add(GetValueKindId(elem.ObjectValueId.Value));
                        formulaDocuTextList.Add(elem.DocuText.Value);
                        geometryOnlyList.Add(String.IsNullOrEmpty(elem.DocuText.Value) || String.IsNullOrEmpty(elem.Formula.Value));
                        geometryList.Add(elem.Geometry.Value);
                    }
                }
                if (includeChildren)
                {
                    // Children get their own kind variable, so the caller's objectKindId keeps the
                    // top object's kind.
                    ushort childObjectKindId = 0;
                    // objectColl is reused for the children only after the formula rows have been
                    // read.
                    objectColl.SelectChildren(objectColl[0].ObjectId.Value);
                    foreach (DataObjectCadObject obj in objectColl)
                    {
                        GetGeometryFromDb(projectId, variantId, obj.CadId.Value, true, loadAllCrafts, craftId, ref childObjectKindId, ref geometryList, 
                            ref valueKindIds, ref formulaDocuTextList, ref geometryOnlyList);
                    }
                }
            }
            return geometryList.Count;
        }
        /// <summary>
        /// Batch form of the geometry read. Objects, formulas and value kinds are each fetched with
        /// one query, and the results are joined in memory through two dictionaries. cadIds and
        /// objectKindIds line up with the other output lists entry by entry.
        /// </summary>
        public int GetGeometryFromDb(int projectId, int variantId, List<string> cadDbKeyList, List<string> includeChildrenList, bool loadAllCrafts, int craftId,
            ref List<string> cadIds, ref List<int> objectKindIds, ref List<byte[]> geometryList, ref List<int> valueKindIds,
            ref List<string> formulaDocuTextList, ref List<bool> geometryOnlyList)
        {
            List<int> includeChildrenObjectIds = new List<int>();
            
            DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
            objectColl.SelectObjectByCadIdList(projectId, variantId, cadDbKeyList);
            Dictionary<int, Tuple<string, int>> objectIdCadIdDictionary = new Dictionary<int, Tuple<string, int>>();
            foreach (DataObjectCadObject obj in objectColl)
            {
                objectIdCadIdDictionary.Add(obj.ObjectId.Value, new Tuple<string, int>(obj.CadId.Value, obj.ObjectKindId.Value));
                if (includeChildrenList.Contains(obj.CadId.Value))
                    includeChildrenObjectIds.Add(obj.ObjectId.Value);
            }

            DataCollectionCadObjectFormula formulaColl = DB.Get().NewDataCollectionCadObjectFormula();
            if (loadAllCrafts)
            {
                formulaColl.SelectByObjectIdList(objectIdCadIdDictionary.Keys.ToList());
            }
            else
            {
                formulaColl.SelectByObjectIdListCraftId(objectIdCadIdDictionary.Keys.ToList(), craftId);
            }
            List<int> objectValueIds = new List<int>();
            foreach (DataObjectCadObjectFormula elem in formulaColl)
            {
                objectValueIds.Add(elem.ObjectValueId.Value);
            }

            DataCollectionCadObjectValue valueColl = DB.Get().NewDataCollectionCadObjectValue();
            valueColl.SelectByObjectValueIdList(objectValueIds);
            Dictionary<int, int> valueKindIdDictionary = new Dictionary<int, int>();
            foreach (DataObjectCadObjectValue obj in valueColl)
            {
                valueKindIdDictionary.Add(obj.ObjectValueId.Value, obj.ValueKindId.Value);
            }

            foreach (DataObjectCadObjectFormula elem in formulaColl)
            {
                Tuple<string, int> tuple;
                if (objectIdCadIdDictionary.TryGetValue(elem.ObjectId.Value, out tuple) && elem.GeometrySize.Value > 0)
                {
                    int valueKindId;
                    // A formula whose value row is missing is reported with value kind 0.
                    if (!valueKindIdDictionary.TryGetValue(elem.ObjectValueId.Value, out valueKindId))
                        valueKindId = 0;
                    cadIds.Add(tuple.Item1);
                    objectKindIds.Add(tuple.Item2);
                    geometryList.Add(elem.Geometry.Value);
                    valueKindIds.Add(valueKindId);
                    formulaDocuTextList.Add(elem.DocuText.Value);
                    geometryOnlyList.Add(String.IsNullOrEmpty(elem.DocuText.Value) || String.IsNullOrEmpty(elem.Formula.Value));
                }
            }
            if (includeChildrenObjectIds.Count > 0)
            {
                List<string> includeChildrenCadIds = new List<string>();
                objectColl.SelectChildren(includeChildrenObjectIds);
                foreach (DataObjectCadObject obj in objectColl)
                {
                    includeChildrenCadIds.Add(obj.CadId.Value);
                }
                // The child keys are passed as both the key list and the include-children list, so
                // each further level of descendants is read too until a level has no children.
                GetGeometryFromDb(projectId, variantId, includeChildrenCadIds, includeChildrenCadIds, loadAllCrafts, craftId, 
                    ref cadIds, ref objectKindIds, ref geometryList, ref valueKindIds, ref formulaDocuTextList, ref geometryOnlyList);
            }
            return geometryList.Count;
        }
        /// <summary>
        /// Returns 0 when the object value does not exist.
        /// </summary>
        private int GetValueKindId(int objectValueId)
        {
            int valueKindId = 0;
            DataCollectionCadObjectValue coll = DB.Get().NewDataCollectionCadObjectValue();
            coll.SelectByObjectValueId(objectValueId);
            if (coll.Count > 0)
            {
                valueKindId = coll[0].ValueKindId.Value;
            }
            return valueKindId;
        }
        /// <summary>
        /// Appends the translated texts of room uses for the active norms. Only the first row per
        /// code counts, and a hidden code is recorded too, so a later visible row with the same
        /// code cannot add it.
        /// </summary>
        public void GetRoomUse(ref List<string> textList)
        {
            List<string> codeList = new List<string>();
            DataCollectionRoomUse coll = DB.Get().NewDataCollectionRoomUse();
            coll.Select(DB.Get().NormList);
            foreach (DataObjectRoomUse elem in coll)
            {
                if (!codeList.Contains(elem.Code.Value))
                {
                    if (elem.State.Value != (int)eRoomUseStates.Hidden)
                        textList.Add(TrtMsg.TranslateText(elem.Text.Value));
                    codeList.Add(elem.Code.Value);
                }
            }
        }
        /// <summary>
        /// Returns an empty string when the code is unknown or its first row is hidden.
        /// </summary>
        public void GetRoomUse(string code, ref string use)
        {
            DataCollectionRoomUse coll = DB.Get().NewDataCollectionRoomUse();
            coll.Select(code, DB.Get().NormList);
            if (coll.Count > 0 && coll[0].State.Value != (int)eRoomUseStates.Hidden)
                use = TrtMsg.TranslateText(coll[0].Text.Value);
            else
                use = String.Empty;
        }
        /// <summary>
        /// Same rule as GetRoomUse for a room code of the given type.
        /// </summary>
        public void GetRoomCode(int type, string code, ref string text)
        {
            DataCollectionRoomCode coll = DB.Get().NewDataCollectionRoomCode();
            coll.Select(type, code, DB.Get().NormList);
            if (coll.Count > 0 && coll[0].State.Value != (int)eRoomUseStates.Hidden)
                text = TrtMsg.TranslateText(coll[0].Text.Value);
            else
                text = String.Empty;
        }
        /// <summary>
        /// Appends the codes and translated texts of a parent code's children. The first row per
        /// code decides, and hidden codes are left out of both lists, which keeps them parallel.
        /// </summary>
        public void GetRoomCode(int type, string parentCode,
            ref List<string> codeList, ref List<string> textList)
        {
            List<string> collCodeList = new List<string>();
            DataCollectionRoomCode coll = DB.Get().NewDataCollectionRoomCode();
            coll.SelectChildren(type, parentCode, DB.Get().NormList);
            foreach (DataObjectRoomCode elem in coll)
            {
                if (!collCodeList.Contains(elem.Code.Value))
                {
                    if (elem.State.Value != (int)eRoomUseStates.Hidden)
                    {
                        codeList.Add(elem.Code.Value);
                        textList.Add(TrtMsg.TranslateText(elem.Text.Value));
                    }
                    collCodeList.Add(elem.Code.Value);
                }
            }
        }

        // maintenance
        public void ResetDatabase()
        {
            // The maintenance methods delegate to the reset helper created in Init.
            this.databaseReset.ResetDatabase();
        }
        public void DeleteVariant(int projectId, string variant)
        {
            this.databaseReset.DeleteVariant(projectId, variant);
        }
        public void DeleteProject(int projectId)
        {
            this.databaseReset.DeleteProject(projectId);
        }
        public void DeleteObject(int projectId, int variantId, string cadDbKey, ref List<string> deletedObjectList)
        {
            // The CAD keys reported by the helper are appended to the deleted statistics without a
            // duplicate check.
            this.databaseReset.DeleteObject(projectId, variantId, cadDbKey, ref deletedObjectList);
            if (recordModStatistics_)
                deletedObjects_.AddRange(deletedObjectList);
        }
        
        // 3D
        public void SetObjectGeometry(int objectValueId, byte[] geometry)
        {
            // Replaces the geometry stored for an object value; passing null only deletes the old
            // geometry.
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                DB.Get().DataProviderCadObjectGeometry.DeleteByObjectValueId(ta, objectValueId);
                if (geometry != null)
                {
                    DataCollectionCadObjectGeometry coll = DB.Get().NewDataCollectionCadObjectGeometry();
                    DataObjectCadObjectGeometry elem = new DataObjectCadObjectGeometry(coll);
                    elem.ObjectValueId.Value = objectValueId;
                    elem.Geometry.Value = geometry;
                    elem.GeometrySize.Value = geometry.Length;
                    elem.Save(ta);
                }
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
        }
        /// <summary>
        /// Returns true only when a geometry exists and its stored size is positive.
        /// </summary>
        public bool GetObjectGeometry(int objectValueId, out byte[] geometry, out int geometrySize)
        {
            geometry = null;
            geometrySize = 0;
            DataCollectionCadObjectGeometry coll = DB.Get().NewDataCollectionCadObjectGeometry();
            coll.SelectByObjectValueId(objectValueId);
            if (coll.Count > 0)
            {
                geometry = coll[0].Geometry.Value;
                geometrySize = coll[0].GeometrySize.Value;
            }
            return geometry != null && geometrySize > 0;
        }

        // grd services
        public void ReadCadTimes(int storeyId, ref Hashtable cadTimes)
        {
            // Clears the table first. Hashtable.Add throws when two objects on the storey share a
            // CAD id.
            cadTimes.Clear();
            DataCollectionCadObject objColl = DB.Get().NewDataCollectionCadObject();
            objColl.SelectByStoreyId(storeyId);
            foreach (DataObjectCadObject val in objColl)
            {
                cadTimes.Add(val.CadId.Value, val.CadTime.Value);
            }
        }
        // idm services
        public int GetNewModificationId(int projectId, int variantId, int id)
        {
            // Zero or negative ids get a new key from the table, so -3 becomes a fresh key. A
            // positive id such as 42 is kept, and EnsureCorrectLastId is told about it.
            int ret = Math.Max(0, id);
            if (ret == 0)
                ret = DB.Get().DataProviderCadModificationBase.GetNewKeyForTable();
            else if (ret > 0)
                DB.Get().DataProviderCadModificationBase.EnsureCorrectLastId(id);
            return ret;
        }

        /// <summary>
        /// Saves a modification under id. With id 0, a new key is drawn and written back through
        /// the ref. Otherwise the existing row with that id is deleted and written again, which
        /// replaces it in one transaction. Data may be null only for type 0; any other type with
        /// null data cancels and throws InvalidDataException.
        /// </summary>
        public void SaveModification(int projectId, int variantId, ref int id, string cadDbKey, int type, byte[] data)
        {
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                DataCollectionCadModification coll = DB.Get().NewDataCollectionCadModification();
                if (id == 0)
                {
                    id = DB.Get().DataProviderCadModificationBase.GetNewKeyForTable();
                }
                else
                {
                    coll.SelectModification(projectId, variantId, id);
                    if (coll.Count > 0)
                    {
                        coll.Delete(ta);
                    }
                }
                DataObjectCadModification obj = new DataObjectCadModification(coll);
                obj.ProjectId.Value = projectId;
                obj.VariantId.Value = variantId;
                obj.Id.Value = id;
                obj.CadId.Value = cadDbKey;
                obj.ModType.Value = type;
                if (data != null)
                {
                    obj.ModData.Value = data;
                    obj.ModDataSize.Value = data.Length;
                }
                else if (type != 0)
                {
                    ta.Cancel();
                    throw new InvalidDataException("data of modification must not be null!");
                }
                obj.Save(ta);
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
        }

        /// <summary>
        /// Returns false and null or zero outputs when the modification does not exist.
        /// </summary>
        public bool LoadModification(int projectId, int variantId, int id, out string cadDbKey, out int type, out byte[] data, out int dataSize)
        {
            bool ret = false;
            DataCollectionCadModification coll = DB.Get().NewDataCollectionCadModification();
            coll.SelectModification(projectId, variantId, id);
            if (coll.Count > 0)
            {
                ret = true;
                cadDbKey = coll[0].CadId.Value;
                type = coll[0].ModType.Value;
                data = coll[0].ModData.Value;
                dataSize = coll[0].ModDataSize.Value;
            }
            else
            {
                cadDbKey = null;
                type = 0;
                data = null;
                dataSize = 0;
            }
            return ret;
        }

        /// <summary>
        /// Sets cadDbKey only when the modification exists, then deletes it.
        /// </summary>
        public void DeleteModification(int projectId, int variantId, int id, ref string cadDbKey)
        {
            DataCollectionCadModification coll = DB.Get().NewDataCollectionCadModification();
            coll.SelectModification(projectId, variantId, id);
            if (coll.Count > 0)
            {
                cadDbKey = coll[0].CadId.Value;
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    coll.Delete(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Type 0 deletes modifications of every type for the object.
        /// </summary>
        public void DeleteModificationsOfObject(int projectId, int variantId, string cadDbKey, int type)
        {
            DataCollectionCadModification coll = DB.Get().NewDataCollectionCadModification();
            if (type == 0)
            {
                coll.SelectModifications(projectId, variantId, cadDbKey);
            }
            else
            {
                coll.SelectModifications(projectId, variantId, cadDbKey, type);
            }
            if (coll.Count > 0)
            {
                Transaction ta = DB.Get().NewTransaction();
                try
                {
                    ta.Start();
                    coll.Delete(ta);
                    ta.Commit();
                }
                catch (Exception)
                {
                    if (ta.Active)
                    {
                        ta.Cancel();
                    }
                    throw;
                }
            }
        }
        public int CountModifications(int projectId, int variantId)
        {
            return DB.Get().NewDataCollectionCadModificationBase().CountModifications(projectId, variantId);
        }
        /// <summary>
        /// A typeFilter of 0 lists all types. Ids and types are appended in parallel, and the
        /// return value is the number of rows read.
        /// </summary>
        public int GetListOfModifications(int projectId, int variantId, int typeFilter,
            ref List<int> idList, ref List<int> typeList)
        {
            DataCollectionCadModificationBase coll = DB.Get().NewDataCollectionCadModificationBase();
            if (typeFilter == 0)
            {
                coll.SelectModifications(projectId, variantId);
            }
            else
            {
                coll.SelectModifications(projectId, variantId, typeFilter);
            }
            foreach (DataObjectCadModificationBase mod in coll)
            {
                idList.Add(mod.Id.Value);
                typeList.Add(mod.ModType.Value);
            }
            return coll.Count;
        }
        /// <summary>
        /// Same as the overload above, limited to one CAD key.
        /// </summary>
        public int GetListOfModifications(int projectId, int variantId, string cadDbKey, int typeFilter,
            ref List<int> idList, ref List<int> typeList)
        {
            DataCollectionCadModificationBase coll = DB.Get().NewDataCollectionCadModificationBase();
            if (typeFilter == 0)
            {
                coll.SelectModifications(projectId, variantId, cadDbKey);
            }
            else
            {
                coll.SelectModifications(projectId, variantId, cadDbKey, typeFilter);
            }
            foreach (DataObjectCadModificationBase mod in coll)
            {
                idList.Add(mod.Id.Value);
                typeList.Add(mod.ModType.Value);
            }
            return coll.Count;
        }
        /// <summary>
        /// Looks up the CAD key of modification id and lists the modifications of that key selected
        /// with id, typeFilter and the ignore list. When id is unknown, it returns 0 and leaves
        /// cadDbKey and the lists unchanged.
        /// </summary>
        public int GetListOfDependentModifications(int projectId, int variantId, int id, int typeFilter,
            ref List<int> ignoreDependentIdList, ref string cadDbKey, ref List<int> idList, ref List<int> typeList)
        {
            int ret = 0;
            DataCollectionCadModificationBase coll = DB.Get().NewDataCollectionCadModificationBase();
            coll.SelectModification(projectId, variantId, id);
            if (coll.Count > 0)
            {
                cadDbKey = coll[0].CadId.Value;
                coll.Clear();
                coll = DB.Get().NewDataCollectionCadModificationBase();
                coll.SelectModifications(projectId, variantId, cadDbKey, id, typeFilter, ignoreDependentIdList);
                foreach (DataObjectCadModificationBase mod in coll)
                {
                    idList.Add(mod.Id.Value);
                    typeList.Add(mod.ModType.Value);
                }
                ret = coll.Count;
            }
            return ret;
        }

        public void RecordModificationStatistics(bool record)
        {
            // Affects only calls made afterwards; lists recorded so far are kept until
            // ClearModificationStatistics or ResetExistingReportData.
            recordModStatistics_ = record;
        }
        /// <summary>
        /// Copies the statistics into the caller's lists, replacing their contents; the internal
        /// lists stay as they are.
        /// </summary>
        public void GetModificationStatistics(ref List<string> newObjects, ref List<string> modifiedObjects, ref List<string> deletedObjects)
        {
            newObjects.Clear();
            newObjects.AddRange(newObjects_);
            modifiedObjects.Clear();
            modifiedObjects.AddRange(modifiedObjects_);
            deletedObjects.Clear();
            deletedObjects.AddRange(deletedObjects_);
        }
        public void ClearModificationStatistics()
        {
            newObjects_.Clear();
            modifiedObjects_.Clear();
            deletedObjects_.Clear();
        }

        public void GetRules(int ruleKind, ref List<string> paramNameList, ref List<string> paramValueList)
        {
            // order of results is not guaranteed (esp. for PostgreSql!) - language must be outer loop for correct language sorting!
            List<int> collIdList = new List<int>();
            // For each language, only rules not seen in an earlier language are taken, so each
            // rule's parameters come from the first language that has it. Parameter names and
            // values are appended in parallel, and rule ids are queried in pages of 1000.
            foreach (LanguageInfo info in DB.Get().LanguageInfoList)
            {
                DataCollectionCadRule ruleColl = DB.Get().NewDataCollectionCadRule();
                ruleColl.SelectByRuleKind(ruleKind, info.Id);
                if (ruleColl.Count > 0)
                {
                    List<int> idList = new List<int>();
                    foreach (DataObjectCadRule rule in ruleColl)
                    {
                        if (!collIdList.Contains(rule.RuleId.Value))
                        {
                            idList.Add(rule.RuleId.Value);
                        }
                    }
                    ruleColl.Clear();
                    collIdList.AddRange(idList);

                    DataCollectionCadRuleParameter ruleParamColl = DB.Get().NewDataCollectionCadRuleParameter();
                    for (int j = 0; j < idList.Count; j += 1000)
                    {
                        ruleParamColl.SelectRules(idList, info.Id, j, 1000);
                        foreach (DataObjectCadRuleParameter ruleParam in ruleParamColl)
                        {
                            paramNameList.Add(ruleParam.ParamName.Value);
                            paramValueList.Add(ruleParam.ParamValue.Value);
                        }
                        ruleParamColl.Clear();
                    }
                }
            }
        }
        // end grd services

        public bool GetGuidMapping(int projectId, int variantId, int mask, ref string guid)
        {
            // Sets guid only when a mapping for the project, variant and mask exists.
            bool ret = false;
            DataCollectionCadGuidMapping coll = DB.Get().NewDataCollectionCadGuidMapping();
            coll.Select(projectId, variantId, mask);
            if (coll.Count > 0)
            {
                guid = coll[0].Guid.Value;
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Creates or overwrites the GUID stored for the project, variant and mask.
        /// </summary>
        public void SetGuidMapping(int projectId, int variantId, int mask, string guid)
        {
            DataCollectionCadGuidMapping coll = DB.Get().NewDataCollectionCadGuidMapping();
            coll.Select(projectId, variantId, mask);
            DataObjectCadGuidMapping mapping;
            if (coll.Count > 0)
            {
                mapping = coll[0];
            }
            else
            {
                mapping = new DataObjectCadGuidMapping(coll);
            }
            Transaction ta = DB.Get().NewTransaction();
            try
            {
                ta.Start();
                mapping.ProjectId.Value = projectId;
                mapping.VariantId.Value = variantId;
                mapping.Mask.Value = mask;
                mapping.Guid.Value = guid;
                mapping.Save(ta);
                ta.Commit();
            }
            catch (Exception)
            {
                if (ta.Active)
                {
                    ta.Cancel();
                }
                throw;
            }
        }

        #endregion
    } // end class AcDatabaseCalc
} // end namespace arDotNet.Provider.Cad
