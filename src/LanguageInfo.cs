/*
 * Immutable node of the language tree that holds an id, a name, the LanguageMode of its tree level
 * and its parent, which is null for the root. LanguageTree builds these nodes and walks Parent
 * links to form fallback chains.
 */
namespace arDotNet
{
	public class LanguageInfo
	{
		#region Fields
		private int id_;
		private string name_;
		private LanguageMode languageMode_;
		private LanguageInfo parent_;
		#endregion
		
		#region Properties
		public int Id
		{
			get
			{
				return this.id_;
			}
		}

		public string Name
		{
			get
			{
				return this.name_;
			}
		}

		public LanguageMode LanguageMode
		{
			get
			{
				return this.languageMode_;
			}
		}

		public LanguageInfo Parent
		{
			get
			{
				return this.parent_;
			}
		}
		#endregion
		
		#region Constructors
		public LanguageInfo(int id, string name, LanguageMode languageMode, LanguageInfo parent)
		{
			this.id_ = id;
			this.name_ = name;
			this.languageMode_ = languageMode;
			this.parent_ = parent;
		}
		#endregion
		
		#region Own methods
		/// <summary>
		/// Compares only the id with Languages.MasterLanguageId, so mode and parent play no part.
		/// </summary>
		public bool IsMasterLanguage()
		{
			return this.id_ == Languages.MasterLanguageId;
		}
		
		/// <summary>
		/// A null name gives just the id, such as "201"; otherwise the id and the name are joined
		/// by one space.
		/// </summary>
		public override string ToString()
		{
			if (this.name_ != null)
			{
				return string.Format("{0} {1}", this.id_, this.name_);
			}

			return this.id_.ToString();
		}
		#endregion
	}
}
