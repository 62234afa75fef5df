/*
 * Serves as the central database manager for CAD data. The constructor hands this manager to one
 * data provider per table. Init then sets up status, the connection, per-table id ranges and the
 * active language, in that order. Everything else is built lazily on top: language and norm
 * selections, database properties cached in a Hashtable, object-kind and attribute lookup
 * collections read once in the master language, and numeric ids resolved from neutral names on
 * first use. Writes to database properties and last-id rows each run in their own Transaction,
 * which is cancelled and the exception rethrown on failure.
 */
using CutilDotNet.Util;
using DbInterfaceDotNet;
using static DbInterfaceDotNet.Layer.DatabaseConnection;
using System;
using System.Collections;

namespace arDotNet.Provider.Cad
{
    public class DatabaseManagerCad : DatabaseManager
    {
        /// <summary>
        /// Every provider is constructed with a reference to this manager, and they are created
        /// before anything else because the NewDataCollection methods and InitLastIds reach the
        /// tables through these fields. The assignments after the providers repeat the field
        /// initialisers and leave every lazy cache empty, so nothing is read from the database
        /// until Init or a getter asks for it.
        /// </summary>
        public DatabaseManagerCad()
        {
            DataProviderCadLastId = new DataProviderCadLastId(this);
            DataProviderCadAttributeId = new DataProviderCadAttributeId(this);
            DataProviderCadAttributeValue = new DataProviderCadAttributeValue(this);
            DataProviderCadBuilding = new DataProviderCadBuilding(this);
            DataProviderCadCamera = new DataProviderCadCamera(this);
            DataProviderCadCraft = new DataProviderCadCraft(this);
            DataProviderCadDbProperty = new DataProviderCadDbProperty(this);
            DataProviderCadDocuText = new DataProviderCadDocuText(this);
            DataProviderCadGuidMapping = new DataProviderCadGuidMapping(this);
            DataProviderCadIfcMapping = new DataProviderCadIfcMapping(this);
            DataProviderCadIni = new DataProviderCadIni(this);
            DataProviderCadModification = new DataProviderCadModification(this);
            DataProviderCadModificationBase = new DataProviderCadModificationBase(this);
            DataProviderCadObject = new DataProviderCadObject(this);
            DataProviderCadObjectAttribute = new DataProviderCadObjectAttribute(this);
            DataProviderCadObjectAttrTree = new DataProviderCadObjectAttrTree(this);
            DataProviderCadObjectBoq = new DataProviderCadObjectBoq(this);
            DataProviderCadObjectCost = new DataProviderCadObjectCost(this);
            DataProviderCadObjectFormula = new DataProviderCadObjectFormula(this);
            DataProviderCadObjectFormulaBase = new DataProviderCadObjectFormulaBase(this);
            DataProviderCadObjectGeometry = new DataProviderCadObjectGeometry(this);
            DataProviderCadObjectKind = new DataProviderCadObjectKind(this);
            DataProviderCadObjectKindRelation = new DataProviderCadObjectKindRelation(this);
            DataProviderCadObjectPreview = new DataProviderCadObjectPreview(this);
            DataProviderCadObjectRelation = new DataProviderCadObjectRelation(this);
            DataProviderCadObjectValue = new DataProviderCadObjectValue(this);
            DataProviderCadOption = new DataProviderCadOption(this);
            DataProviderCadPicture = new DataProviderCadPicture(this);
            DataProviderCadPreviewType = new DataProviderCadPreviewType(this);
            DataProviderCadProject = new DataProviderCadProject(this);
            DataProviderCadRule = new DataProviderCadRule(this);
            DataProviderCadRuleParameter = new DataProviderCadRuleParameter(this);
            DataProviderCadStorey = new DataProviderCadStorey(this);
            DataProviderCadSubstRule = new DataProviderCadSubstRule(this);
            DataProviderCadSubstUnknown = new DataProviderCadSubstUnknown(this);
            DataProviderCadSubstValue = new DataProviderCadSubstValue(this);
            DataProviderCadTypeId = new DataProviderCadTypeId(this);
            DataProviderCadSurrogate = new DataProviderCadSurrogate(this);
            DataProviderCadValueKind = new DataProviderCadValueKind(this);
            DataProviderCadValueKindType = new DataProviderCadValueKindType(this);
            DataProviderCadVariant = new DataProviderCadVariant(this);

            DataProviderCost = new DataProviderCost(this);
            DataProviderCostAssign = new DataProviderCostAssign(this);
            DataProviderEbkpNormCostAssign = new DataProviderEbkpNormCostAssign(this);
            DataProviderEbkpNormVersion = new DataProviderEbkpNormVersion(this);
            DataProviderEbkpNorm = new DataProviderEbkpNorm(this);
            DataProviderLanguage = new DataProviderLanguage(this);
            DataProviderNorm = new DataProviderNorm(this);
            DataProviderObjectAttrSel = new DataProviderObjectAttrSel(this);
            DataProviderObjectValueSel = new DataProviderObjectValueSel(this);
            DataProviderReportText = new DataProviderReportText(this);
            DataProviderRoomCode = new DataProviderRoomCode(this);
            DataProviderRoomUse = new DataProviderRoomUse(this);

            languageTree = null;
            languageInfoList = new LanguageInfoList();
            languageInfo = null;

            normLanguageList = null;

            normDictionary = null;
            normList = null;
            norm = null;

            // Zero means "not yet looked up" for the material and free-object ids, while the two
            // "none" ids use -1. GetAttributeId and GetObjectKindId return 0 for an unknown name,
            // so a 0 result is cached for the "none" ids, but an unknown material name is searched
            // again on every access.
            cAcAttrKindIdMaterial = 0;
            cAcAttrKindIdMaterialGroup = 0;
            cAcAttrKindIdMaterialInfo = 0;
            cAcAttrKindIdCoverMaterialInfo = 0;
            cAcAttrKindIdSillInsideMaterial = 0;
            cAcAttrKindIdSillOutsideMaterial = 0;
            cAcAttrKindIdIsFreeObject = 0;
            cAcAttrKindIdNone = -1;
            cAcAttrValueIsFreeObjectYes = 0;
            cAcObjKindNone = -1;

            dbProperties = null;

            // DatabaseStatus is the only helper created eagerly, because Init calls its Init
            // before anything else and the property has no lazy fallback.
            databaseStatus = new DatabaseStatus();
            databaseInformation = null;
            ebkpKatalogInformation = null;

            dataCollectionCadObjectKind = null;
            dataCollectionCadAttributeId = null;
            dataCollectionCadAttributeValue = null;

            initialized = false;
        }
        /// <summary>
        /// Only logs a warning when Init has not completed. The getters that call it ignore the
        /// result and still return whatever the field holds, which before Init is the constructor's
        /// empty LanguageInfoList or null.
        /// </summary>
        bool CheckInitialized()
        {
            if (!Initialized)
                AppLogging.LogWarning("not initialized");
            return Initialized;
        }

        /// <summary>
        /// Runs only while initialized is false. A second call after success does nothing;
        /// ResetAfterSqlFileImport or the Initialized setter must clear the flag first. Status
        /// comes first, then the connection through the two-argument Init, then InitLastIds, which
        /// reads and writes through that connection, then the language lookup. Any exception is
        /// logged and swallowed, not rethrown, so callers must check Initialized to learn whether
        /// it worked.
        /// </summary>
        public void Init(DatabaseType databaseType, string connectionStr, string infoConnectionStr, string languageName, bool maintenanceMode)
        {
            try
            {
                // The whole sequence, including connection setup, is repeated on a later call
                // whenever an earlier attempt failed, because initialized is set only at the very
                // end.
                if (!initialized)
                {
                    // init status
                    this.DatabaseStatus.Init(databaseType, infoConnectionStr);

                    // init database
                    Init(databaseType, connectionStr);

                    // init last ids
                    InitLastIds();

                    // get language
                    if (this.LanguageTree.GetLanguageInfoList(languageName.Replace("_", "-").ToUpper(), maintenanceMode, out languageInfoList))
                    {
                        // Before the lookup, languageName has underscores turned into hyphens and
                        // is upper-cased, so "de_ch" is looked up as "DE-CH". On success the first
                        // entry of the returned list becomes the active language. An empty list
                        // would throw here, and the catch below would leave the manager
                        // uninitialised.
                        languageInfo = languageInfoList[0];
                    }
                    else
                    {
                        // When no language matches, the out list is replaced by an empty one and a
                        // placeholder LanguageInfo with id -1 in user-region mode is used.
                        // LanguageInfo is therefore not left null on this path, and DefaultNormId
                        // falls through to ENGLISH unless one of the ids it compares equals -1.
                        languageInfoList = new LanguageInfoList();
                        languageInfo = new LanguageInfo(-1, string.Empty, LanguageModes.UserRegion, null);
                    }

                    // Reached only when every earlier step finished without throwing.
                    initialized = true;
                }
            }
            catch (Exception exc)
            {
                // Rows already committed by InitLastIds before the failure stay in the database. A
                // later Init repeats the step, and InitLastIds then inserts only the rows that are
                // still missing.
                initialized = false;
                ExceptionHandler.Log(exc);
            }
        }

        /// <summary>
        /// Clears the status and the flag so the next Init runs the full sequence again. The caches
        /// are kept as they are: database properties, norm fields, the lookup collections and the
        /// resolved attribute and object-kind ids.
        /// </summary>
        public void ResetAfterSqlFileImport()
        {
            this.DatabaseStatus.Reset();
            initialized = false;
        }

        /// <summary>
        /// Replaces the whole snapshot at once. Until this is called, DatabaseInformation returns
        /// null.
        /// </summary>
        public void SetDatabaseInformation(string host, string port, int majorVersion, int minorVersion, int majorVersionExt, int minorVersionExt)
        {
            this.databaseInformation = new DatabaseInformation(host, port, majorVersion, minorVersion, majorVersionExt, minorVersionExt);
        }

        public DatabaseStatus DatabaseStatus { get { return databaseStatus; } }
        public DatabaseInformation DatabaseInformation { get { return databaseInformation; } }
        /// <summary>
        /// Created on first access with its parameterless constructor and kept for the manager's
        /// lifetime; it does not depend on Init.
        /// </summary>
        public EbkpKatalogInformation EbkpKatalogInformation
        {
            get
            {
                if (ebkpKatalogInformation == null)
                    ebkpKatalogInformation = new EbkpKatalogInformation();
                return ebkpKatalogInformation;
            }
        }
        /// <summary>
        /// Deliberately has no CheckInitialized call, because Init uses it to resolve the language
        /// before initialized becomes true. The tree is built once from this manager.
        /// </summary>
        public LanguageTree LanguageTree
        {
            get
            {
                if (languageTree == null)
                    languageTree = new LanguageTree(this);
                return languageTree;
            }
        }
        /// <summary>
        /// Warns when read before a completed Init; the constructor's empty list is returned in
        /// that case.
        /// </summary>
        public LanguageInfoList LanguageInfoList
        {
            get
            {
                CheckInitialized();
                return languageInfoList;
            }
        }
        /// <summary>
        /// Before a completed Init this returns null, and DefaultNormId, which dereferences it,
        /// would throw.
        /// </summary>
        public LanguageInfo LanguageInfo
        {
            get
            {
                CheckInitialized();
                return languageInfo;
            }
        }
        /// <summary>
        /// Built on first access from this manager. InitNorm and SetNorm discard it, so the next
        /// read builds it again after the selected norm changes.
        /// </summary>
        public NormLanguageList NormLanguageList
        {
            get
            {
                CheckInitialized();
                if (normLanguageList == null)
                    normLanguageList = new NormLanguageList(this);
                return normLanguageList;
            }
        }
        /// <summary>
        /// The first access runs InitNorm, which reads the dictionary from the database and tries
        /// to select the default norm as a side effect.
        /// </summary>
        public NormDictionary NormDictionary
        {
            get
            {
                CheckInitialized();
                if (normDictionary == null)
                    InitNorm();
                return normDictionary;
            }
        }
        /// <summary>
        /// Lazily built like NormLanguageList and discarded by the same two methods.
        /// </summary>
        public NormList NormList
        {
            get
            {
                CheckInitialized();
                if (normList == null)
                    normList = new NormList(this);
                return normList;
            }
        }
        /// <summary>
        /// When no norm is selected, InitNorm runs. That also replaces the dictionary and clears
        /// both lists, even if the dictionary was already loaded. Trace: norm is null, so InitNorm
        /// runs; Read returns 5; SetDefaultNorm looks up DefaultNormId. If that lookup yields null,
        /// SetNorm returns false, norm stays null, and the next access reads the dictionary again.
        /// </summary>
        public Norm Norm
        {
            get
            {
                CheckInitialized();
                if (norm == null)
                    InitNorm();
                return norm;
            }
        }

        /// <summary>
        /// Each factory returns a fresh collection bound to its provider, and nothing is cached.
        /// Two calls therefore give independent collections that must each be selected before use.
        /// </summary>
        public DataCollectionCadAttributeId NewDataCollectionCadAttributeId() { return new DataCollectionCadAttributeId(this.DataProviderCadAttributeId); }
        public DataCollectionCadAttributeValue NewDataCollectionCadAttributeValue() { return new DataCollectionCadAttributeValue(this.DataProviderCadAttributeValue); }
        public DataCollectionCadBuilding NewDataCollectionCadBuilding() { return new DataCollectionCadBuilding(this.DataProviderCadBuilding); }
        public DataCollectionCadCamera NewDataCollectionCadCamera() { return new DataCollectionCadCamera(this.DataProviderCadCamera); }
        public DataCollectionCadCraft NewDataCollectionCadCraft() { return new DataCollectionCadCraft(this.DataProviderCadCraft); }
        public DataCollectionCadDocuText NewDataCollectionCadDocuText() { return new DataCollectionCadDocuText(this.DataProviderCadDocuText); }
        public DataCollectionCadGuidMapping NewDataCollectionCadGuidMapping() { return new DataCollectionCadGuidMapping(this.DataProviderCadGuidMapping); }
        public DataCollectionCadIfcMapping NewDataCollectionCadIfcMapping() { return new DataCollectionCadIfcMapping(this.DataProviderCadIfcMapping); }
        public DataCollectionCadIni NewDataCollectionCadIni() { return new DataCollectionCadIni(this.DataProviderCadIni); }
        public DataCollectionCadDbProperty NewDataCollectionCadDbProperty() { return new DataCollectionCadDbProperty(this.DataProviderCadDbProperty); }
        public DataCollectionCadLastId NewDataCollectionCadLastId() { return new DataCollectionCadLastId(this.DataProviderCadLastId); }
        public DataCollectionCadModification NewDataCollectionCadModification() { return new DataCollectionCadModification(this.DataProviderCadModification); }
        public DataCollectionCadModificationBase NewDataCollectionCadModificationBase() { return new DataCollectionCadModificationBase(this.DataProviderCadModificationBase); }
        public DataCollectionCadObject NewDataCollectionCadObject() { return new DataCollectionCadObject(this.DataProviderCadObject); }
        public DataCollectionCadObjectAttribute NewDataCollectionCadObjectAttribute() { return new DataCollectionCadObjectAttribute(this.DataProviderCadObjectAttribute); }
        public DataCollectionCadObjectAttrTree NewDataCollectionCadObjectAttrTree() { return new DataCollectionCadObjectAttrTree(this.DataProviderCadObjectAttrTree); }
        public DataCollectionCadObjectBoq NewDataCollectionCadObjectBoq() { return new DataCollectionCadObjectBoq(this.DataProviderCadObjectBoq); }
        public DataCollectionCadObjectCost NewDataCollectionCadObjectCost() { return new DataCollectionCadObjectCost(this.DataProviderCadObjectCost); }
        public DataCollectionCadObjectFormula NewDataCollectionCadObjectFormula() { return new DataCollectionCadObjectFormula(this.DataProviderCadObjectFormula); }
        public DataCollectionCadObjectFormulaBase NewDataCollectionCadObjectFormulaBase() { return new DataCollectionCadObjectFormulaBase(this.DataProviderCadObjectFormulaBase); }
        public DataCollectionCadObjectGeometry NewDataCollectionCadObjectGeometry() { return new DataCollectionCadObjectGeometry(this.DataProviderCadObjectGeometry); }
        public DataCollectionCadObjectKind NewDataCollectionCadObjectKind() { return new DataCollectionCadObjectKind(this.DataProviderCadObjectKind); }
        public DataCollectionCadObjectKindRelation NewDataCollectionCadObjectKindRelation() { return new DataCollectionCadObjectKindRelation(this.DataProviderCadObjectKindRelation); }
        public DataCollectionCadObjectPreview NewDataCollectionCadObjectPreview() { return new DataCollectionCadObjectPreview(this.DataProviderCadObjectPreview); }
        public DataCollectionCadObjectRelation NewDataCollectionCadObjectRelation() { return new DataCollectionCadObjectRelation(this.DataProviderCadObjectRelation); }
        public DataCollectionCadObjectValue NewDataCollectionCadObjectValue() { return new DataCollectionCadObjectValue(this.DataProviderCadObjectValue); }
        public DataCollectionCadOption NewDataCollectionCadOption() { return new DataCollectionCadOption(this.DataProviderCadOption); }
        public DataCollectionCadPicture NewDataCollectionCadPicture() { return new DataCollectionCadPicture(this.DataProviderCadPicture); }
        public DataCollectionCadPreviewType NewDataCollectionCadPreviewType() { return new DataCollectionCadPreviewType(this.DataProviderCadPreviewType); }
        public DataCollectionCadProject NewDataCollectionCadProject() { return new DataCollectionCadProject(this.DataProviderCadProject); }
        public DataCollectionCadRule NewDataCollectionCadRule() { return new DataCollectionCadRule(this.DataProviderCadRule); }
        public DataCollectionCadRuleParameter NewDataCollectionCadRuleParameter() { return new DataCollectionCadRuleParameter(this.DataProviderCadRuleParameter); }
        public DataCollectionCadStorey NewDataCollectionCadStorey() { return new DataCollectionCadStorey(this.DataProviderCadStorey); }
        public DataCollectionCadSubstValue NewDataCollectionCadSubstValue() { return new DataCollectionCadSubstValue(this.DataProviderCadSubstValue); }
        public DataCollectionCadSubstRule NewDataCollectionCadSubstRule() { return new DataCollectionCadSubstRule(this.DataProviderCadSubstRule); }
        public DataCollectionCadSubstUnknown NewDataCollectionCadSubstUnknown() { return new DataCollectionCadSubstUnknown(this.DataProviderCadSubstUnknown); }
        public DataCollectionCadTypeId NewDataCollectionCadTypeId() { return new DataCollectionCadTypeId(this.DataProviderCadTypeId); }
        public DataCollectionCadSurrogate NewDataCollectionCadSurrogate() { return new DataCollectionCadSurrogate(this.DataProviderCadSurrogate); }
        public DataCollectionCadVariant NewDataCollectionCadVariant() { return new DataCollectionCadVariant(this.DataProviderCadVariant); }
        public DataCollectionCadValueKind NewDataCollectionCadValueKind() { return new DataCollectionCadValueKind(this.DataProviderCadValueKind); }
        public DataCollectionCadValueKindType NewDataCollectionCadValueKindType() { return new DataCollectionCadValueKindType(this.DataProviderCadValueKindType); }
        public DataCollectionCost NewDataCollectionCost() { return new DataCollectionCost(this.DataProviderCost); }
        public DataCollectionCostAssign NewDataCollectionCostAssign() { return new DataCollectionCostAssign(this.DataProviderCostAssign); }
        public DataCollectionEbkpNorm NewDataCollectionEbkpNorm() { return new DataCollectionEbkpNorm(this.DataProviderEbkpNorm); }
        public DataCollectionEbkpNormCostAssign NewDataCollectionEbkpNormCostAssign() { return new DataCollectionEbkpNormCostAssign(this.DataProviderEbkpNormCostAssign); }
        public DataCollectionEbkpNormVersion NewDataCollectionEbkpNormVersion() { return new DataCollectionEbkpNormVersion(this.DataProviderEbkpNormVersion); }
        public DataCollectionLanguage NewDataCollectionLanguage() { return new DataCollectionLanguage(this.DataProviderLanguage); }
        public DataCollectionNorm NewDataCollectionNorm() { return new DataCollectionNorm(this.DataProviderNorm); }
        public DataCollectionObjectAttrSel NewDataCollectionObjectAttrSel() { return new DataCollectionObjectAttrSel(this.DataProviderObjectAttrSel); }
        public DataCollectionObjectValueSel NewDataCollectionObjectValueSel() { return new DataCollectionObjectValueSel(this.DataProviderObjectValueSel); }
        public DataCollectionReportText NewDataCollectionReportText() { return new DataCollectionReportText(this.DataProviderReportText); }
        public DataCollectionRoomCode NewDataCollectionRoomCode() { return new DataCollectionRoomCode(this.DataProviderRoomCode); }
        public DataCollectionRoomUse NewDataCollectionRoomUse() { return new DataCollectionRoomUse(this.DataProviderRoomUse); }

        /// <summary>
        /// Shared cache for GetObjectKindId; stays null until ObjectKindCollection is first read.
        /// </summary>
        DataCollectionCadObjectKind dataCollectionCadObjectKind = null;
        /// <summary>
        /// Loads the collection once with Select(0, master language id) and keeps it. Nothing in
        /// this class clears it, so object kinds added to the database later are not seen by
        /// GetObjectKindId for the lifetime of this manager.
        /// </summary>
        protected DataCollectionCadObjectKind ObjectKindCollection
        {
            get
            {
                if (dataCollectionCadObjectKind == null)
                {
                    dataCollectionCadObjectKind = NewDataCollectionCadObjectKind();
                    dataCollectionCadObjectKind.Select(0, Languages.MasterLanguageId);
                }
                return dataCollectionCadObjectKind;
            }
        }

        /// <summary>
        /// Shared cache for GetAttributeId, filled on first read of AttributeIdCollection.
        /// </summary>
        DataCollectionCadAttributeId dataCollectionCadAttributeId = null;
        /// <summary>
        /// Same once-only pattern as ObjectKindCollection, selected with 0 and the master language
        /// id.
        /// </summary>
        protected DataCollectionCadAttributeId AttributeIdCollection
        {
            get
            {
                if (dataCollectionCadAttributeId == null)
                {
                    dataCollectionCadAttributeId = NewDataCollectionCadAttributeId();
                    dataCollectionCadAttributeId.Select(0, Languages.MasterLanguageId);
                }
                return dataCollectionCadAttributeId;
            }
        }

        /// <summary>
        /// Shared cache for GetAttributeValueId, filled on first read of AttributeValueCollection.
        /// </summary>
        DataCollectionCadAttributeValue dataCollectionCadAttributeValue = null;
        /// <summary>
        /// Selected by master language id only, so the collection holds value rows for every
        /// attribute and object kind. GetAttributeValueId filters them in memory.
        /// </summary>
        protected DataCollectionCadAttributeValue AttributeValueCollection
        {
            get
            {
                if (dataCollectionCadAttributeValue == null)
                {
                    dataCollectionCadAttributeValue = NewDataCollectionCadAttributeValue();
                    dataCollectionCadAttributeValue.SelectByLanguageId(Languages.MasterLanguageId);
                }
                return dataCollectionCadAttributeValue;
            }
        }

        /// <summary>
        /// Each call yields a new, unstarted transaction. Callers in this class Start it, Commit on
        /// success, and Cancel only while it is still Active before rethrowing.
        /// </summary>
        public Transaction NewTransaction()
        {
            return new Transaction(this);
        }

        bool initialized = false;
        /// <summary>
        /// The public setter lets outside code mark the manager as initialised or force a fresh
        /// Init without going through ResetAfterSqlFileImport.
        /// </summary>
        public bool Initialized
        {
            get { return initialized; }
            set { this.initialized = value; }
        }
        /// <summary>
        /// A single DataRevision created with the manager and exposed as-is; this class never
        /// changes it.
        /// </summary>
        DataRevision dataRevisionCadAttribute = new DataRevision();
        public DataRevision DataRevisionCadAttribute
        {
            get { return dataRevisionCadAttribute; }
        }

        /// <summary>
        /// Uses -1 as its sentinel, so a result of 0 for a missing "none" kind is cached and the
        /// scan runs at most once, unless the stored id is itself -1.
        /// </summary>
        public int ObjectKindIdNone
        {
            get
            {
                if (cAcObjKindNone == -1)
                    cAcObjKindNone = GetObjectKindId("none");
                return cAcObjKindNone;
            }
        }
        /// <summary>
        /// Same -1 sentinel as ObjectKindIdNone, resolved through GetAttributeId("none").
        /// </summary>
        public int AttributeIdNone
        {
            get
            {
                if (cAcAttrKindIdNone == -1)
                    cAcAttrKindIdNone = GetAttributeId("none");
                return cAcAttrKindIdNone;
            }
        }
        /// <summary>
        /// Uses 0 as its sentinel. If no attribute is named "material", every access rescans
        /// AttributeIdCollection and returns 0 again.
        /// </summary>
        public int AttributeIdMaterial
        {
            get
            {
                if (cAcAttrKindIdMaterial == 0)
                    cAcAttrKindIdMaterial = GetAttributeId("material");
                return cAcAttrKindIdMaterial;
            }
        }

        /// <summary>
        /// Lazily resolved like AttributeIdMaterial, with the same rescan when the name is absent.
        /// </summary>
        public int AttributeIdMaterialGroup
        {
            get
            {
                if (cAcAttrKindIdMaterialGroup == 0)
                    cAcAttrKindIdMaterialGroup = GetAttributeId("material_group");
                return cAcAttrKindIdMaterialGroup;
            }
        }

        public int AttributeIdMaterialInfo
        {
            get
            {
                if (cAcAttrKindIdMaterialInfo == 0)
                    cAcAttrKindIdMaterialInfo = GetAttributeId("material_info");
                return cAcAttrKindIdMaterialInfo;
            }
        }
        /// <summary>
        /// Same lazy lookup and 0 sentinel as the other material ids.
        /// </summary>
        public int AttributeIdCoverMaterialInfo
        {
            get
            {
                if (cAcAttrKindIdCoverMaterialInfo == 0)
                    cAcAttrKindIdCoverMaterialInfo = GetAttributeId("cover_material_info");
                return cAcAttrKindIdCoverMaterialInfo;
            }
        }
        public int AttributeIdSillInsideMaterial
        {
            get
            {
                if (cAcAttrKindIdSillInsideMaterial == 0)
                    cAcAttrKindIdSillInsideMaterial = GetAttributeId("sill_inside_material");
                return cAcAttrKindIdSillInsideMaterial;
            }
        }

        public int AttributeIdSillOutsideMaterial
        {
            get
            {
                if (cAcAttrKindIdSillOutsideMaterial == 0)
                    cAcAttrKindIdSillOutsideMaterial = GetAttributeId("sill_outside_material");
                return cAcAttrKindIdSillOutsideMaterial;
            }
        }

        /// <summary>
        /// Feeds AttributeValueIsFreeObjectYes, which needs this id before it can search value
        /// rows.
        /// </summary>
        public int AttributeIdIsFreeObject
        {
            get
            {
                if (cAcAttrKindIdIsFreeObject == 0)
                    cAcAttrKindIdIsFreeObject = GetAttributeId("is_free_object");
                return cAcAttrKindIdIsFreeObject;
            }
        }

        /// <summary>
        /// The first access can trigger three lookups in turn: the "is_free_object" attribute id,
        /// the "none" object-kind id, and then a scan of value rows matching both plus the name
        /// "yes". If the attribute is missing, the scan looks for attribute id 0 and normally finds
        /// nothing, so the 0 is not cached.
        /// </summary>
        public int AttributeValueIsFreeObjectYes
        {
            get
            {
                if (cAcAttrValueIsFreeObjectYes == 0)
                    cAcAttrValueIsFreeObjectYes = GetAttributeValueId(AttributeIdIsFreeObject, ObjectKindIdNone, "yes");
                return cAcAttrValueIsFreeObjectYes;
            }
        }

        /// <summary>
        /// These are the names of database property rows. VERSION is a single combined number read
        /// only as a fallback for the non-extended version; the other four store major and minor
        /// separately for the normal and extended versions.
        /// </summary>
        protected const string cVersion = "VERSION";
        protected const string cVersionMajor = "VERSION_MAJOR";
        protected const string cVersionMinor = "VERSION_MINOR";
        protected const string cVersionMajorExt = "VERSION_MAJOR_EXT";
        protected const string cVersionMinorExt = "VERSION_MINOR_EXT";

        /// <summary>
        /// Prefers the separate major/minor rows, rounding each stored double to an int. A missing
        /// minor row leaves minor at 0 but still returns true. Only when the major row is absent
        /// and ext is false does it fall back to VERSION. With ext true and no major row it returns
        /// false with both outputs 0.
        /// </summary>
        public bool GetDbVersion(bool ext, out int majorVersion, out int minorVersion)
        {
            const double EPSILON = 0.00001;
            double dbValue;
            bool found;
            majorVersion = minorVersion = 0;

            found = GetDbProperty(GetVersionMajor(ext), out dbValue);
            if (found)
            {
                majorVersion = Convert.ToInt32(Math.Round(dbValue));

                if (GetDbProperty(GetVersionMinor(ext), out dbValue))
                    minorVersion = Convert.ToInt32(Math.Round(dbValue));
            }
            else if (!ext)
            {
                found = GetDbProperty(cVersion, out dbValue);
                if (found)
                {
                    // The combined value holds the minor version in its first two decimals. Trace
                    // for 13.05: floor(13.05001) gives major 13, and round(0.05 * 100) gives minor
                    // 5. EPSILON stops a stored 12.9999995 from flooring to 12: it becomes major
                    // 13 and minor round(-0.00005), which is 0.
                    majorVersion = Convert.ToInt32(Math.Floor(dbValue + EPSILON));
                    minorVersion = Convert.ToInt32(Math.Round((dbValue - majorVersion) * 100));
                }
            }
            return found;
        }

        /// <summary>
        /// Same lookup, discarding the minor version.
        /// </summary>
        public bool GetDbVersion(bool ext, out int majorVersion)
        {
            int minorVersion = 0;
            return GetDbVersion(ext, out majorVersion, out minorVersion);
        }

        /// <summary>
        /// Writes the two separate rows, each in its own transaction inside SetDbProperty, and
        /// never touches VERSION. GetDbVersion reads the separate rows first, so once this has run
        /// they take precedence over the combined value.
        /// </summary>
        public void SetDbVersion(bool ext, int majorVersion, int minorVersion)
        {
            SetDbProperty(GetVersionMajor(ext), Convert.ToDouble(majorVersion));
            SetDbProperty(GetVersionMinor(ext), Convert.ToDouble(minorVersion));
        }

        /// <summary>
        /// Picks the row name from the ext flag; GetDbVersion and SetDbVersion both go through
        /// these so they always agree on the keys.
        /// </summary>
        protected string GetVersionMajor(bool ext) { return ext ? cVersionMajorExt : cVersionMajor; }
        protected string GetVersionMinor(bool ext) { return ext ? cVersionMinorExt : cVersionMinor; }

        /// <summary>
        /// Linear scan of the cached kinds using an exact, case-sensitive string comparison. The
        /// first match wins and 0 means not found, so callers cannot tell a missing name from a
        /// kind whose id is 0.
        /// </summary>
        public int GetObjectKindId(string neutralName)
        {
            int id = 0;
            foreach (DataObjectCadObjectKind objectKind in ObjectKindCollection)
            {
                if (objectKind.Name.Value == neutralName)
                {
                    id = objectKind.ObjectKindId.Value;
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// Resolved-id caches for the lazy properties above. The constructor sets them again to the
        /// same values, and nothing else resets them, not even ResetAfterSqlFileImport.
        /// </summary>
        int cAcAttrKindIdMaterial = 0;
        int cAcAttrKindIdMaterialGroup = 0;
        int cAcAttrKindIdMaterialInfo = 0;
        int cAcAttrKindIdCoverMaterialInfo = 0;
        int cAcAttrKindIdSillInsideMaterial = 0;
        int cAcAttrKindIdSillOutsideMaterial = 0;
        int cAcAttrKindIdIsFreeObject = 0;
        int cAcAttrKindIdNone = -1;
        int cAcAttrValueIsFreeObjectYes = 0;
        int cAcObjKindNone = -1;

        /// <summary>
        /// Same first-match, case-sensitive scan as GetObjectKindId, over AttributeIdCollection; 0
        /// when nothing matches.
        /// </summary>
        public int GetAttributeId(string neutralName)
        {
            int id = 0;
            foreach (DataObjectCadAttributeId attributeId in AttributeIdCollection)
            {
                if (attributeId.Name.Value == neutralName)
                {
                    id = attributeId.AttributeId.Value;
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// A row must match all three of attribute id, object-kind id and neutral name. The same
        /// name under another attribute or kind is not returned, and 0 means no row matched.
        /// </summary>
        public int GetAttributeValueId(int attributeId, int objectKindId, string neutralName)
        {
            int id = 0;
            foreach (DataObjectCadAttributeValue attributeValue in AttributeValueCollection)
            {
                if (attributeValue.AttributeId.Value == attributeId
                    && attributeValue.ObjectKindId.Value == objectKindId
                    && attributeValue.Name.Value == neutralName)
                {
                    id = attributeValue.AttributeValueId.Value;
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// Ensures that every table has one last-id row per language mode, keyed by table name and
        /// range id. Missing rows are inserted with the mode's start id; existing rows are never
        /// changed. An insert failure cancels that insert and rethrows into Init, which logs it.
        /// </summary>
        void InitLastIds()
        {
            bool found;

            // Four modes in a fixed order: Master, Main, SystemRegion, UserRegion. Each supplies
            // the RangeId used as a key and the StartId that seeds a new row.
            System.Collections.Generic.List<LanguageMode> languageModes = new System.Collections.Generic.List<LanguageMode>();
            DataCollectionCadLastId collectionLastIds = NewDataCollectionCadLastId();

            languageModes.Add(LanguageModes.Master);
            languageModes.Add(LanguageModes.Main);
            languageModes.Add(LanguageModes.SystemRegion);
            languageModes.Add(LanguageModes.UserRegion);

            // All last-id rows are loaded once before the loops, so each existence check below is
            // an in-memory scan of that snapshot.
            collectionLastIds.SelectAll();
            for (int l = 0; l < TableCount(); l++)
            {
                foreach (LanguageMode languageMode in languageModes)
                {
                    found = false;
                    foreach (DataObjectCadLastId dataObjectLastId in collectionLastIds)
                    {
                        // A row counts as present only if both its range id and its table name
                        // match the current mode and table.
                        if (languageMode.RangeId == dataObjectLastId.RangeId.Value && Table(l).TableName == dataObjectLastId.TableName.Value)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // The last-id table gets no rows of its own.
                        if (Table(l).TableName != this.DataProviderCadLastId.TableName)
                        {
                            // Each missing row is saved and committed in its own transaction. For
                            // example, with 10 tables, one of them the last-id table, and no rows
                            // yet, this commits 9 × 4 = 36 separate inserts.
                            Transaction transaction = NewTransaction();
                            try
                            {
                                transaction.Start();

                                DataObjectCadLastId dataObjectLastId = new DataObjectCadLastId(collectionLastIds);
                                dataObjectLastId.LastId.Value = languageMode.StartId;
                                dataObjectLastId.TableName.Value = Table(l).TableName;
                                dataObjectLastId.RangeId.Value = languageMode.RangeId;
                                dataObjectLastId.Save(transaction);

                                transaction.Commit();
                            }
                            catch (System.Exception)
                            {
                                // Cancel is called only while the transaction is still active, so
                                // a failure after Commit is not cancelled again. The original
                                // exception is rethrown unchanged.
                                if (transaction.Active)
                                    transaction.Cancel();
                                throw;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops the selected norm and both derived lists first, so none of them outlives the
        /// dictionary they came from. A default norm is chosen only when Read reports more than
        /// zero entries; otherwise norm stays null and the Norm getter will call this again on its
        /// next access.
        /// </summary>
        public void InitNorm()
        {
            norm = null;
            normList = null;
            normLanguageList = null;

            normDictionary = new NormDictionary();
            if (normDictionary.Read(this) > 0)
                SetDefaultNorm();
        }

        /// <summary>
        /// Maps the active language id to a norm by comparing it against region ids, system ids
        /// and, for some languages, the bare language id. The first matching branch wins, and any
        /// id not listed yields ENGLISH. Example: an Austrian German id gives OENORM2011, while a
        /// Spanish one gives DIN. LanguageInfo must be set, as Init does, before this is called.
        /// </summary>
        public Norm.eNorm DefaultNormId()
        {
            Norm.eNorm eNormId = Norm.eNorm.ENGLISH;
            if (this.LanguageInfo.Id == Languages.de.CH.Id || this.LanguageInfo.Id == Languages.de.CH.SystemId || this.LanguageInfo.Id == Languages.de.Id)
                eNormId = Norm.eNorm.SIAD;
            else if (this.LanguageInfo.Id == Languages.de.AT.Id || this.LanguageInfo.Id == Languages.de.AT.SystemId)
                eNormId = Norm.eNorm.OENORM2011;
            else if (this.LanguageInfo.Id == Languages.de.DE.Id || this.LanguageInfo.Id == Languages.de.DE.SystemId)
                eNormId = Norm.eNorm.DIN2016;
            else if (this.LanguageInfo.Id == Languages.en.US.Id || this.LanguageInfo.Id == Languages.en.US.SystemId || this.LanguageInfo.Id == Languages.en.Id)
                eNormId = Norm.eNorm.ENGLISH;
            else if (this.LanguageInfo.Id == Languages.en.UK.Id || this.LanguageInfo.Id == Languages.en.UK.SystemId)
                eNormId = Norm.eNorm.ENGLISH;
            else if (this.LanguageInfo.Id == Languages.en.AU.Id || this.LanguageInfo.Id == Languages.en.AU.SystemId)
                eNormId = Norm.eNorm.ENGLISH;
            else if (this.LanguageInfo.Id == Languages.fr.CH.Id || this.LanguageInfo.Id == Languages.fr.CH.SystemId || this.LanguageInfo.Id == Languages.fr.Id)
                eNormId = Norm.eNorm.SIAF;
            else if (this.LanguageInfo.Id == Languages.fr.FR.Id || this.LanguageInfo.Id == Languages.fr.FR.SystemId)
                eNormId = Norm.eNorm.FRANCAIS;
            else if (this.LanguageInfo.Id == Languages.ne.NE.Id || this.LanguageInfo.Id == Languages.ne.NE.SystemId || this.LanguageInfo.Id == Languages.ne.Id)
                eNormId = Norm.eNorm.DIN;
            else if (this.LanguageInfo.Id == Languages.es.ES.Id || this.LanguageInfo.Id == Languages.es.ES.SystemId || this.LanguageInfo.Id == Languages.es.Id)
                eNormId = Norm.eNorm.DIN;
            else if (this.LanguageInfo.Id == Languages.cz.CZ.Id || this.LanguageInfo.Id == Languages.cz.CZ.SystemId || this.LanguageInfo.Id == Languages.cz.Id)
                eNormId = Norm.eNorm.DIN;
            else if (this.LanguageInfo.Id == Languages.gr.GR.Id || this.LanguageInfo.Id == Languages.gr.GR.SystemId || this.LanguageInfo.Id == Languages.gr.Id)
                eNormId = Norm.eNorm.DIN;
            else if (this.LanguageInfo.Id == Languages.ru.RU.Id || this.LanguageInfo.Id == Languages.ru.RU.SystemId || this.LanguageInfo.Id == Languages.ru.Id)
                eNormId = Norm.eNorm.DIN;
            else if (this.LanguageInfo.Id == Languages.pl.PL.Id || this.LanguageInfo.Id == Languages.pl.PL.SystemId)
                eNormId = Norm.eNorm.POLISH;
            return eNormId;
        }

        /// <summary>
        /// Goes through the NormDictionary getter, which loads the dictionary on first use. Inside
        /// InitNorm the dictionary field is already assigned, so no further InitNorm call is
        /// triggered.
        /// </summary>
        public Norm DefaultNorm()
        {
            return this.NormDictionary.Get(DefaultNormId());
        }
        /// <summary>
        /// Uses the same language mapping, then replaces OENORM2011 with OENORM and DIN2016 with
        /// DIN; every other result is looked up unchanged.
        /// </summary>
        public Norm DefaultNormV13()
        {
            Norm.eNorm eNormId = DefaultNormId();
            if (eNormId == Norm.eNorm.OENORM2011)
                eNormId = Norm.eNorm.OENORM;
            else if (eNormId == Norm.eNorm.DIN2016)
                eNormId = Norm.eNorm.DIN;
            return this.NormDictionary.Get(eNormId);
        }

        /// <summary>
        /// Returns false and keeps the current norm when the dictionary lookup for the default id
        /// yields null.
        /// </summary>
        public bool SetDefaultNorm()
        {
            return SetNorm(DefaultNorm());
        }
        /// <summary>
        /// The lookup result is passed straight to SetNorm(Norm), so an id that yields null leaves
        /// the current norm unchanged and returns false.
        /// </summary>
        public bool SetNorm(int normId)
        {
            return SetNorm(this.NormDictionary.Get(normId));
        }
        /// <summary>
        /// Behaves like the id overload, but looks the norm up by its neutral name.
        /// </summary>
        public bool SetNorm(string neutralName)
        {
            return SetNorm(this.NormDictionary.Get(neutralName));
        }
        /// <summary>
        /// Selecting a norm discards normList and normLanguageList, so both are rebuilt for the new
        /// norm on next access. A null argument changes nothing.
        /// </summary>
        public bool SetNorm(Norm newNorm)
        {
            if (newNorm == null)
                return false;

            norm = newNorm;
            normList = null;
            normLanguageList = null;
            return true;
        }

        /// <summary>
        /// Loads every property row into the cache on first use only. If several rows share a name,
        /// the first one read wins and the rest are ignored. Later database changes are seen only
        /// through SetDbProperty and DeleteDbProperty, which update the cache themselves.
        /// </summary>
        void InitDbProperties()
        {
            DataCollectionCadDbProperty collection;

            if (dbProperties == null)
            {
                dbProperties = new Hashtable();

                collection = NewDataCollectionCadDbProperty();
                collection.SelectAll();
                for (int i = 0; i < collection.Count; i++)
                {
                    if (!dbProperties.ContainsKey(collection[i].Name.Value))
                        dbProperties.Add(collection[i].Name.Value, collection[i].Value.Value);
                }
            }
        }

        /// <summary>
        /// Answers from the cache, loading it first if needed.
        /// </summary>
        public bool HasDbProperty(string name)
        {
            InitDbProperties();
            return dbProperties.ContainsKey(name);
        }

        /// <summary>
        /// Returns false and value 0 for an unknown name. The cast unboxes the cached object, so
        /// the stored value must be a boxed double.
        /// </summary>
        public bool GetDbProperty(string name, out double value)
        {
            bool exist;
            value = 0;

            InitDbProperties();
            exist = dbProperties.ContainsKey(name);
            if (exist)
                value = (double)dbProperties[name];
            return exist;
        }

        /// <summary>
        /// Upserts one property in a single transaction. No row: a new row gets a fresh id. One
        /// row: that row is updated. Several rows: all selected rows are deleted and one new row is
        /// inserted. Any failure cancels the active transaction and rethrows, and the cache is left
        /// unchanged.
        /// </summary>
        public void SetDbProperty(string name, double value)
        {
            DataCollectionCadDbProperty collection;
            DataObjectCadDbProperty obj;
            Transaction transaction = NewTransaction();
            try
            {
                transaction.Start();

                collection = NewDataCollectionCadDbProperty();
                collection.SelectByName(name);

                if (collection.Count == 0)
                {
                    obj = new DataObjectCadDbProperty(collection);
                    obj.Id.NewId();
                }
                else if (collection.Count == 1)
                {
                    obj = collection[0];
                }
                else
                {
                    // Deleting every duplicate before inserting leaves exactly one row for this
                    // name once the transaction commits.
                    collection.Delete(transaction);
                    obj = new DataObjectCadDbProperty(collection);
                    obj.Id.NewId();
                }

                obj.Name.Value = name;
                obj.Value.Value = value;
                obj.Save(transaction);
                transaction.Commit();

                // The cache is touched only after Commit. If it was not yet loaded,
                // InitDbProperties reads the committed row and the assignment just repeats that
                // value; if it was loaded, the assignment brings it up to date.
                InitDbProperties();
                dbProperties[name] = value;
            }
            catch (Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Deletes every row with this name. When there is none, it still commits an empty
        /// transaction and removes the key from the cache, which Hashtable ignores for an absent
        /// key.
        /// </summary>
        public void DeleteDbProperty(string name)
        {
            DataCollectionCadDbProperty collection;
            Transaction transaction = NewTransaction();
            try
            {
                transaction.Start();

                collection = NewDataCollectionCadDbProperty();
                collection.SelectByName(name);

                if (collection.Count > 0)
                {
                    collection.Delete(transaction);
                }
                transaction.Commit();

                InitDbProperties();
                dbProperties.Remove(name);
            }
            catch (Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Maps property name to stored value. It stays null until the first property access and is
        /// then kept for the manager's lifetime.
        /// </summary>
        Hashtable dbProperties = null;

        DatabaseStatus databaseStatus;
        DatabaseInformation databaseInformation = null;
        EbkpKatalogInformation ebkpKatalogInformation = null;

        LanguageTree languageTree = null;
        /// <summary>
        /// Assigned by the constructor and replaced by Init through an out argument, so it can hold
        /// a list even before initialisation.
        /// </summary>
        LanguageInfoList languageInfoList;
        LanguageInfo languageInfo = null;

        NormLanguageList normLanguageList = null;

        /// <summary>
        /// Replaced by each InitNorm call; null until the first norm-related access.
        /// </summary>
        NormDictionary normDictionary = null;
        NormList normList = null;
        /// <summary>
        /// The currently selected norm, set only through SetNorm(Norm) and cleared by InitNorm.
        /// </summary>
        Norm norm = null;

        // data classes
        public readonly DataProviderCadAttributeId DataProviderCadAttributeId;
        /// <summary>
        /// These provider fields are readonly and assigned only in the constructor, so every
        /// collection created through the factories of one manager shares the same provider
        /// instances.
        /// </summary>
        public readonly DataProviderCadAttributeValue DataProviderCadAttributeValue;
        public readonly DataProviderCadBuilding DataProviderCadBuilding;
        public readonly DataProviderCadCamera DataProviderCadCamera;
        public readonly DataProviderCadCraft DataProviderCadCraft;
        public readonly DataProviderCadDocuText DataProviderCadDocuText;
        public readonly DataProviderCadGuidMapping DataProviderCadGuidMapping;
        public readonly DataProviderCadIfcMapping DataProviderCadIfcMapping;
        public readonly DataProviderCadIni DataProviderCadIni;
        public readonly DataProviderCadDbProperty DataProviderCadDbProperty;
        public readonly DataProviderCadLastId DataProviderCadLastId;
        public readonly DataProviderCadModification DataProviderCadModification;
        public readonly DataProviderCadModificationBase DataProviderCadModificationBase;
        public readonly DataProviderCadObject DataProviderCadObject;
        public readonly DataProviderCadObjectAttribute DataProviderCadObjectAttribute;
        public readonly DataProviderCadObjectAttrTree DataProviderCadObjectAttrTree;
        public readonly DataProviderCadObjectBoq DataProviderCadObjectBoq;
        public readonly DataProviderCadObjectCost DataProviderCadObjectCost;
        public readonly DataProviderCadObjectFormula DataProviderCadObjectFormula;
        public readonly DataProviderCadObjectFormulaBase DataProviderCadObjectFormulaBase;
        public readonly DataProviderCadObjectGeometry DataProviderCadObjectGeometry;
        public readonly DataProviderCadObjectKind DataProviderCadObjectKind;
        public readonly DataProviderCadObjectKindRelation DataProviderCadObjectKindRelation;
        public readonly DataProviderCadObjectPreview DataProviderCadObjectPreview;
        public readonly DataProviderCadObjectRelation DataProviderCadObjectRelation;
        public readonly DataProviderCadObjectValue DataProviderCadObjectValue;
        public readonly DataProviderCadOption DataProviderCadOption;
        public readonly DataProviderCadPicture DataProviderCadPicture;
        public readonly DataProviderCadPreviewType DataProviderCadPreviewType;
        public readonly DataProviderCadProject DataProviderCadProject;
        public readonly DataProviderCadRule DataProviderCadRule;
        public readonly DataProviderCadRuleParameter DataProviderCadRuleParameter;
        public readonly DataProviderCadStorey DataProviderCadStorey;
        public readonly DataProviderCadSubstRule DataProviderCadSubstRule;
        public readonly DataProviderCadSubstUnknown DataProviderCadSubstUnknown;
        public readonly DataProviderCadSubstValue DataProviderCadSubstValue;
        public readonly DataProviderCadTypeId DataProviderCadTypeId;
        public readonly DataProviderCadSurrogate DataProviderCadSurrogate;
        public readonly DataProviderCadValueKind DataProviderCadValueKind;
        public readonly DataProviderCadValueKindType DataProviderCadValueKindType;
        public readonly DataProviderCadVariant DataProviderCadVariant;

        public readonly DataProviderCost DataProviderCost;
        public readonly DataProviderCostAssign DataProviderCostAssign;
        public readonly DataProviderEbkpNormCostAssign DataProviderEbkpNormCostAssign;
        public readonly DataProviderEbkpNormVersion DataProviderEbkpNormVersion;
        public readonly DataProviderEbkpNorm DataProviderEbkpNorm;
        public readonly DataProviderLanguage DataProviderLanguage;
        public readonly DataProviderNorm DataProviderNorm;
        public readonly DataProviderObjectAttrSel DataProviderObjectAttrSel;
        public readonly DataProviderObjectValueSel DataProviderObjectValueSel;
        public readonly DataProviderReportText DataProviderReportText;
        public readonly DataProviderRoomCode DataProviderRoomCode;
        public readonly DataProviderRoomUse DataProviderRoomUse;

        /// <summary>
        /// Asks every registered table that is a DataProviderTableCad to reset its id cache. Tables
        /// of any other type are skipped by the null-conditional call instead of throwing.
        /// </summary>
        public void ResetIdCache()
        {
            for (int i = 0; i < TableCount(); i++)
                (Table(i) as DataProviderTableCad)?.ResetIdCache();
        }
    }
}
