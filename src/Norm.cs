/*
 * A norm's id, display name and description, fixed at construction, plus a neutral name that
 * NormDictionary sets later from the master-language row.
 */
namespace arDotNet
{
	public class Norm
	{
		/// <summary>
		/// These numbers are the norm ids used as keys by NormDictionary.
		/// </summary>
		public enum eNorm
		{
			NONE = 0,
			OENORM = 1,
			DIN = 2,
			SIAD = 3,
			SIAF = 4,
			FRANCAIS = 5,
			ENGLISH = 6,
			POLISH = 7,
			OENORM2011 = 8,
			DIN2016 = 9,
			EN152216 = 10
		}
		
		
		private int id;
		private string name;
		private string neutralName;
		private string description;
		
		
		public int Id
		{
			get
			{
				return this.id;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public string NeutralName
		{
			get
			{
				return this.neutralName;
			}
			set
			{
				this.neutralName = value;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
		}

		
		public Norm(int id, string name, string description)
		{
			this.id = id;
			this.name = name;
			this.description = description;
		}
		
		
		/// <summary>
		/// The combo box in NormDictionary shows norms through this name.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}
	}
}
