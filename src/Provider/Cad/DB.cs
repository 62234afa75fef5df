namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Holds the one database manager of the add-in.
    /// </summary>
    public static class DB
    {
        private static DatabaseManagerCad databaseManagerCad;

        /// <summary>
        /// Creates the manager on the first call; later calls keep the existing one.
        /// </summary>
        public static void Create()
        {
            if (databaseManagerCad == null)
                databaseManagerCad = new DatabaseManagerCad();
        }

        public static DatabaseManagerCad Get()
        {
            return databaseManagerCad;
        }
    }
}
