/*
 * GodBuffModel is a buff definition loaded from configuration and carried through ProtoEx. The
 * public properties with numbered ProtoExField tags hold the serialized form and store enums as
 * name strings, while the explicit BuffModel and ItemModel members hand the same data to battle
 * code as typed values. At battle time CheckValid filters by the firing skill's alias and the
 * target's HP ratio, and GetEffectModels picks effect models by skill level. Serialize and
 * Deserialize register the four contract types with MessageMapping before calling ProtoEx, since a
 * model holds effect infos and status infos with their parameters.
 */
using bralania.core;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.player;
using System;
using System.Collections.Generic;

namespace bralania.god.skill {

    /// <summary>
    /// 挂接在buff目标上的效果模型
    /// </summary>
    [ProtoExContract(GodProtoExIDs.BUFF_MODEL)]
    public sealed class GodBuffModel : XSerializable, ItemModel, BuffModel
    {
        private int itemID;
        private string name;
        private string desc;
        private string alias;
        private int activateLevel;
        /// <summary>
        /// Stays at one round unless MaxRound is assigned.
        /// </summary>
        private int maxRound = 1;
        private BuffTargetType targetType;
        private BuffType type;
        /// <summary>
        /// Starts true, unlike removeByDead, which starts false.
        /// </summary>
        private bool ignoreHitType = true;
        private bool removeByDead = false;
        private int maxStackLevel;
        private BattlerEventType updatePoint;
        /// <summary>
        /// 触发buff的血量条件(万分比), 正值表示血量比例不低于该值时生效, 负值表示血量比例不高于其绝对值时生效
        /// </summary>
        private int validHPPCT;
        /// <summary>
        /// Null or empty means CheckValid applies no skill restriction.
        /// </summary>
        private HashSet<string> validSkillAliasSet;
        /// <summary>
        /// Starts empty and only grows, since the StatusInfoList setter appends.
        /// </summary>
        private List<BuffStatusInfo> statusInfoList = new List<BuffStatusInfo>();
        private List<EffectInfo> effectInfoList;
        /// <summary>
        /// Unless assigned, the action stage is ACTION_START and the work stage is ATTACK_START,
        /// and the delays and timeout are zero.
        /// </summary>
        private StageLifecycle stageActionLifecycle = StageLifecycle.ACTION_START;
        private int stageActionDelay;
        private StageLifecycle stageWorkLifecycle = StageLifecycle.ATTACK_START;
        private int stageWorkDelay;
        private int stageWorkTimeout;

        int BuffModel.ActivateLevel
        {
            get { return this.activateLevel; }
        }

        int BuffModel.MaxRound
        {
            get { return this.maxRound; }
        }

        BuffTargetType BuffModel.TargetType
        {
            get { return this.targetType; }
        }

        BuffType BuffModel.Type
        {
            get { return this.type; }
        }

        int BuffModel.MaxStackLevel
        {
            get { return this.maxStackLevel; }
        }

        bool BuffModel.IgnoreHitType
        {
            get { return this.ignoreHitType; }
        }

        bool BuffModel.RemoveByDead
        {
            get { return this.removeByDead; }
        }

        /// <summary>
        /// 效果模型流水号ID
        /// </summary>
        int ItemModel.ItemID
        {
            get { return this.itemID; }
        }

        /// <summary>
        /// 效果类型
        /// </summary>
        GodItemType ItemModel.ItemType
        {
            // Always BUFF, whatever the serialized data holds.
            get { return GodItemType.BUFF; }
        }

        string ItemModel.Name
        {
            get { return this.name; }
        }

        string ItemModel.Desc
        {
            get { return this.desc; }
        }

        string ItemModel.Alias
        {
            get { return this.alias; }
        }

        BattlerEventType BuffModel.UpdatePoint
        {
            get { return this.updatePoint; }
        }

        IEnumerable<BuffStatusInfo> BuffModel.StatusInfoList
        {
            // Returns the field itself, so callers see later additions.
            get { return this.statusInfoList; }
        }


        StageLifecycle BuffModel.StageActionLifecycle
        {
            get { return this.stageActionLifecycle; }
        }

        int BuffModel.StageActionDelay
        {
            get { return this.stageActionDelay; }
        }

        StageLifecycle BuffModel.StageWorkLifecycle
        {
            get { return this.stageWorkLifecycle; }
        }

        int BuffModel.StageWorkDelay
        {
            get { return this.stageWorkDelay; }
        }

        int BuffModel.StageWorkTimeout
        {
            get { return this.stageWorkTimeout; }
        }

        bool BuffModel.CheckValid(Battler target, SkillFirer firer)
        {

            //技能检查
            if (this.validSkillAliasSet != null && this.validSkillAliasSet.Count > 0)
            {

                if (firer == null)
                {
                    return false;
                }
                else
                {
                    if (!this.validSkillAliasSet.Contains(firer.Skill.Model.Alias))
                    {
                        return false;
                    }
                }

            }

            //出发生命条件检查
            if (this.validHPPCT > 0)
            {

                if (this.validHPPCT > target.HPRatio * 10000)
                {
                    return false;
                }

            }
            else if (this.validHPPCT < 0)
            {

                if (-this.validHPPCT < target.HPRatio * 10000)
                {
                    return false;
                }

            }

            return true;

        }

        IList<EffectModel> BuffModel.GetEffectModels(Skill skill, EffectModelOwner effectModelOwner)
        {

            var ret = new List<EffectModel>();

            // Without effect infos the result is an empty list, not null.
            if (this.effectInfoList != null)
            {

                foreach (var info in this.effectInfoList)
                {


                    // MaxLevel is an upper bound on skill level: an info with MaxLevel 5 is used
                    // while the skill level is 5 or lower and dropped at level 6.
                    if (info.MaxLevel >= skill.Level)
                    {

                        // Each model is looked up by ID in the effect model owner passed in, in
                        // list order.
                        ret.Add(effectModelOwner.GetEffectModel(info.ID));

                    }
                }
            }

            return ret;

        }


        [ProtoExField(1)]
        public int ItemID
        {
            get { return itemID; }
            set { itemID = value; }
        }

        [ProtoExField(2)]
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }

        /// <summary>
        /// Name has no ProtoExField tag, so it is not among the numbered fields written by
        /// Serialize.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [ProtoExField(3)]
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        [ProtoExField(4)]
        public int ActivateLevel
        {
            get { return activateLevel; }
            set { activateLevel = value; }
        }

        [ProtoExField(5)]
        public int MaxRound
        {
            get { return maxRound; }
            set { maxRound = value; }
        }

        /// <summary>
        /// Stored as the enum and converted by name on each get and set.
        /// </summary>
        [ProtoExField(6)]
        public string TargetType
        {
            get { return targetType.GetName(); }
            set { targetType = Enums.ToEnum<BuffTargetType>(value); }
        }

        [ProtoExField(7)]
        public string BuffType
        {
            get { return type.GetName(); }
            set { type = Enums.ToEnum<BuffType>(value); }
        }

        [ProtoExField(8)]
        public bool IgnoreHitType
        {
            get { return ignoreHitType; }
            set { ignoreHitType = value; }
        }

        [ProtoExField(9)]
        public bool RemoveByDead
        {
            get
            {
                return this.removeByDead;
            }
            set
            {
                this.removeByDead = value;
            }
        }

        [ProtoExField(10)]
        public int MaxStackLevel {
            get
            {
                return this.maxStackLevel;
            }
            set {
                this.maxStackLevel = value;
            }
        }

        [ProtoExField(11)]
        public string UpdatePoint{
            get
            {
                return updatePoint.GetName();
            }
            set
            {
                updatePoint = Enums.ToEnum<BattlerEventType>(value);
            }
        }

        [ProtoExField(12)]
        public List<GodBuffStatusInfo> StatusInfoList
        {
            get
            {
                // Builds a new list on each read, and any entry that is not a GodBuffStatusInfo
                // comes out as null through the as cast.
                var ret = new List<GodBuffStatusInfo>();
                foreach (var item in this.statusInfoList)
                {
                    ret.Add(item as GodBuffStatusInfo);
                }
                return ret;
            }
            set
            {
                // Appends to the existing entries instead of replacing them, so assigning twice
                // keeps both sets of entries.
                foreach (var item in value)
                {
                    this.statusInfoList.Add(item);
                }
            }
        }

        [ProtoExField(13)]
        public int ValidHPPCT
        {
            get
            {
                return this.validHPPCT;
            }
            set
            {
                this.validHPPCT = value;
            }
        }

        [ProtoExField(14)]
        public List<string> ValidSkillAliasList
        {
            get
            {
                // Returns a copy, so editing the returned list leaves the set unchanged.
                return this.validSkillAliasSet == null ? new List<string>() : new List<string>(this.validSkillAliasSet);
            }
            set
            {
                // Replaces the set, and duplicate aliases in value collapse to one.
                this.validSkillAliasSet = new HashSet<string>();
                foreach (var item in value)
                {
                    this.validSkillAliasSet.Add(item);
                }
            }
        }

        [ProtoExField(15)]
        public List<EffectInfo> EffectInfoList
        {
            get
            {
                return this.effectInfoList;
            }
            set
            {
                this.effectInfoList = value;
            }
        }




        [ProtoExField(16)]
        public string StageActionLifecycle
        {
            get
            {
                return this.stageActionLifecycle.GetName();
            }
            set
            {
                this.stageActionLifecycle = Enums.ToEnum<StageLifecycle>(value);
            }
        }

        [ProtoExField(17)]
        public int StageActionDelay
        {
            get
            {
                return this.stageActionDelay;
            }
            set
            {
                this.stageActionDelay = value;
            }
        }

        [ProtoExField(18)]
        public string StageWorkLifecycle
        {
            get
            {
                return this.stageWorkLifecycle.GetName();
            }
            set
            {
                this.stageWorkLifecycle = Enums.ToEnum<StageLifecycle>(value);
            }
        }

        [ProtoExField(19)]
        public int StageWorkDelay
        {
            get
            {
                return this.stageWorkDelay;
            }
            set
            {
                this.stageWorkDelay = value;
            }
        }

        [ProtoExField(20)]
        public int StageWorkTimeout
        {
            get
            {
                return this.stageWorkTimeout;
            }
            set
            {
                this.stageWorkTimeout = value;
            }
        }


        public BytesList Serialize()
        {
            // Each type is checked before registering, so repeated calls register nothing twice.
            if (!MessageMapping.Has(typeof(GodBuffModel)))
            {
                MessageMapping.RegistType(typeof(GodBuffModel));
            }

            if (!MessageMapping.Has(typeof(EffectInfo)))
            {
                MessageMapping.RegistType(typeof(EffectInfo));
            }

            if (!MessageMapping.Has(typeof(GodBuffStatusInfo)))
            {
                MessageMapping.RegistType(typeof(GodBuffStatusInfo));
            }

            if (!MessageMapping.Has(typeof(BuffStatusParam)))
            {
                MessageMapping.RegistType(typeof(BuffStatusParam));
            }
            BytesList list = new BytesList();
            ProtoEx.Serialize(this, ref list);
            return list;
        }

        /// <summary>
        /// Reads the model written by Serialize into this object and moves data past the bytes it
        /// read, registering the same types first.
        /// </summary>
        public void Deserialize(ref ArraySegment<byte> data)
        {
            foreach (Type t in new Type[] { typeof(GodBuffModel), typeof(EffectInfo), typeof(GodBuffStatusInfo), typeof(BuffStatusParam) })
            {
                if (!MessageMapping.Has(t))
                {
                    MessageMapping.RegistType(t);
                }
            }
            GodBuffModel model;
            // Fills this instance in place and returns the bytes consumed. With Offset 10, Count
            // 100 and length 40, data becomes a segment at offset 50 with 60 bytes left.
            int length = ProtoEx.Deserialize<GodBuffModel>(data.Array, data.Offset, this, out model);
            data = new ArraySegment<byte>(data.Array, data.Offset + length, data.Count - length);
        }

    }
}
