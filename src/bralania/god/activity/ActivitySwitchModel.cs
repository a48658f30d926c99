/*
 * Configured data for a switch item. It holds names, texts, the open level and an operation given
 * as a string plus parameters. MissionOperationType turns that string into an enum and treats
 * missing or "null" text as EMPTY. HasOperation checks that result.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 活动开关
    /// </summary>
    public class ActivitySwitchModel : ItemModel
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public ActivitySwitchModel()
        {
        }

        /// <summary>
        /// 物品ID
        /// </summary>
        public int ItemID
        {
            get;
            set;
        }

        /// <summary>
        /// 标识-平台无用
        /// </summary>
        public string Alias
        {
            get;
            set;
        }

        /// <summary>
        /// 物品类型
        /// </summary>
        public GodItemType ItemType
        {
            get
            {
                // Fixed value. Every model of this class reports itself as an activity switch
                // item, whatever data it was loaded from.
                return GodItemType.ACTIVITY_SWITCH;
            }
        }

        /// <summary>
        /// 功能名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 功能描述
        /// </summary>
        public string Desc
        {
            get;
            set;
        }

        /// <summary>
        /// 功能介绍
        /// </summary>
        public string Introduce
        {
            get;
            set;
        }

        /// <summary>
        /// 功能开放等级
        /// </summary>
        public int OpenLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperationType
        {
            get;
            set;
        }

        /// <summary>
        /// 操作参数
        /// </summary>
        public List<string> OperationParam
        {
            get;
            set;
        }

        /// <summary>
        /// 任务操作类型
        /// </summary>
        public MissionOperationType MissionOperationType
        {
            get
            {
                // A null or empty string, or the literal text "null", maps to EMPTY instead of
                // being passed to the enum parser.
                if (string.IsNullOrEmpty(OperationType) || OperationType.Equals("null"))
                {
                    return MissionOperationType.EMPTY;
                }
                return Enums.ToEnum<MissionOperationType>(OperationType);
            }
        }

        /// <summary>
        /// 当前是否拥有一个操作
        /// </summary>
        /// <returns></returns>
        public bool HasOperation()
        {
            // True for any operation type other than EMPTY, so a missing or "null" OperationType
            // gives false.
            return !MissionOperationType.EMPTY.Equals(MissionOperationType);
        }
    }
}
