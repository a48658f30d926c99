/**
 * 舞台战斗角色
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using dto;

using bralania.core;
using bralania.god.common;
using bralania.god.skill;
using bralania.god.fighter;
using bralania.god.battle;
using bralania.god.basal;
using bralania.god.module.fighter;

namespace bralania.god.battlestage 
{
    /// <summary>
    /// One fighter on the battle stage, built from a BattlerDTO through Create. It holds HP, MP,
    /// health-bar thresholds, skills, buffs and effect proxies, and Dispose releases its effects.
    /// </summary>
    public class StageBattler : IDisposable
    {
        /// 满怒气状态的特效
        private const string FULL_MP_EFFECT_ID = "500311";
        /// 显示怒气满状态的阈值，超过该值时才会显示满怒气的特效
        private static int? SHOW_FULL_MP_EFFECT_THRESHOLD;

        private StageBattler()
        {

        }

        private int id;
        private string name;

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        private int itemID;
        private FighterType fighterType;
        private int positionIndex;
        private Position position;
        private Position stagePosition;

        public FighterType FighterType { get { return fighterType; } }
        public int PositionIndex { get { return positionIndex; } }
        public Position Position { get { return position; } }
        public Position StagePosition { get { return stagePosition; } }
        public int ItemID { get { return itemID; } }

        /// 攻方防方
        private Camp camp;
        public Camp Camp { get { return camp; } }

        /// 那种类型的Fighter
        private FighterQuality quality;
        private FighterModel fighterModel;

        /// 所有拥有的技能
        private Dictionary<long, StageSkill> idSkillMap = new Dictionary<long, StageSkill>();
        /// 技能备份，用于顺序遍历
        private List<StageSkill> skillList = new List<StageSkill>();
        /// 当前选中的技能
        private StageSkill selectedSkill = null;
        /// 在需要重新选择技能之前锁定技能
        private bool lockedSkill = false;

        /// 战斗Stage
        private StageBattlefield battlefield;

        /// 效果
        private Dictionary<string, EffectProxy> effectProxyMap = new Dictionary<string, EffectProxy>();
        private Dictionary<BuffMark, StageBuff> buffMap = new Dictionary<BuffMark, StageBuff>(BuffMark.COMPARER);
        /// 已队列ID
        private int formationID;

        /// 等级
        private int level;
        /// 当前生命值
        private int hp;
        /// 最大生命值
        private int maxHP;
        /// 当前能量值
        private int mp;
        /// 最大能量值
        private int maxMP;

        /// 血线
        private List<int> bloods;

        /// 是否消失
        private bool vanished;

        /// 图像资源
        private Avatar avatar;

        public int Level { get { return level; } }
        public FighterModel Model { get { return fighterModel; } }
        public string AvatarID { get { return Model.GetAvatarID(quality); } }
        public int AvatarHeight { get { return fighterModel.AvatarHeight; } }
        public bool Vanished { get { return vanished; } }
        public int HP { get { return hp; } }
        public int MaxHP { get { return maxHP; } }
        public int MP { get { return mp; } }
        public int MaxMP { get { return maxMP; } }

        public StageSkill SelectedSkill { get { return selectedSkill; } }
        public bool LockedSkill { get { return lockedSkill; } }

        public bool IsShowBloods { get { return fighterModel.IsShowBloods(); } }
        public Avatar Avatar { get { return avatar; } }

        public static StageBattler Create(StageBattlefield battlefield, BattlerDTO battlerDTO, 
            Camp camp, int formationID)
        {
            // A static nullable value acts as a lazy cache, so every later battler reuses the
            // first value that was read.
            if (SHOW_FULL_MP_EFFECT_THRESHOLD == null)
            {
                SHOW_FULL_MP_EFFECT_THRESHOLD = God.GetPValue().GetInt("SHOW_FULL_MP_EFFECT_THRESHOLD", 100);
            }

            var result = new StageBattler();
            result.battlefield = battlefield;
            result.formationID = formationID;

            // The ID combines the formation ID and the slot index, so the same slot in different
            // formations gets a different battler ID.
            result.id = BattleUtil.GetBattlerID(formationID, battlerDTO.index);
            result.name = battlerDTO.name;
            result.hp = battlerDTO.hp;
            result.maxHP = battlerDTO.maxHP;
            result.mp = battlerDTO.mp;
            result.maxMP = battlerDTO.maxMP;
            result.level = battlerDTO.level;
            // This keeps the DTO's own list rather than a copy, so the sort below also reorders
            // battlerDTO.bloods.
            result.bloods = battlerDTO.bloods;
            // GetBloodInfo walks the thresholds in ascending order and depends on this sort.
            result.bloods.Sort(CompareByBlood);
            result.fighterType = (FighterType)battlerDTO.fighterType;
            result.positionIndex = battlerDTO.index;
            result.position = BattleUtil.Index2Position(battlerDTO.index);
            result.stagePosition = BattleStageUtil.ToStagePosition(result.position);
            result.itemID = battlerDTO.itemID;
            result.fighterModel = DomainUtil.GetModel<FighterModel>(result.itemID);
            result.camp = camp;
            result.quality = (FighterQuality)battlerDTO.quality;

            // The fighter model decides which skills exist. The DTO only supplies levels for the
            // unlocked ones, and if an item ID repeats, the last entry wins.
            Dictionary<int, BattleSkillDTO> skillMap = new Dictionary<int, dto.BattleSkillDTO>();
            foreach (var skillDTO in battlerDTO.skillList)
            {
                skillMap[skillDTO.itemID] = skillDTO;
            }

            StageSkill skill;
            foreach (var skillInfo in result.fighterModel.GetSkillInfoList())
            {
                if (skillMap.ContainsKey(skillInfo.ItemID))
                {
                    skill = StageSkill.Create(skillInfo, result, skillMap[skillInfo.ItemID].level);
                }
                else
                {
                    // A skill missing from the DTO gets level 0 and the fixed LOCKED state, which
                    // UpdateState never changes.
                    skill = StageSkill.Create(skillInfo, result, 0, StageSkillState.LOCKED);
                }
                
                result.idSkillMap[skill.ID] = skill;
                result.skillList.Add(skill);
            }

            return result;
        }

        /// <summary>
        /// Subtraction can overflow only when the values differ by more than int.MaxValue. HP
        /// thresholds stay far below that.
        /// </summary>
        private static int CompareByBlood(int a, int b) { return (a - b); }

        /// 按ID取技能
        public StageSkill GetSkill(long id)
        {
            if (idSkillMap.ContainsKey(id)) return idSkillMap[id];
            return null;
        }
        /// 可用遍历的技能列表
        public IList<StageSkill> SkillList { get { return skillList; } }

        public void SetColor(Color color)
        {
            if (Avatar != null) Avatar.SetColor(color);
        }

        public void TriggerAvatar(AvatarState trigger)
        {
            if (Avatar != null) Avatar.Trigger(trigger);
        }

        public void ResetTriggerAvatar(AvatarState trigger)
        {
            if (Avatar != null) Avatar.ResetTrigger(trigger);
        }

        #region 方法

        public IEnumerator LoadAvatar()
        {
            return LoadAvatar(battlefield.Root, battlefield.PointArea);
        }

        public IEnumerator LoadAvatar(BattlefieldRoot root, StagePointArea area)
        {
            // The element manager loads asynchronously, and the Avatar is taken from the fiber's
            // return value once it finishes.
            var fiber = Fiber.ForEnumerator(God.CurrBattleStage.ElementManager.LoadAvatar(this));
            yield return fiber;
            fiber.TakeReturn<Avatar>(out this.avatar);
            // If the fiber returned no Avatar, this.avatar is null here and the Show call throws.
            this.avatar.Show(root, area);
        }

        /// 释放avatar
        public void UnloadAvatar()
        {
            God.CurrBattleStage.ElementManager.Back(avatar);
            avatar = null;
        }

        List<Effect> preloadedEffectList;

        /// 预加载该Battler技能的效果
        public IEnumerator PreloadSkillEffects()
        {
            // A non-null list means a preload has already started or finished, so calling this
            // again does nothing.
            if (preloadedEffectList != null) yield break;

            preloadedEffectList = new List<Effect>();
            var em = God.CurrBattleStage.ElementManager;

            foreach (var skill in this.skillList)
            {
                if (skill.State == StageSkillState.LOCKED) continue;

                var effectModels = skill.Model.GetEffectModels(skill, DomainUtil.EffectModelOwner);

                foreach (var effectModel in effectModels)
                {
                    var effectFiber = Fiber.ForEnumerator(em.LoadEffect(effectModel));
                    yield return effectFiber;
                    Effect effect;

                    if (effectFiber.TakeReturn<Effect>(out effect))
                    {
                        // The list can be cleared while a load is still running. An effect that
                        // arrives after that is unloaded right away so it does not leak.
                        if (preloadedEffectList != null)
                            preloadedEffectList.Add(effect);
                        else
                            effect.Unload();
                    }
                }
            }
        }

        public void UnloadProloadedSkillEffects()
        {
            if (preloadedEffectList != null)
            {
                foreach (var effect in preloadedEffectList)
                {
                    God.CurrBattleStage.ElementManager.Back(effect);
                }

                preloadedEffectList.Clear();
                preloadedEffectList = null;
            }
        }

        /// 消失
        public IEnumerator Vanish()
        {
            // This runs only once. The flag is set before the first yield, so a second call made
            // during the Avatar's vanish animation also returns at once.
            if (vanished) yield break;
            vanished = true;

            foreach (var effectProxy in effectProxyMap.Values)
            {
                effectProxy.Stop();
            }

            if (this.Avatar != null) yield return this.Avatar.Vanish();

            HideFullMPEffect();
        }

        /// <summary>
        /// 更新当前生命值
        /// </summary>
        public void UpdateHP(int currHP, int maxHP)
        {
            hp = currHP;
            this.maxHP = maxHP;

            // This assumes the Avatar is already loaded, unlike the null-guarded helpers above.
            this.Avatar.OnHPChanged(true);
        }

        /// <summary>
        /// 更新当前能量值
        /// </summary>
        public void UpdateMP(int currMP, int maxMP)
        {
            // Nothing happens if neither value changed, so the full-MP effect is not shown twice
            // for the same value.
            if (currMP != mp || maxMP != this.maxMP)
            {
                int logicThreshold = SHOW_FULL_MP_EFFECT_THRESHOLD.Value;
                if (currMP > mp)
                {
                    // When MP rises, the effect is requested only when MP crosses from below the
                    // threshold to at or above it. Each request adds one reference to the proxy.
                    if (mp < logicThreshold && currMP >= logicThreshold) ShowFullMPEffect();
                }
                else
                {
                    // The effect is hidden only when MP falls from at or above the threshold to
                    // below it. For example, with a threshold of 100, going from 120 to 80 hides
                    // it, but going from 90 to 80 does not.
                    if (mp >= logicThreshold && currMP < logicThreshold) HideFullMPEffect();
                }

                mp = currMP;
                this.maxMP = maxMP;

                // MP变化时需要变更技能状态
                UpdateSkillState();

                this.Avatar.UpdateMP();
            }
        }

        public void UseSkillStart(long skillID)
        {
            var skill = GetSkill(skillID);
            // GetSkill returns null for an unknown ID, which leaves no skill selected.
            selectedSkill = skill;

            UpdateSkillState();

            // The event fires after UpdateSkillState, so listeners see the SELECTED state already
            // in place.
            God.Events.BattleStage.onUseSkillStart.Trigger(this, UseSkillArgs.Create(skillID));
        }

        public void UseSkillEnd(long skillID)
        {
            God.Events.BattleStage.onUseSkillEnd.Trigger(this, UseSkillArgs.Create(skillID));

            selectedSkill = null;
        }

        /// <summary>
        /// Picks the first skill in model order whose category is NORMAL. If there is none, nothing
        /// is selected.
        /// </summary>
        public void SelectNormalSkill(bool cancelAuto = true)
        {
            StageSkill normalSkill = null;

            foreach (var skill in SkillList)
            {
                if (skill.Model.Category == SkillCategory.NORMAL)
                {
                    normalSkill = skill;
                    break;
                }
            }

            if (normalSkill != null) SelectSkill(normalSkill.ID, cancelAuto);
        }

        /// <summary>
        /// 选择一项技能
        /// </summary>
        public void SelectSkill(long? skillID = null, bool cancelAuto = true)
        {
            // 出手后不能再选技能
            if (LockedSkill) return;

            // An explicit ID is checked against LOCKED and the MP cost. With null, the fighter
            // model chooses a skill from the current MP.
            if (skillID != null)
            {
                // An unknown skill ID gives null here, and the State access on the next line then
                // throws.
                var skill = GetSkill((long)skillID);
                // 不能选已锁技能
                if (skill.State == StageSkillState.LOCKED)
                {
                    log.Debug("不能选中锁定的技能!");
                    return;
                }
                // MP不足技能
                if (MP < skill.Model.CostMP)
                {
                    log.Debug("MP不足!");
                    return;
                }

                this.selectedSkill = skill;
            }
            else
            {
                // The model may return null, and then nothing is locked and no event fires.
                selectedSkill = Model.SelectSkillInList<StageSkill>(SkillList, MP);
            }

            if (selectedSkill != null)
            {
                // Selecting a skill locks it, so later calls do nothing until RoundEnd unlocks it.
                LockSkill();

                God.Events.BattleStage.onSkillSelected.Trigger(this, null);
                // A manual pick turns off auto battle unless the caller passes cancelAuto = false,
                // as RoundEnd does.
                if (cancelAuto) God.BattleSetting.ResetAutoBattle();
            }
        }

        /// 锁定技能
        public void LockSkill()
        {
            lockedSkill = true;
            UpdateSkillState();
        }

        /// 解锁技能
        public void UnlockSkill()
        {
            lockedSkill = false;
            UpdateSkillState();
        }

        #region Buff管理

        public void AddBuff(StageBuff buff)
        {
            // There is one buff per mark, compared with BuffMark.COMPARER. Re-adding the same mark
            // replaces the old entry without calling OnRemoved on it.
            buffMap[buff.Mark] = buff;

            buff.OnAdded(this);
        }

        public void RemoveBuff(BuffMark buffMark)
        {
            // Removing a mark that is not present does nothing.
            if (buffMap.ContainsKey(buffMark))
            {
                var buff = buffMap.RemoveEx(buffMark);

                buff.OnRemoved(this);
            }
        }

        #endregion

        #region 战斗步骤

        /// <summary>
        /// 回合开始
        /// </summary>
        public void RoundStart()
        {
            // Choices are frozen for the whole round, even if no skill was selected.
            LockSkill();
        }

        /// <summary>
        /// 回合结束
        /// </summary>
        public void RoundEnd()
        {
            // The selection is cleared before unlocking so that UpdateSkillState sees no selected
            // skill.
            selectedSkill = null;
            UnlockSkill();
            // Every battler except an attacking LORD picks a skill automatically for the next
            // round without cancelling auto battle. The attacking lord is left for the player to
            // choose.
            if (Camp != Camp.ATTACK || fighterType != FighterType.LORD)
            {
                SelectSkill(null, false);
            }
        }
        #endregion

        #region 生命值有关

        /// <summary>
        /// 根据当前血量计算处于第几条血线
        /// </summary>
        public void GetBloodInfo(out int index, out int maxNum, out float pct)
        {
            // Thresholds are ascending, and the first one at or above HP marks the current bar.
            // For example, with bloods [100,200,300] and HP 150: i=1, blood=100, remaining=50,
            // index=1, pct=0.5.
            index = 0;
            maxNum = bloods.Count;

            int remainingHP = 0;
            int blood = 0;
            for (int i = 0; i < maxNum; i++)
            {
                if (HP <= bloods[i])
                {
                    // The lowest bar spans from zero to the first threshold. If HP is above
                    // every threshold, blood stays 0 and pct is full.
                    blood = i==0? bloods[i]: bloods[i]-bloods[i-1];
                    remainingHP += bloods[i] - HP;
                    // The index counts from the top bar, so the highest bar is 0.
                    index = maxNum - i - 1;
                    break;
                }
            }

            pct = blood > 0 ? 1 - (float)remainingHP / (float)blood : 1f;

            // This getter also writes the missing-HP ratio into a shared field as a side effect.
            DomainUtil.TotemSecretOwner.BloodsPercent = (MaxHP-(float)HP)/MaxHP;
        }
        #endregion

        #endregion

        #region 效果管理

        /// <summary>
        /// 满怒气时出现的Effect
        /// </summary>
        private void ShowFullMPEffect()
        {
            // The load runs as a separate fiber, so the effect shows later, once its assets are
            // ready.
            God.RunFiber(LoadEffect(DomainUtil.EffectModelOwner.GetEffectModel(FULL_MP_EFFECT_ID)));
        }

        private void HideFullMPEffect()
        {
            UnloadEffect(DomainUtil.EffectModelOwner.GetEffectModel(FULL_MP_EFFECT_ID));
        }

        /// <summary>
        /// 创建EffectParam
        /// </summary>
        private EffectParam CreateEffectParam(EffectModel effectModel)
        {
            EffectParam param = new EffectParam();

            // Effects for the defending side are mirrored.
            param.Mirror = Camp == Camp.DEFEND;

            // All four position and target slots point at this battler's own avatar.
            for(int i = 0; i < 4; ++i) {
                // 位置
                param.SetPos(i, Avatar.LocalPostion);

                // 绑定
                param.SetTarget(i, Avatar.AvatarView.transform);
            }

            param.IsNoReversal = effectModel.IsNoReversal;
            for (int i = 0; i < effectModel.AudioNameList.Count; i++)
            {
                // Assumes AudioDelayList is at least as long as AudioNameList.
                param.AddAudio(effectModel.AudioNameList[i], effectModel.AudioDelayList[i]);
            }

            return param;
        }

        /// <summary>
        /// 加载Effect
        /// </summary>
        public IEnumerator LoadEffect(EffectModel effectModel)
        {
            // Effects load only while the avatar is visible, and in that case no reference is
            // added.
            if (Avatar == null || !Avatar.Showing) yield break;

            string effectID = effectModel.ID;
            // 获取代理
            EffectProxy effectProxy = null;
            // There is one proxy per effect ID. Repeated loads share it and add to its reference
            // count, and each load must be paired with an UnloadEffect.
            if (effectProxyMap.ContainsKey(effectID))
            {
                effectProxy = effectProxyMap[effectID];
            }
            else
            {
                effectProxy = EffectProxy.Create(this, effectModel, CreateEffectParam(effectModel));
                effectProxyMap[effectID] = effectProxy;
            }

            // The reference is added before the asynchronous load, so an unload during loading
            // cannot dispose a proxy that still has a pending user.
            effectProxy.AddRef();

            yield return effectProxy.LoadEffect();
            // 如果有延时就稍作等待
            if (effectModel.Delay > 0) yield return new WaitForSeconds(effectModel.Delay / 1000f);

            // The avatar may have hidden or gone away during the load or the delay, and then the
            // effect is loaded but not played.
            if (Avatar == null || !Avatar.Showing) yield break;

            // 显示Effect
            effectProxy.Play();
        }

        public void UnloadEffect(EffectModel effectModel)
        {
            string effectID = effectModel.ID;

            if (effectProxyMap.ContainsKey(effectID))
            {
                EffectProxy effectProxy = effectProxyMap[effectID];
                effectProxy.RedRef();

                // The proxy is disposed only when its last reference is released. Unloading an ID
                // that is not present does nothing.
                if (!effectProxy.HasRef)
                {
                    effectProxyMap.Remove(effectID);
                    effectProxy.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// 更新所有技能状态
        /// </summary>
        private void UpdateSkillState()
        {
            foreach (var skill in skillList)
            {
                skill.UpdateState();
            }
        }

        public void Dispose()
        {
            // Releases every proxy whatever its reference count. After this the maps are null, so
            // effect and skill calls on this battler throw.
            foreach (var effectProxy in effectProxyMap.Values) effectProxy.Dispose();
            effectProxyMap.Clear();
            effectProxyMap = null;

            idSkillMap.Clear();
            idSkillMap = null;

            battlefield = null;

            avatar = null;

            // This runs last, because it still needs the element manager and not the maps.
            UnloadProloadedSkillEffects();
        }

        #region 效果代理

        /// <summary> 
        /// 效果代理 
        /// </summary>
        class EffectProxy : IDisposable
        {
            private EffectProxy()
            {

            }

            public static EffectProxy Create(StageBattler battler, EffectModel model, EffectParam param)
            {
                EffectProxy result = new EffectProxy();
                result.battler = battler;
                result.model = model;
                result.param = param;

                return result;
            }


            #region 引用计数管理

            public IEnumerator LoadEffect()
            {
                if (effect != null) yield break;

                // A second caller waits for the first load to finish. If that load yields no
                // effect, or the effect is handed back on dispose, this loop never ends.
                if (loading)
                {
                    while (effect == null) yield return null;
                }
                else
                {
                    loading = true;
                    var fiber = Fiber.ForEnumerator(God.CurrBattleStage.ElementManager.LoadEffect(this.model));
                    yield return fiber;
                    fiber.TakeReturn<Effect>(out this.effect);

                    loading = false;
                    // If Dispose ran while the load was in flight, the effect that arrives is
                    // returned at once.
                    if (disposed)
                    {
                        God.CurrBattleStage.ElementManager.Back(this.effect);
                        this.effect = null;
                    }
                }
            }

            public void Play()
            {
                // The first play mounts the effect on the stage layer, and later plays restart it
                // with Stop then Play.
                if (!playStarted && !disposed)
                {
                    StageLayer mountLayer = EffectMountPoints.ToStageLayer(model.MountPoint, battler);
                    effect.Show(battler.battlefield.Root, mountLayer);
                    effect.Play(param);
                    
                    playStarted = true;
                }
                else if (playStarted)
                {
                    effect.Stop();
                    effect.Play(param);
                }
            }

            public void Stop()
            {
                if (effect != null) effect.Stop();
            }

            public string EffectID { get { return model.ID; } }
            /// 是否已引用
            public bool HasRef { get { return refCount > 0; } }

            /// 添加引用
            public void AddRef()
            {
                refCount++;
            }
            /// 移除引用
            public void RedRef()
            {
                // The count can go below zero if it is called more often than AddRef. HasRef then
                // reports false.
                refCount--;
            }
            #endregion

            #region IDisposable接口实现

            public void Dispose()
            {
                // Dispose marks the proxy so that any load still in flight returns its result.
                Stop();

                if (effect != null)
                {
                    God.CurrBattleStage.ElementManager.Back(effect);
                    effect = null;
                }

                param = null;
                battler = null;
                model = null;

                disposed = true;
            }

            #endregion

            private int refCount = 0;
            private EffectModel model;
            private EffectParam param;
            private StageBattler battler;
            private Effect effect;
            private bool loading;
            private bool playStarted = false;
            private bool disposed = false;
        }

        #endregion

        private static Logger log = LogContext.GetLogger("StageBattler");
    }
}
