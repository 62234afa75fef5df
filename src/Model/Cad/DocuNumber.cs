/*
 * Holds an object's documentation text and its object kind. It reads the first and the last run of
 * digits in the text as numbers and parses each one only once.
 */
using System;
using CutilDotNet.Util;
using DbInterfaceDotNet;

namespace arDotNet.Model.Cad
{
	public class DocuNumber
	{
		#region Own properties
		public string DocuText { get; private set; }
		public int ObjectKindId { get; private set; }
		#endregion
		
		#region Additional properties
		/// <summary>
		/// Parsed on first read and cached in the field passed by ref.
		/// </summary>
		public int First
		{
			get
			{
				return this.ParseDocuText(true, ref this.first);
			}
		}

		public int Last
		{
			get
			{
				return this.ParseDocuText(false, ref this.last);
			}
		}
		#endregion
		
		#region Private attributes
		/// <summary>
		/// -1 means not parsed yet. Text with no digits leaves it at -1, so it is parsed again on
		/// every read.
		/// </summary>
		private int first = -1;
		private int last = -1;
		#endregion

		#region Constructors
		public DocuNumber(string docuText, int objectKindId)
		{
			this.DocuText = docuText;
			this.ObjectKindId = objectKindId;
		}
		#endregion
		
		#region Private methods
		/// <summary>
		/// For "A12-B034", First skips 'A' to index 1 and reads "12", giving 12. Last starts at
		/// index 7, moves back to the 'B' at index 4, gets length 7-4=3, moves begin on to 5 and
		/// reads "034", giving 34.
		/// </summary>
		private int ParseDocuText(bool firstNotLast, ref int docuNumber)
		{
			#region Check
			// A cached value of 0 or more is returned without parsing.
			if (docuNumber >= 0) { return docuNumber; }
			#endregion
			
			int length = 0;
			int begin = 0;
			int i = 0;
			
			if (firstNotLast)
			{
				begin = 0;
				
				while (begin < this.DocuText.Length && !Char.IsDigit(this.DocuText[begin]))
				{
					++begin;
				}
				
				i = begin;
				
				while (i < this.DocuText.Length && Char.IsDigit(this.DocuText[i]))
				{
					++i;
				}
				
				length = i - begin;
			}
			else
			{
				i = this.DocuText.Length - 1;
				
				while (i >= 0 && !Char.IsDigit(this.DocuText[i]))
				{
					--i;
				}

				begin = i;
				
				while (begin >= 0 && Char.IsDigit(this.DocuText[begin]))
				{
					--begin;
				}
				
				// begin stops one before the digits, so the length is measured first and then
				// begin is moved forward.
				length = i - begin;
				
				++begin;
			}
			#region Control
			// With no digits the length is 0 and the field keeps -1.
			if (begin >= 0 && length > 0 && begin + length <= this.DocuText.Length)
			{
				try
				{
					string docuNumberText = this.DocuText.Substring(begin, length);
					
					// A run that int.TryParse rejects, such as one beyond int.MaxValue, gives 0.
					if (docuNumberText.Length == 0 || !int.TryParse(docuNumberText, out docuNumber) || docuNumber < 0)
					{
						docuNumber = 0;
					}
				}
				catch (Exception e)
				{
					docuNumber = 0;
					
					AppLogging.LogError(e.Message);
				}
			}
			#endregion
			
			return docuNumber;
		}
		#endregion
	}
}
