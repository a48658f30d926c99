/*
 * Enum-like set of drama start-condition kinds, built like DramaActionType. Each instance pairs an
 * ID and name with a factory that makes a DramaCriteria from a DramaCriteriaParam, and registers
 * itself in idMap and nameMap during static initialization. Criteria infos call CreateCriteria,
 * while ForID, ForName and the implicit conversions resolve stored IDs or names.
 */
using System.Collections.Generic;

namespace bralania.god.drama
{
    public sealed class DramaCriteriaType
    {
        private int id;
        private string name;

        private DramaCriteriaType()
        {
        }

        /// <summary>
        /// Must stay above the instances, since static initializers run in text order and Create
        /// adds to these maps.
        /// </summary>
        private static readonly Dictionary<int, DramaCriteriaType> idMap = new Dictionary<int, DramaCriteriaType>();
        private static readonly Dictionary<string, DramaCriteriaType> nameMap = new Dictionary<string, DramaCriteriaType>();

        /// <summary>
        /// Factory signature. Most factories pass on one sub-param of the DramaCriteriaParam, the
        /// guide ones read two fields from it, and the last two use none.
        /// </summary>
        private delegate DramaCriteria CreateCriteriaFunc(DramaCriteriaType self, DramaCriteriaParam param);

        private CreateCriteriaFunc createCriteriaFunc;

        /// <summary>
        /// 剧情开启条件常量
        /// GUIDE_APPEARING 指引出现
        /// GUIDE_DISAPPEARED 指引消失
        /// USE_SKILL_START 使用技能开始
        /// USE_SKILL_END 使用技能结束
        /// ROUND_START 回合开始
        /// ROUND_END 回合结束
        /// BATTLE_START 战斗开始
        /// CHALLENGE_CAMPAIGN 挑战关卡
        /// </summary>
        public static readonly DramaCriteriaType BATTLE_START = Create(1, "BATTLE_START", (self, param) =>
        {
            var bsp = param.BattleStart;
            BattleStartDramaCriteria bsdc = BattleStartDramaCriteria.Create(bsp);
            return bsdc;
        });
        public static readonly DramaCriteriaType GUIDE_APPEARING = Create(2, "GUIDE_APPEARING", (self, param) =>
        {
            // Reads the fields here, so a missing GuideAppearing throws NullReferenceException
            // when the criteria is created, not later.
            var guideID = param.GuideAppearing.GuideID;
            var guideStepID = param.GuideAppearing.GuideStepID;
            GuideAppearingDramaDriteria gadc = GuideAppearingDramaDriteria.Create(guideID, guideStepID);
            return gadc;
        });
        public static readonly DramaCriteriaType GUIDE_DISAPPEARED = Create(3, "GUIDE_DISAPPEARED", (self, param) =>
        {
            // As above, a null GuideDisappeared throws at creation.
            var guideID = param.GuideDisappeared.GuideID;
            var guideStepID = param.GuideDisappeared.GuideStepID;
            GuideDisappearedDramaDriteria gddc = GuideDisappearedDramaDriteria.Create(guideID, guideStepID);
            return gddc;
        });

        public static readonly DramaCriteriaType USE_SKILL_START = Create(4, "USE_SKILL_START", (self, param) =>
        {
            return UseSkillStartDramaCriteria.Create(param.UseSkillStart);
        });

        public static readonly DramaCriteriaType USE_SKILL_END = Create(5, "USE_SKILL_END", (self, param) =>
        {
            return UseSkillEndDramaCriteria.Create(param.UseSkillEnd);
        });
        public static readonly DramaCriteriaType ROUND_START = Create(6, "ROUND_START", (self, param) =>
        {
            return RoundStartDramaCriteria.Create(param.RoundStart);
        });
        public static readonly DramaCriteriaType ROUND_END = Create(7, "ROUND_END", (self, param) =>
        {
            return RoundEndDramaCriteria.Create(param.RoundEnd);
        });

        public static readonly DramaCriteriaType CHALLENGE_CAMPAIGN = Create(8, "CHALLENGE_CAMPAIGN", (self, param) =>
        {
            return ChallengeCampaignDramaCriteria.Create(param.ChallengeCampaign);
        });

        /// <summary>
        /// IDs 1 through 10 are all registered; 9 and 10 build criteria without parameters.
        /// </summary>
        public static readonly DramaCriteriaType WAIT_SELECT_SKILL_START = Create(9, "WAIT_SELECT_SKILL_START", (self, param) =>
        {
            return WaitSelectSkillStartDramaCriteria.Create();
        });

        public static readonly DramaCriteriaType PLAYER_NAME_CREATED = Create(10, "PLAYER_NAME_CREATED", (self, param) =>
        {
            return PlayerNameCreatedDriteria.Create();
        });

        /// <summary>
        /// A repeated ID or name makes Dictionary.Add throw, which fails the type initializer.
        /// </summary>
        private static DramaCriteriaType Create(int id, string name, CreateCriteriaFunc createCriteriaFunc)
        {
            var type = new DramaCriteriaType();
            type.id = id;
            type.name = name;
            type.createCriteriaFunc = createCriteriaFunc;
            idMap.Add(id, type);
            nameMap.Add(name, type);
            return type;
        }

        /// <summary>
        /// 通过名字获取枚举
        /// </summary>
        /// <param name="name"></param>
        public static DramaCriteriaType ForName(string name)
        {
            // Exact, case-sensitive lookup; unknown names throw KeyNotFoundException.
            return nameMap[name];
        }

        /// <summary>
        /// 通过ID获取枚举
        /// </summary>
        /// <param name="id"></param>
        public static DramaCriteriaType ForID(int id)
        {
            // Unknown IDs such as 0 or 11 throw KeyNotFoundException.
            return idMap[id];
        }

        public int ID
        {
            get { return id; }
        }

        /// <summary>
        /// 获得名字
        /// </summary>
        public string GetName()
        {
            return name;
        }

        /// <summary>
        /// Builds a new criteria object per call; Drama.WaitCriterias makes one per criteria info
        /// each time it runs.
        /// </summary>
        public DramaCriteria CreateCriteria(DramaCriteriaParam param)
        {
            return createCriteriaFunc(this, param);
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Lets stored ints or strings convert straight to a type; a bad value throws here.
        /// </summary>
        public static implicit operator DramaCriteriaType(int v)
        {
            return ForID(v);
        }
        public static implicit operator DramaCriteriaType(string v)
        {
            return ForName(v);
        }
        /// <summary>
        /// Explicit back-conversions; null throws NullReferenceException.
        /// </summary>
        public static explicit operator int(DramaCriteriaType v)
        {
            return v.id;
        }
        public static explicit operator string(DramaCriteriaType v)
        {
            return v.name;
        }
    }
}
