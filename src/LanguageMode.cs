/*
 * Describes one level of the language tree: its mode, its range number and an inclusive id range.
 */
namespace arDotNet
{
	public class LanguageMode
	{
		#region Own enums
		public enum eMode
		{
			Master,
			Main,
			SystemRegion,
			UserRegion
		}
		#endregion
		
		#region Fields
		private eMode mode_;
		private int rangeId_;
		private int startId_;
		private int lastId_;
		#endregion
		
		#region Properties
		public eMode Mode
		{
			get
			{
				return this.mode_;
			}
		}

		public int RangeId
		{
			get
			{
				return this.rangeId_;
			}
		}

		public int StartId
		{
			get
			{
				return this.startId_;
			}
		}

		public int LastId
		{
			get
			{
				return this.lastId_;
			}
		}
		#endregion
		
		#region Constructors
		public LanguageMode(eMode mode, int rangeId, int startId, int lastId)
		{
			this.mode_ = mode;
			this.rangeId_ = rangeId;
			this.startId_ = startId;
			this.lastId_ = lastId;
		}
		#endregion

		#region Own methods
		/// <summary>
		/// Both bounds are inclusive: for the range 100000 to 199999, ids 100000 and 199999 are in
		/// it and 200000 is not.
		/// </summary>
		public bool IsInRange(int id)
		{
			return (id >= this.startId_ && id <= this.lastId_);
		}
		#endregion
	}
}
