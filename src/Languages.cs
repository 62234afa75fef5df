/*
 * Fixed language ids. MasterLanguageId, which is 0, marks the tree root. Each nested language
 * class has an Id, and each country class in it has an Id and a SystemId. Mostly, language n has
 * countries with Ids n*100 plus an offset and SystemIds n*10 plus the same offset, such as de at 1
 * with CH at 100 and 10. LanguageTree uses en.UK.Id as its fallback language.
 */
using DbInterfaceDotNet;

namespace arDotNet
{
	public abstract class Languages
	{
		public static int MasterLanguageId = 0;
		
		
		public abstract class de
		{
			public static int Id = 1;
			
			public abstract class CH
			{
				public static int Id = 100;
				public static int SystemId = 10;
			}
			
			public abstract class AT
			{
				public static int Id = 101;
				public static int SystemId = 11;
			}
			
			public abstract class DE
			{
				public static int Id = 102;
				public static int SystemId = 12;
			}
		}
		
		public abstract class en
		{
			public static int Id = 2;
			
			public abstract class US
			{
				public static int Id = 200;
				public static int SystemId = 20;
			}
			
			public abstract class UK
			{
				public static int Id = 201;
				public static int SystemId = 21;
			}
			
			public abstract class AU
			{
				public static int Id = 202;
				public static int SystemId = 22;
			}
		}
		
		public abstract class fr
		{
			public static int Id = 3;
			
			public abstract class CH
			{
				public static int Id = 300;
				public static int SystemId = 30;
			}
			
			public abstract class FR
			{
				public static int Id = 301;
				public static int SystemId = 31;
			}
		}
		
		public abstract class ne
		{
			public static int Id = 4;
			
			public abstract class NE
			{
				public static int Id = 400;
				public static int SystemId = 40;
			}
		}
		
		public abstract class es
		{
			public static int Id = 5;
			
			public abstract class ES
			{
				public static int Id = 500;
				public static int SystemId = 50;
			}
		}
		
		public abstract class cz
		{
			public static int Id = 6;

			public abstract class CZ
			{
				public static int Id = 600;
				public static int SystemId = 60;
			}
		}
		
		public abstract class gr
		{
			public static int Id = 7;

			public abstract class GR
			{
				public static int Id = 700;
				public static int SystemId = 70;
			}
		}
		public abstract class ru
		{
			public static int Id = 8;

			public abstract class RU
			{
				public static int Id = 800;
				public static int SystemId = 80;
			}
		}
		/// <summary>
		/// pl declares no Id of its own. Its PL entry has 801 and 81, next to ru.RU's 800 and 80,
		/// not the n*100 pattern.
		/// </summary>
		public abstract class pl
		{
			public abstract class PL
			{
				public static int Id = 801;
				public static int SystemId = 81;
			}
		}
		
	}
}
