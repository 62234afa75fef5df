/*
 * Holds one row of the table behind DataProviderCadBuilding as six typed data fields, reached
 * through the DataCollectionCadBuilding passed to the constructor. It decides whether two such
 * rows carry identical values.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadBuilding"
    /// </summary>
    public class DataObjectCadBuilding : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "BuildingId". 
        /// </summary>
        public readonly DataFieldIntegerId BuildingId;

        /// <summary>
        /// Data field "ProjectId". 
        /// </summary>
        public readonly DataFieldInteger ProjectId;

        /// <summary>
        /// Data field "VariantId". 
        /// </summary>
        public readonly DataFieldInteger VariantId;

        /// <summary>
        /// Data field "Name". 
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// Data field "Description". 
        /// </summary>
        public readonly DataFieldString Description;

        /// <summary>
        /// Data field "Niveau". 
        /// </summary>
        public readonly DataFieldDouble Niveau;


        #endregion

        #region Constructor

        /// <summary>
        /// Calling the base constructor first attaches the object to its collection. Each field
        /// then gets this as owner and its column definition from the provider. BuildingId is
        /// created as a DataFieldIntegerId, marking it as the key, while ProjectId and VariantId
        /// are plain integers.
        /// </summary>
        public DataObjectCadBuilding(
            DataCollectionCadBuilding dataCollectionCadBuilding)
            : base(dataCollectionCadBuilding)
        {
            // Id data fields
            this.BuildingId = new DataFieldIntegerId(
                this, dataCollectionCadBuilding.DataProviderCadBuilding.BuildingId);

            // Custom data fields
            this.ProjectId = new DataFieldInteger(
                this, dataCollectionCadBuilding.DataProviderCadBuilding.ProjectId);
            this.VariantId = new DataFieldInteger(
                this, dataCollectionCadBuilding.DataProviderCadBuilding.VariantId);
            this.Name = new DataFieldString(
                this, dataCollectionCadBuilding.DataProviderCadBuilding.Name);
            this.Description = new DataFieldString(
                this, dataCollectionCadBuilding.DataProviderCadBuilding.Description);
            // Niveau is the only floating-point field in this class and is held in a
            // DataFieldDouble.
            this.Niveau = new DataFieldDouble(
                this, dataCollectionCadBuilding.DataProviderCadBuilding.Niveau);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Stops early when the two objects' providers name different tables. The same instance
            // always passes this base check.
            if (!base.IsEqualTo(obj)) { return false; }

            // Even with a matching table name, an object of another class turns into null and the
            // result is false.
            DataObjectCadBuilding tmp = obj as DataObjectCadBuilding;
            if (tmp == null) { return false; }

            // Fields are compared in declaration order and the first mismatch returns false. For
            // two rows with BuildingId 10 but ProjectId 1 and 2, the method stops at the ProjectId
            // check.
            if (((DataFieldInteger)this.BuildingId).Value != ((DataFieldInteger)tmp.BuildingId).Value) { return false; }
            if (this.ProjectId.Value != tmp.ProjectId.Value) { return false; }
            if (this.VariantId.Value != tmp.VariantId.Value) { return false; }
            if (this.Name.Value != tmp.Name.Value) { return false; }
            if (this.Description.Value != tmp.Description.Value) { return false; }
            if (this.Niveau.Value != tmp.Niveau.Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
