/*
 * Holds one row of the table behind DataProviderCadProject as seven typed data fields: the
 * ProjectId key plus integer and string fields. It compares two such rows value by value once the
 * base class has checked that both come from the same table.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadProject"
    /// </summary>
    public class DataObjectCadProject : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ProjectId". 
        /// </summary>
        public readonly DataFieldIntegerId ProjectId;

        /// <summary>
        /// Data field "NormId". 
        /// </summary>
        public readonly DataFieldInteger NormId;

        /// <summary>
        /// Data field "Number". 
        /// </summary>
        public readonly DataFieldString Number;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Description". 
        /// </summary>
        public readonly DataFieldString Description;

        /// <summary>
        /// Data field "CatOwner". 
        /// </summary>
        public readonly DataFieldInteger CatOwner;

        /// <summary>
        /// Data field "CatVersion". 
        /// </summary>
        public readonly DataFieldInteger CatVersion;


        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor runs first and attaches the object to its collection. Each field is
        /// then built with this as owner: ProjectId as the DataFieldIntegerId key, the rest as
        /// plain integer or string fields.
        /// </summary>
        public DataObjectCadProject(
            DataCollectionCadProject dataCollectionCadProject)
            : base(dataCollectionCadProject)
        {
            // Id data fields
            this.ProjectId = new DataFieldIntegerId(
                this, dataCollectionCadProject.DataProviderCadProject.ProjectId);

            // Custom data fields
            this.NormId = new DataFieldInteger(
                this, dataCollectionCadProject.DataProviderCadProject.NormId);
            // Number is held as a string field, not an integer.
            this.Number = new DataFieldString(
                this, dataCollectionCadProject.DataProviderCadProject.Number);
            this.Name = new DataFieldString(
                this, dataCollectionCadProject.DataProviderCadProject.Name);
            this.Description = new DataFieldString(
                this, dataCollectionCadProject.DataProviderCadProject.Description);
            this.CatOwner = new DataFieldInteger(
                this, dataCollectionCadProject.DataProviderCadProject.CatOwner);
            this.CatVersion = new DataFieldInteger(
                this, dataCollectionCadProject.DataProviderCadProject.CatVersion);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rejects objects whose providers name another table; the same instance passes.
            if (!base.IsEqualTo(obj)) { return false; }

            // A different class that shares the table name becomes null and gives false.
            DataObjectCadProject tmp = obj as DataObjectCadProject;
            if (tmp == null) { return false; }

            // The key is read through its DataFieldInteger view. From here on, the first differing
            // field returns false.
            if (((DataFieldInteger)this.ProjectId).Value != ((DataFieldInteger)tmp.ProjectId).Value) { return false; }
            if (this.NormId.Value != tmp.NormId.Value) { return false; }
            if (this.Number.Value != tmp.Number.Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }
            if (this.Description.Value != tmp.Description.Value) { return false; }
            if (this.CatOwner.Value != tmp.CatOwner.Value) { return false; }
            if (this.CatVersion.Value != tmp.CatVersion.Value) { return false; }

            // Reached only when all seven checks pass. Projects with the same key but a different
            // CatVersion, for example 1 and 2, return false at the CatVersion check.
            return true;
        }
		
        #endregion
    }
}
