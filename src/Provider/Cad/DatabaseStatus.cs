/*
 * Tracks whether the database can be used by checking, in order, the schema, the version numbers
 * and four required functions, and caches the outcome for TestInterval seconds. Update does
 * nothing until that interval has passed since PreviousUpdate, and each later check runs only
 * while Status is still Available, so the first failure decides the final Status. Init supplies
 * the connection that the schema and function checks use, while the version numbers are read
 * through DB.Get(). Reset forces the next Update to run all checks again.
 */
namespace arDotNet.Provider.Cad
{
    using System;
    using Cutil2dll;
    using CutilDotNet.Util;
    using DbInterfaceDotNet.Layer;

    /// <summary>
    /// Type of function address availability:
    /// </summary> 
    public class DatabaseStatus
    {
        // Enums
        public enum eStatus
        {
            Available,
            NotAvailable,
            SchemaNotFound,
            FunctionNotFound,
            IncompatibleDbVersion,
            IncompatibleDbVersionExt,
            UnknownDbVersion,
        }

        // Constructors

        public DatabaseStatus()
        {
            // Starting with PreviousUpdate at MinValue makes IsUpdateRequired true, so the first
            // Update runs every check.
            this.status = eStatus.NotAvailable;
            this.PreviousUpdate = DateTime.MinValue;
            // 300 seconds means at most one recheck every five minutes.
            this.TestInterval = 300; // seconds
            this.databaseConnection = null;
        }

        // Properties

        public bool Available
        {
            get
            {
                // Only Available counts as usable; every other status, the version ones included,
                // makes this false.
                return (this.status == eStatus.Available);
            }
        }

        public eStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        public string StatusText
        {
            get
            {
                string strText = String.Empty;
                // Both incompatible-version states share one text, and any status not listed falls
                // back to the not-available text.
                if (this.status == eStatus.Available)
                    strText = CutilDotNet.Translation.TrtMsg.TranslateText("CAD#11500#Verfügbar");
                else if (this.status == eStatus.NotAvailable)
                    strText = CutilDotNet.Translation.TrtMsg.TranslateText("CAD#10453#Nicht verfügbar");
                else if (this.status == eStatus.SchemaNotFound)
                    strText = CutilDotNet.Translation.TrtMsg.TranslateText("CAD#11501#Schema nicht gefunden");
                else if (this.status == eStatus.FunctionNotFound)
                    strText = CutilDotNet.Translation.TrtMsg.TranslateText("CAD#11502#Funktion nicht gefunden");
                else if (this.status == eStatus.IncompatibleDbVersion || this.status == eStatus.IncompatibleDbVersionExt)
                    strText = CutilDotNet.Translation.TrtMsg.TranslateText("CAD#11503#Inkompatible Version");
                else if (this.status == eStatus.UnknownDbVersion)
                    strText = CutilDotNet.Translation.TrtMsg.TranslateText("CAD#11504#Unbekannte Version");
                else
                    strText = CutilDotNet.Translation.TrtMsg.TranslateText("CAD#10453#Nicht verfügbar");
                return strText;
            }
        }

        /// <summary>
        /// Previous update of function availability status:
        /// </summary>
        public DateTime PreviousUpdate
        {
            get
            {
                return this.previousUpdate;
            }
            set
            {
                this.previousUpdate = value;
            }
        }

        /// <summary>
        /// Function availability test interval in seconds:
        /// </summary>
        public int TestInterval
        {
            get
            {
                return this.testInterval;
            }
            set
            {
                this.testInterval = value;
            }
        }

        // Methods        

        /// <summary>
        /// Init with database type and initionalization connection string:
        /// </summary>
        public void Init(DatabaseConnection.DatabaseType databaseType, string infoConnectionStr)
        {
            this.databaseConnection = new DatabaseConnection();
            this.databaseConnection.Init(databaseType, infoConnectionStr);
        }

        /// <summary>
        /// Is function availability update required?
        /// </summary>
        public bool IsUpdateRequired()
        {
            // The comparison is strict: with an interval of 300, a call exactly 300.0 s later
            // skips the checks, while one at 300.5 s runs them. After Reset the gap from MinValue
            // is always large enough.
            return ((DateTime.Now - this.PreviousUpdate).TotalSeconds > this.TestInterval);
        }

        /// <summary>
        /// Reset the function availability status:
        /// </summary>
        public void Reset()
        {
            // Clears only the timestamp; Status keeps its old value until the next Update replaces
            // it.
            this.PreviousUpdate = DateTime.MinValue;
        }

        /// <summary>
        /// Test access database schema and functions:
        /// </summary>
        public void Update(string schema, int majorVersion, int majorVersionExt)
        {
            try
            {
                if (this.IsUpdateRequired() == true)
                {
                    bool equalStatus = true;
                    int dbVersion = 0;
                    int dbVersionExt = 0;

                    // Passing majorVersionExt as 0 turns off both the extended version read and
                    // the extended version check.
                    bool checkDbVersionExt = (majorVersionExt != 0);

                    // equalStatus becomes false only when an earlier check already failed, which
                    // keeps the error log below from repeating. On the first check, after Reset,
                    // or after a success it stays true.
                    if (this.Available == false && this.PreviousUpdate != DateTime.MinValue)
                        equalStatus = false;

                    this.Status = this.CheckSchemaInDatabase(schema);

                    if (this.Available == true)
                    {
                        // Short-circuit evaluation: the extended version is read only when it is
                        // wanted and the main read succeeded. If either read fails, the status is
                        // UnknownDbVersion.
                        if (DB.Get().GetDbVersion(false, out dbVersion) == false
                            || (checkDbVersionExt == true && DB.Get().GetDbVersion(true, out dbVersionExt) == false))
                        {
                            this.Status = eStatus.UnknownDbVersion;
                        }
                    }

                    // The database major version must not exceed the supported one: with
                    // majorVersion 5, a database at 6 fails, while 4 or 5 passes.
                    if (this.Available == true && majorVersion < dbVersion)
                        this.Status = eStatus.IncompatibleDbVersion;

                    if (this.Available == true)
                    {
                        // Here the direction is reversed: the required extended version must not
                        // exceed the database's, so required 3 against a database at 2 fails.
                        if (checkDbVersionExt == true && majorVersionExt > dbVersionExt)
                            this.Status = eStatus.IncompatibleDbVersionExt;
                    }

                    // The functions are checked in this order, and the first one that is missing
                    // leaves FunctionNotFound and skips the rest.
                    if (this.Available == true)
                        this.Status = this.CheckFunctionInDatabase("get_new_id");

                    if (this.Available == true)
                        this.Status = this.CheckFunctionInDatabase("get_new_limit");

                    if (this.Available == true)
                        this.Status = this.CheckFunctionInDatabase("get_new_docu_text");

                    if (this.Available == true)
                        this.Status = this.CheckFunctionInDatabase("get_new_surrogate_id");

                    // The time is stamped even on failure, so a database that is down is not
                    // queried again until the interval has passed.
                    this.PreviousUpdate = DateTime.Now;

                    if (equalStatus == true && this.Available == false)
                    {
                        CutilDotNet.Util.AppLogging.LogError(CutilDotNet.Translation.TrtMsg.TranslateText("AR#4054#Die Datenbank ist inkonsistent oder nicht verfügbar!"));
                        CutilDotNet.Util.AppLogging.LogError(this.StatusText);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception that escapes the checks marks the database not available and also
                // stamps the time, so the next attempt waits a full interval; the consistency
                // message is not logged on this path.
                this.Status = eStatus.NotAvailable;
                this.PreviousUpdate = DateTime.Now;
                CutilDotNet.Util.ExceptionHandler.Log(exception);
            }
        }

        private eStatus CheckSchemaInDatabase(string schema)
        {
            eStatus status = eStatus.NotAvailable;
            // A null or empty schema gives NotAvailable without a query. SchemaNotFound means the
            // query ran and found no such schema, while a failing query gives NotAvailable.
            if (String.IsNullOrEmpty(schema) == false)
            {
                try
                {
                    status = (AcDatabaseUtility.CheckSchemaInDatabase(this.databaseConnection, schema) ? eStatus.Available : eStatus.SchemaNotFound);
                }
                catch (Exception exception)
                {
                    ExceptionHandler.Log(exception);
                    status = eStatus.NotAvailable;
                }
            }
            return status;
        }

        private eStatus CheckFunctionInDatabase(string function)
        {
            eStatus status = eStatus.NotAvailable;
            if (String.IsNullOrEmpty(function) == false)
            {
                try
                {
                    // Same scheme as the schema check: FunctionNotFound only when the query ran,
                    // and NotAvailable when it threw.
                    status = (AcDatabaseUtility.CheckFunctionInDatabase(this.databaseConnection, function) ? eStatus.Available : eStatus.FunctionNotFound);
                }
                catch (Exception exception)
                {
                    ExceptionHandler.Log(exception);
                    status = eStatus.NotAvailable;
                }
            }
            return status;
        }

        // Attributes

        private eStatus status;
        private DateTime previousUpdate;
        private int testInterval;
        private DatabaseConnection databaseConnection;
    }
}
