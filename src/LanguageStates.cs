/*
 * Values stored in the LANGUAGE_STATE column: 0 for active, 1 for deleted.
 */
using CutilDotNet.Util;

namespace arDotNet
{
	public abstract class LanguageStates
	{
		public const int Active = 0;
		public const int Deleted = 1;
		public const string FieldName = "LANGUAGE_STATE";
	}
}
