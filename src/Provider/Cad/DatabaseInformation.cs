/*
 * Holds read-only connection details of a database (host, port, base and extended version numbers)
 * and shows them in an information dialog, adding the extended version only when it is newer.
 * EbkpKatalogInformation tracks one owner and version pair: Set resolves a norm id through the DB
 * provider, Is matches only while that entry is valid, and Invalidate clears validity but keeps
 * the stored values.
 */
using System;

using DbInterfaceDotNet;

namespace arDotNet.Provider.Cad
{
	public class DatabaseInformation
	{
		private string host;
		private string port;
		private int majorVersion;
		private int minorVersion;
		private int majorVersionExt;
		private int minorVersionExt;

		public string Host { get => host; }
		public string Port { get => port; }
		public int MajorVersion { get => majorVersion; }
		public int MinorVersion { get => minorVersion; }
		public int MajorVersionExt { get => majorVersionExt; }
		public int MinorVersionExt { get => minorVersionExt; }

		public DatabaseInformation(string host, string port, int majorVersion, int minorVersion, int majorVersionExt, int minorVersionExt)
		{
			this.host = host;
			this.port = port;
			this.majorVersion = majorVersion;
			this.minorVersion = minorVersion;
			this.majorVersionExt = majorVersionExt;
			this.minorVersionExt = minorVersionExt;
		}

		public bool IsExtended()
		{
			// Compares major first, then minor, and is true only for a strictly newer extended
			// version: 5.2 against 5.3 gives true, 6.0 against 5.9 gives false.
			return (majorVersion < majorVersionExt) || (majorVersion == majorVersionExt && minorVersion < minorVersionExt);
		}

		public void ShowInfoDlg()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.AppendFormat("{0} {1}\n", CutilDotNet.Translation.TrtMsg.TranslateText("CAD#9227#Host:"), Host);
			stringBuilder.AppendFormat("{0} {1}\n", CutilDotNet.Translation.TrtMsg.TranslateText("CAD#9228#Port:"), Port);
			stringBuilder.AppendFormat("{0} {1:d}.{2:d}", CutilDotNet.Translation.TrtMsg.TranslateText("CAD#11346#Version:"), MajorVersion, MinorVersion);

			if (IsExtended())
			{
				// Yields text such as "Version: 5.2 (5.3)".
				stringBuilder.AppendFormat(" ({0:d}.{1:d})", MajorVersionExt, MinorVersionExt);
			}

			utilUIDotNet.Util.MessageControl.ShowInformation(stringBuilder.ToString(), CutilDotNet.Translation.TrtMsg.TranslateText("CAD#9226#Datenbankverbindung"));
		}
	}

	public class EbkpKatalogInformation
	{
		public int Eigner { get; private set; }
		public int Version { get; private set; }
		public int DbNormId { get; private set; }
		public bool IsValid { get; private set; }

		public bool Is(int eigner, int version)
		{
			return IsValid && eigner == Eigner && version == Version;
		}

		public void Invalidate()
		{
			IsValid = false;
		}

		public void Set(int eigner, int version)
		{
			Eigner = eigner;
			Version = version;
			// Only the version drives the lookup; the owner is stored but not passed.
			DbNormId = DB.Get().DataProviderEbkpNormVersion.GetEbkpNormId(version);
			// A norm id of zero or below leaves the entry invalid, so Is returns false even for a
			// matching owner and version.
			IsValid = DbNormId > 0;
		}
	}
}
