/*
 * Holds the shared ODBC data source name used to build connection strings, plus an
 * application-type enum.
 */
using System;

namespace arDotNet
{
	public abstract class globals
	{
		static private string dataSourceName = String.Empty;
		
		static public string DataSourceName
		{
			get {return dataSourceName;}
			set {dataSourceName = value;}
		}

		public enum AppTypes
		{
			None,
			Ar,
			BIM2Cost,
			BIMConnect
		}
	}
}
