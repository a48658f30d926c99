/*
 * A display model for one ranking type that is filled with string values. Its computed properties
 * convert those strings into GodRankType, RankingFieldType and MenuType enums.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;

namespace bralania.god.ranking
{
	/// <summary>
	/// Ranking type user interface model.
	/// 显示型Model
	/// </summary>
	class RankingTypeUIModel
	{
		public RankingTypeUIModel ()
		{
		}
		//field name 
		public string Type{get;set;}
		public string Desc{ get; set; } 
		public List<string> FieldTypeStrList{get;set;}		
		public List<int> FieldWidthList{get;set;}
		public List<string> FieldNameList{ get; set; }
		public List<string> OperationFieldTypeStrList{ get; set; }
		public List<string> MenuTypeStrList{get;set;}
		/// <summary>
		/// Parses Type on every read through Enums.ToEnum, so Type must hold a GodRankType name.
		/// </summary>
		public GodRankType RankType{
			get{				
				return Enums.ToEnum <GodRankType>(this.Type);
			}
		}		
		/// <summary>
		/// Builds a new list on each access, converting FieldTypeStrList in order. If
		/// FieldTypeStrList is null, the foreach throws NullReferenceException.
		/// </summary>
		public List<RankingFieldType> RankFieldTypeList{
			get{
				List<RankingFieldType> rankFieldTypeList = new List<RankingFieldType> ();
				foreach(string rankFieldTypeStr in this.FieldTypeStrList){
					rankFieldTypeList.Add (Enums.ToEnum <RankingFieldType> (rankFieldTypeStr));
				}
				return rankFieldTypeList;
			}
		}
		/// <summary>
		/// Same conversion as RankFieldTypeList, applied to OperationFieldTypeStrList.
		/// </summary>
		public List<RankingFieldType> OperationRankFieldTypeList{
			get{
				List<RankingFieldType> rankFieldTypeList = new List<RankingFieldType> ();
				foreach(string rankFieldTypeStr in this.OperationFieldTypeStrList){
					rankFieldTypeList.Add (Enums.ToEnum <RankingFieldType> (rankFieldTypeStr));
				}
				return rankFieldTypeList;
			}
		}
		/// <summary>
		/// Converts MenuTypeStrList to MenuType values in their original order, building a fresh
		/// list on each call.
		/// </summary>
		public List<MenuType> MenuTypeList{
			get{
				List<MenuType> menuTypeTypeList = new List<MenuType> ();
				foreach(string menuTypeStr in this.MenuTypeStrList){
					menuTypeTypeList.Add (Enums.ToEnum <MenuType> (menuTypeStr));
				}
				return menuTypeTypeList;
			}
		}
	}
}
