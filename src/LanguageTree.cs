/*
 * Loads all language rows once and arranges them as a flat list in breadth-first order. The master
 * row comes first, then its children, then theirs. Each node gets the LanguageMode of its depth:
 * depth 0 is Master, 1 Main, 2 SystemRegion and 3 UserRegion. Lookups scan the list in order, and
 * GetLanguageInfoList follows Parent links to build a chain from a named language up to the
 * master.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CutilDotNet.Util;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet
{
	public class LanguageTree: List<LanguageInfo>
	{
		/// <summary>
		/// If no row has Languages.MasterLanguageId, the tree stays empty. Only the first matching
		/// row becomes the root.
		/// </summary>
		public LanguageTree(DatabaseManagerCad db)
		{
			DataCollectionLanguage dataCollectionLanguage = db.NewDataCollectionLanguage();
			dataCollectionLanguage.SelectAll();
			
			//***** level 0 *****
			foreach (DataObjectLanguage dataObjectLanguage in dataCollectionLanguage)
			{
				if (dataObjectLanguage.LanguageId.Value == Languages.MasterLanguageId)
				{
					this.Add(new LanguageInfo(dataObjectLanguage.LanguageId.Value, dataObjectLanguage.Name.Value, LanguageModes.Master, null));
					this.BuildTree(1, new List<int>() {dataObjectLanguage.LanguageId.Value}, dataCollectionLanguage);
					
					break;
				}
			}
		}
		#region Private methods
		/// <summary>
		/// One call adds one depth. Every row whose parent id was added at the previous depth
		/// becomes a node. Its parent node is found again by id, and its id is collected for the
		/// next depth. Recursion stops when a depth adds nothing. At range number 4 GetLanguageMode
		/// fails and logs a warning, so no node is added and the call after that returns at once.
		/// </summary>
		private void BuildTree(int rangeId, List<int> parentIdList, DataCollectionLanguage dataCollectionLanguage)
		{
			if (parentIdList == null || parentIdList.Count == 0)
			{
				return;
			}
			
			List<int> nextParentIdList = new List<int>();
			
			foreach (DataObjectLanguage dataObjectLanguage in dataCollectionLanguage)
			{
				if (parentIdList.Contains(dataObjectLanguage.ParentId.Value))
				{
					LanguageInfo parent = null;
					
					if (this.GetNode(dataObjectLanguage.ParentId.Value, out parent))
					{
						LanguageMode languageMode = null;
						
						if (LanguageModes.GetLanguageMode(rangeId, out languageMode))
						{
							this.Add(new LanguageInfo(dataObjectLanguage.LanguageId.Value, dataObjectLanguage.Name.Value, languageMode, parent));
							
							nextParentIdList.Add(dataObjectLanguage.LanguageId.Value);
						}
					}
				}
			}
			
			this.BuildTree(rangeId + 1, nextParentIdList, dataCollectionLanguage);
		}
		#endregion
		
		#region Own methods
		/// <summary>
		/// In maintenance mode the name is looked up first among SystemRegion nodes and then among
		/// Main nodes; otherwise only among UserRegion nodes. If nothing matches, the node with
		/// Languages.en.UK.Id is used instead. The chain runs from the found node through every
		/// Parent, such as UserRegion, SystemRegion, Main and Master. The result is false only when
		/// even that fallback node is missing.
		/// </summary>
		public bool GetLanguageInfoList(string name, bool maintenanceMode, out LanguageInfoList languageInfoList)
		{
			languageInfoList = null;
			LanguageInfo languageInfo = null;
			
			List<LanguageMode> languageModeList = null;
			
			if (maintenanceMode) { languageModeList = new List<LanguageMode>() { LanguageModes.SystemRegion, LanguageModes.Main }; }
			else { languageModeList = new List<LanguageMode>() { LanguageModes.UserRegion }; }
			
			foreach (LanguageMode languageMode in languageModeList)
			{
				if (this.GetNode(name, languageMode, out languageInfo))
				{
					break;
				}
			}
			
			// A GetNode call that finds nothing leaves languageInfo null, so this test knows
			// whether the loop succeeded.
			if (languageInfo != null || this.GetNode(Languages.en.UK.Id, out languageInfo))
			{
				languageInfoList = new LanguageInfoList();
				
				while (languageInfo != null)
				{
					languageInfoList.Add(languageInfo);
					
					languageInfo = languageInfo.Parent;
				}
			}
			
			return (languageInfoList != null);
		}
		
		/// <summary>
		/// Mode is compared by reference, so only the shared LanguageModes instances match. The
		/// first node in breadth-first order wins.
		/// </summary>
		public bool GetNode(string name, LanguageMode mode, out LanguageInfo node)
		{
			node = null;
			
			foreach (LanguageInfo languageInfo in this)
			{
				if(languageInfo.Name == name && languageInfo.LanguageMode == mode)
				{
					node = languageInfo;
					break;
				}
			}

			return node != null;
		}
		
		public bool GetNode(int languageId, out LanguageInfo node)
		{
			node = null;
			
			foreach (LanguageInfo languageInfo in this)
			{
				if(languageInfo.Id == languageId)
				{
					node = languageInfo;
					break;
				}
			}

			return node != null;
		}
		
		/// <summary>
		/// Gives -1 and false for an unknown id and for the root, which has no parent.
		/// </summary>
		public bool GetParentLanguageId(int languageId, out int parentLanguageId)
		{
			parentLanguageId = -1;
			LanguageInfo languageInfo = null;

			if (this.GetNode(languageId, out languageInfo) && languageInfo.Parent != null)
			{
				parentLanguageId = languageInfo.Parent.Id;
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Appends to the caller's list without clearing it and matches modes by enum value.
		/// </summary>
		public void GetLanguageIdList(LanguageMode languageMode, ref List<int> languageIdList)
		{
			foreach (LanguageInfo languageInfo in this)
			{
				if (languageInfo.LanguageMode.Mode == languageMode.Mode)
				{	
					languageIdList.Add(languageInfo.Id);
				}
			}
		}
		#endregion
	}
}
