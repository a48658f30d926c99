using System;
using System.Collections.Generic;
using bralania.god.basal;
// 公会建设Model
namespace bralania.god.union
{
	class UnionBuildModel : ItemModel
	{
		// 花费 结果
		private DemandResult demanResult = null;
		
		public UnionBuildModel ()
		{
		}

		public int ItemID {
			get;
			set;
		}

		public string Alias {
			get {
				return string.Empty;
			}
		}

		public GodItemType ItemType {
			get {
				// Reading ItemType always throws NotSupportedException, so generic ItemModel code
				// must not read it for build entries.
				throw new NotSupportedException ();
			}
		}
		
		/// <summary>
		/// 名称.
		/// </summary>
		/// <value>The name of the item.</value>
		public string Name {
			get;
			set;
		}
		
		/// <summary>
		/// 建设类型.
		/// </summary>
		public string BuildType {
			get;
			set;
		}
		
		/// <summary>
		/// 花费类型.
		/// </summary>
		public List<string> CostAlias {
			get;
			set;
		}
		
		/// <summary>
		/// 花费数量.
		/// </summary>
		public List<int> CostNum {
			get;
			set;
		}
		
		/// <summary>
		/// 获得第一个花费项目需求结果.
		/// </summary>
		public DemandResult GetFirstCostDemanResult() {
			// Built once from the first cost entry and cached, so later changes to CostAlias or
			// CostNum are not reflected. Returns null while CostAlias is empty. CostNum needs an
			// entry whenever CostAlias has one.
			if (CostAlias.Count > 0 && demanResult == null) {
				demanResult = new DemandResult(CostAlias[0], CostNum[0]);
			}
			return	demanResult;
		}
		
		/// <summary>
		/// 描述.
		/// </summary>
		public string Desc {
			get;
			set;
		}
		
		// 获得建设类型
		public UnionBuildType GetUnionBuildType() {
			return Enums.ToEnum<UnionBuildType>(BuildType);
		}
		
		// 获得建设技能
		public int GetBuildActionID() {
			// Any build type other than PRIMARY or MIDDLE gets the last action id.
			if (GetUnionBuildType() == UnionBuildType.PRIMARY) {
				return 1014007000;
			} else if (GetUnionBuildType() == UnionBuildType.MIDDLE) {
				return 1014007001;
			} else { 
				return 1014007002;
			}
		}

		/// <summary>
		/// 增加 当前建设值.
		/// </summary>
		public int AddBuild {
			get;
			set;
		}

		/// <summary>
		/// 增加 当前贡献度.
		/// </summary>
		public int AddContribution {
			get;
			set;
		}
	}
}
