/*
 * Ordered fallback chain of languages, as LanguageTree.GetLanguageInfoList fills it: the most
 * specific language first and each parent after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace arDotNet
{
	public class LanguageInfoList: List<LanguageInfo>
	{
		#region Properties
		public bool LanguageFound
		{
			get
			{
				return !string.IsNullOrEmpty(this.LanguageName);
			}
		}
		
		public string LanguageName
		{
			get
			{
				// An empty list yields an empty name, which makes LanguageFound false.
				if (this.Count <= 0) return string.Empty;
				
				return this[0].Name;
			}
		}
		#endregion
		
		#region Public methods
		/// <summary>
		/// Matches on the mode's enum value, not on the instance, and returns the first match; with
		/// no match the id is 0 and the result is false.
		/// </summary>
		public bool GetLanguageId(LanguageMode languageMode, out int languageId)
		{
			languageId = 0;
			
			foreach (LanguageInfo li in this)
			{
				if (li.LanguageMode.Mode == languageMode.Mode)
				{
					languageId = li.Id;
					return true;
				}
			}

			return false;
		}
		#endregion
		
		
	}
}
