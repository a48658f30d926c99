/*
 * Builds and holds the logical state of one battle from a server DTO: teams per camp, their
 * formations and battlers indexed by ID, the field model, and the point area that maps positions.
 * Create must come first; LoadRoot must finish before LoadBG, AddDropAward and the event methods
 * that touch Root, because they use mRoot. During play the battle flow calls NextWave,
 * NextFormation and the On* methods, which update round, wave or winner state and then fire the
 * matching BattleStage event. Drop awards are tallied and pushed to the root for display. Dispose
 * releases battlers, formations and both teams and drops the references.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
    /// <summary>
    /// 战斗场景管理的是战斗逻辑相关的实体
    /// </summary>
    public class StageBattlefield : System.IDisposable
	{
		/// <summary>战斗类型</summary>
		private BattleType mType;

		/// <summary>当前战斗的标识</summary>
		private long mBattlefieldID;

		/// <summary>战斗场景所用的点数据</summary>
		private StagePointArea mPointArea;

		/// <summary>所有队形（键为队型ID，值为队型数据）</summary>
		private Dictionary<int, StageFormation> mFormationMap;

		/// <summary>所 有武将（键为武将ID，值为武将数据）</summary>
		private Dictionary<int, StageBattler> mBattlerMap;

		/// <summary>阵型映射（键为阵营，值为阵型管理器列表）</summary>
		private Dictionary<Camp, StageTeam> mTeamMap = new Dictionary<Camp, StageTeam>();

		/// <summary>所有队形列表</summary>
		private IList<StageFormation> mFormationList;

		/// <summary>所有武将列表</summary>
		private IList<StageBattler> mBattlerList;

		/// <summary>战斗场景中的所有对象的根节点</summary>
		private BattlefieldRoot mRoot;

		/// <summary>战斗场景的背景数据</summary>
		private BattlefieldBG mBG;

		/// <summary>代表玩家队伍的主公对象</summary>
		private StageBattler mSelfLord;

        /// <summary>当前战斗的赢家</summary>
		private Camp mWinner;

		/// <summary>战斗场景数据模型</summary>
		private BattlefieldModel mModel;

		/// <summary>当前波数的数据</summary>
		private WaveModel mCurrWave;

		/// <summary>当前波是否已准备完成</summary>
		private bool mWaveReady;

		/// <summary>当前的轮数</summary>
		private int mCurrRound = 1;

		/// <summary>每场战斗掉落的宝物数量</summary>
		private int mDropAwardGoodsNum;

		/// <summary>每场战斗掉落的铜钱数量</summary>
		private int mDropAwardCoinNum;

		/// <summary>当前播放的背景音乐的下标</summary>
		private int mCurrBGMIndex = -1;

		/// <summary>上一次轮到的阵营</summary>
		private Camp? mLastNextCamp;

		/// <summary>
		/// 战斗场景的事件收发器
		/// </summary>
        private GodEvents.BattleStageEvents e = God.Events.BattleStage;

		/// <summary>
		/// 构造方法
		/// </summary>
		private StageBattlefield()
		{

		}

        /// <summary>
        /// 获取战场的类型
        /// </summary>
		public BattleType Type
		{
			get { return this.mType; }
		}

        /// <summary>
        /// 获取当前战场的赢家
        /// </summary>
		public Camp Winner
		{
			get { return this.mWinner; }
		}

        /// <summary>
        /// 获取当前轮数
        /// </summary>
		public int CurrRound
		{
			get { return this.mCurrRound; }
		}

        /// <summary>
        /// 获取当前波的模型
        /// </summary>
        public WaveModel CurrWave
        {
            get { return this.mCurrWave; }
        }

        /// <summary>
        /// 获取当前波数的索引，第一波从1开始
        /// </summary>
        public int CurrWaveNum
        {
            get
            {
                // Before the first NextWave there is no wave and this reports 1; a wave with Index
                // 2 reports 3.
                return CurrWave == null ? 1 : CurrWave.Index + 1;
            }
        }

        /// <summary>
        /// 获取总共的波数
        /// </summary>
        public int MaxWaveNum
        {
            get
            {
                // Counts the attack camp's formations on each call instead of caching a total.
                int count = 0;
                foreach (StageFormation form in this.mFormationList)
                {
                    if (form.Camp == Camp.ATTACK)
                    {
                        count += 1;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// 当前波是否准备就绪
        /// </summary>
        public bool WaveReady
        {
            get { return this.mWaveReady; }
        }

        /// <summary>
        /// 获取战场模型（可能为空）
        /// </summary>
        public BattlefieldModel Model
		{
            get { return this.mModel; }
        }

        /// <summary>
        /// 获取战场ID
        /// </summary>
		public long BattlefieldID
		{
			get { return this.mBattlefieldID; }
		}

        /// <summary>
        /// 获取舞台元素的根节点
        /// </summary>
		public BattlefieldRoot Root
		{
			get { return this.mRoot; }
		}

		public static StageBattlefield Create(dto.BattlefieldDTO dto)
		{
			// The private constructor leaves every field at its default until the steps below fill
			// it.
			StageBattlefield theInstance = new StageBattlefield();
			theInstance.mType = (BattleType) dto.battleType;
			theInstance.mBattlefieldID = dto.battlefieldID;

			List<StageFormation> formationList = new List<StageFormation>();
			List<StageBattler> battlerList = new List<StageBattler>();
			Dictionary<int, StageFormation> formationMap = new Dictionary<int, StageFormation>();
			Dictionary<int, StageBattler> battlerMap = new Dictionary<int, StageBattler>();

			foreach (dto.BattleTeamDTO battleTeam in dto.battleTeamList)
			{
				// Each team appends its formations and battlers into the shared lists; a second
				// team with the same camp would replace the first in mTeamMap.
				StageTeam team = StageTeam.Create(theInstance, battleTeam, formationList, battlerList);
				theInstance.mTeamMap[team.Camp] = team;
			}

			// IDs are the lookup keys for GetFormation and GetBattler; a repeated ID keeps the
			// last entry in the map while the lists keep both.
			foreach (StageFormation uForm in formationList)
			{
				formationMap[uForm.ID] = uForm;
			}

			foreach (StageBattler uBat in battlerList)
			{
				battlerMap[uBat.ID] = uBat;
			}

			theInstance.mFormationList = formationList;
			theInstance.mBattlerList = battlerList;
			theInstance.mFormationMap = formationMap;
			theInstance.mBattlerMap = battlerMap;

			StageBattler uSelfLordUnit = null;
			// The self lord is the first attack-camp battler of type LORD, or stays null when none
			// exists; OnRoundEnd checks for null.
			foreach (StageBattler uUnit in battlerList)
			{
				if (uUnit.Camp == Camp.ATTACK && uUnit.FighterType == bralania.god.basal.FighterType.LORD)
				{
					uSelfLordUnit = uUnit;
					break;
				}
			}

			theInstance.mSelfLord = uSelfLordUnit;

			theInstance.mModel = DomainUtil.GD<BattlefieldModelOwner>().GetOrDefault(dto.profileID);

			// Width is integral here, so the division truncates: a width of 1001 gives an origin X
			// of -500, centering the field on zero.
			int uOriginalX = theInstance.mModel.Width/2 * -1;
            float originalY = God.GetPValue().GetFloat("STAGE_BATTLEFIELD_ORIGINAL_Y");
            float unitPixelsX = God.GetPValue().GetFloat("STAGE_BATTLEFIELD_UNIT_PIXELS_X");
            float unitPixelsY = God.GetPValue().GetFloat("STAGE_BATTLEFIELD_UNIT_PIXELS_Y");
            float centerDistance = God.GetPValue().GetFloat("STAGE_BATTLEFIELD_CENTER_DISTANCE");
            float angle = God.GetPValue().GetFloat("STAGE_BATTLEFIELD_ANGLE");

            StagePointInfo uStagePointInfo = new StagePointInfo(
                new Vector2(uOriginalX, originalY),
                new Vector2(unitPixelsX, unitPixelsY),
                new Vector2(0.01f, 0.01f),
                centerDistance, 
				angle
			);
            theInstance.mPointArea = new StagePointArea(uStagePointInfo);
            // The point area starts shifted to wave 0's X so positions are right before NextWave
            // is first called.
            theInstance.mPointArea.TX(theInstance.mModel.GetWave(0).PosX);
            return theInstance;
		}

		/// <summary>
		/// 加载舞台元素根节点
		/// </summary>
		public IEnumerator LoadRoot()
		{
			// The element manager's loader runs as a fiber; yielding it suspends this coroutine
			// until the root is built, and TakeReturn then stores its result.
			var fiber = Fiber.ForEnumerator(
				God.CurrBattleStage.ElementManager.LoadRoot(this)
			);
			yield return fiber;
			fiber.TakeReturn<BattlefieldRoot>(out mRoot);
		}

		/// <summary>
		/// 加载战斗背景
		/// </summary>
		public IEnumerator LoadBG(string bgID = null)
		{
			// With no ID given, the model's own background is used.
			if (bgID == null)
			{
				bgID = this.mModel.BgID;
			}

			BattlefieldBG oldBG = this.mBG;

			var fiber = Fiber.ForEnumerator(
				God.CurrBattleStage.ElementManager.LoadBG(bgID)
			);
			yield return fiber;
            fiber.TakeReturn<BattlefieldBG>(out mBG);
            // The new background is shown on the root before the old one fades, so there is no gap
            // on screen; this needs LoadRoot to have finished.
            mBG.Show(mRoot);
			
			if (oldBG != null)
			{
				// The old background finishes fading before it is handed back to the element
				// manager.
				yield return oldBG.FadeOut();
				God.CurrBattleStage.ElementManager.Back(oldBG);
			}
		}

        /// <summary>
        /// 播放下一段背景音乐
        /// </summary>
		public void NextBGM()
		{
			// The index starts at -1, so the first call plays track 0; with three tracks, index 2
			// wraps to 0.
			int uNextIndex = mCurrBGMIndex + 1;
            if (uNextIndex >= this.mModel.BGMNameList.Count)
				uNextIndex = 0;
            // With a single track the wrapped index equals the current one, so the playing track
            // is not restarted.
            if (uNextIndex != mCurrBGMIndex)
			{
                string uNextName = this.mModel.BGMNameList[uNextIndex];
				God.AudioManager.PlayMusic(uNextName, true, true);
				mCurrBGMIndex = uNextIndex;
			}
		}

		/// <summary>
		/// 获取战场点数据
		/// </summary>
		public StagePointArea PointArea
		{
            get { return this.mPointArea; }
        }

        /// <summary>
        /// 获取阵容
        /// </summary>
        /// <param name="camp">对应的阵营</param>
		public StageTeam GetTeam(Camp camp)
		{
			// Dictionary indexing throws KeyNotFoundException for a camp with no team;
			// GetFormation and GetBattler below behave the same for unknown IDs.
			return mTeamMap[camp];
		}

		/// <summary>
		/// 获取所有武将
		/// </summary>
		public IList<StageBattler> BattlerList
		{
            get { return this.mBattlerList; }
        }

		/// <summary>
		/// 获取所有队形
		/// </summary>
		public IList<StageFormation> FormationList
		{
            get { return this.mFormationList; }
        }

        /// <summary>
        /// 获取队形
        /// </summary>
        /// <param name="formationID">阵型ID</param>
		public StageFormation GetFormation(int formationID)
		{
			return mFormationMap[formationID];
		}

        /// <summary>
        /// 获取指定阵营阵型
        /// </summary>
        /// <param name="camp">对应阵营</param>
        /// <param name="index">阵型索引</param>
		public StageFormation GetFormation(Camp camp, int index)
		{
			// Camp-and-index overloads turn their arguments into an ID with BattleUtil and then
			// use the ID lookups.
			return GetFormation(
				BattleUtil.GetFormationID(camp, index)
			);
		}

        /// <summary>
        /// 获取指定阵容
        /// </summary>
        /// <param name="battlerMark">武将标识（含阵型ID）</param>
		public StageFormation GetFormation(BattlerMark battlerMark)
		{
			return this.GetFormation(
				battlerMark.FormationID
			);
		}

        /// <summary>
        /// 获取武将（使用ID）
        /// </summary>
        /// <param name="battlerID">武将ID</param>
		public StageBattler GetBattler(int battlerID)
		{
			return mBattlerMap[battlerID];
		}

        /// <summary>
        /// 获取武将（使用阵型ID和位置）
        /// </summary>
        /// <param name="formationID">阵型</param>
        /// <param name="position">位置</param>
		public StageBattler GetBattler(int formationID, Position position)
		{
			return GetBattler(
				BattleUtil.GetBattlerID(formationID, position)
			);
		}

        /// <summary>
        /// 获取武将（使用阵型ID和位置下标）
        /// </summary>
        /// <param name="formationID">阵型</param>
        /// <param name="positionIndex">位置</param>
		public StageBattler GetBattler(int formationID, int positionIndex)
		{
			return GetBattler(
				BattleUtil.GetBattlerID(formationID, positionIndex)
			);
		}

        /// <summary>
        /// 获取武将（使用阵营，阵型下标和位置）
        /// </summary>
        /// <param name="camp">阵营</param>
        /// <param name="formationIndex">阵型下标</param>
        /// <param name="position">位置</param>
		public StageBattler GetBattler(Camp camp, int formationIndex, Position position)
		{
			return GetBattler(
				BattleUtil.GetFormationID(camp, formationIndex), 
				position
			);
		}

        /// <summary>
        /// 获取武将（使用阵营，阵型下标和位置下标）
        /// </summary>
        /// <param name="camp">阵营</param>
        /// <param name="formationIndex">阵型下标</param>
        /// <param name="positionIndex">对应位置下标</param>
		public StageBattler GetBattler(Camp camp, int formationIndex, int positionIndex)
		{
			return GetBattler(
				BattleUtil.GetFormationID(camp, formationIndex), 
				positionIndex
			);
		}

        /// <summary>
        /// 获取武将（使用武将标识）
        /// </summary>
        /// <param name="mark">武将标识</param>
		public StageBattler GetBattler(BattlerMark mark)
		{
			return GetBattler(
				mark.BattlerID
			);
		}

        /// <summary>
        /// 获取技能（使用技能标识）
        /// </summary>
        /// <param name="buffMark">技能标识</param>
		public StageSkill GetSkill(BuffMark buffMark)
		{
			return GetSkill(
				buffMark.ReleaserID, 
				buffMark.SkillID
			);
		}

        /// <summary>
        /// 获取技能（使用武将和技能标识）
        /// </summary>
        /// <param name="battlerID">武将标识</param>
        /// <param name="skillID">技能标识</param>
		public StageSkill GetSkill(int battlerID, long skillID)
		{
			return GetBattler(battlerID).GetSkill(skillID);
		}

        /// <summary>
        /// 玩家武将
        /// </summary>
		public StageBattler SelfLord
		{
			get { return this.mSelfLord; }
		}

        /// <summary>
        /// 获取指定阵营当前阵型
        /// </summary>
        /// <param name="camp">阵型阵营</param>
		public StageFormation GetCurrFormation(Camp camp)
		{
			int uID = GetTeam(camp).CurrFormationID;
			// -1 is the team's marker for no current formation, which becomes null here.
			if (uID != -1)
			{
				return GetFormation(uID);
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// 获取当前阵型中的武将列表
        /// </summary>
		public IList<StageBattler> GetCurrBattlerList(IList<StageBattler> result = null)
		{
            // Attack battlers are collected first, then defend battlers, into the same result
            // list; both camps must have a current formation, as the result is not checked for
            // null.
            StageFormation uForm = GetCurrFormation(Camp.ATTACK);
            result = uForm.GetBattlerList(result);
			uForm = GetCurrFormation(Camp.DEFEND);
            result = uForm.GetBattlerList(result);
			return result;
		}

        /// <summary>
        /// 获取指定阵营当前阵型中某个位置的武将
        /// </summary>
        /// <param name="camp">对应阵营</param>
        /// <param name="position">对应位置</param>
		public StageBattler GetCurrBattler(Camp camp, Position position)
		{
			StageFormation uForm = GetCurrFormation(camp);;
			return uForm.GetBattler(position);
		}

        /// <summary>
        /// 判断指定的阵营的当前阵形指定的位置是否存在武将
        /// </summary>
        /// <param name="camp">对应阵营</param>
        /// <param name="position">对应位置</param>
		public bool HasBattlerCurr(Camp camp, Position position)
		{
			return GetCurrFormation(camp).HasBattler(position);
		}

        /// <summary>
        /// 进行下一轮
        /// </summary>
        /// <param name="camp">对应阵营</param>
		public void NextFormation(Camp camp)
		{
			// Records which camp advanced last so GetLastNextCamp can report it.
			GetTeam(camp).NextFormation();
            this.mLastNextCamp = camp;
		}

		/// <summary>
		/// 获取上一次轮到的是谁
		/// </summary>
		public bool GetLastNextCamp(out Camp camp)
		{
			Camp? uCamp = this.mLastNextCamp;
			// Until NextFormation has been called once, this returns false with the default camp.
			if (!uCamp.HasValue)
			{
				camp = default(Camp);
				return false;
			}
			else
			{
                camp = this.mLastNextCamp.Value;
				return true;
			}
		}

        /// <summary>
        /// 下一波准备
        /// </summary>
        public void NextWave()
        {
            // The first call takes wave 0; later calls take the wave after the current Index.
            if (this.mCurrWave == null)
            {
                this.mCurrWave = mModel.GetWave(0);
            }
            else
            {
                this.mCurrWave = mModel.GetWave(this.mCurrWave.Index + 1);
            }

            // The point area follows each wave's X so battler positions shift with the wave.
            mPointArea.TX(this.mCurrWave.PosX);
            // The new wave starts not ready; SetWaveReady must be called once it is prepared.
            this.mWaveReady = false;
            e.onWaveChanged.Trigger(this, null);
        }

        /// <summary>
        /// 设置当前波已准备就绪
        /// </summary>
        public void SetWaveReady()
        {
            this.mWaveReady = true;
        }

        /// <summary>
        /// 判断是否需要显示血量信息
        /// </summary>
        public bool NeedShowBlood()
        {
            // Scans only the defend camp's current formation; GetBloodTarget returns the first
            // battler this finds.
            foreach (StageBattler uBlood in GetCurrFormation(Camp.DEFEND).GetBattlerList())
            {
                if (uBlood.IsShowBloods)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取显示血量信息武将
        /// </summary>
        public StageBattler GetBloodTarget()
        {
            foreach (StageBattler uBlood in GetCurrFormation(Camp.DEFEND).GetBattlerList())
            {
                if (uBlood.IsShowBloods)
                    return uBlood;
            }
            return null;
        }

        /// <summary>
        /// 战场加载完毕
        /// </summary>
        public void OnLoaded()
		{
			var evt = this.e.onBattlefieldLoaded;
			evt.Trigger(this, null);
		}

        /// <summary>
        /// 战斗创建
        /// </summary>
        public void OnBattleCreated()
		{
			var evt = this.e.onBattleCreated;
			evt.Trigger(this, null);
		}


        /// <summary>
        /// 开始回合
        /// </summary>
        public void OnRoundStart(int round)
		{
            // The round number is set before battlers and listeners run, so they read the new
            // round.
            this.mCurrRound = round;
            foreach (StageBattler battler in this.GetCurrBattlerList())
            {
                battler.RoundStart();
            }
			var evt = this.e.onRoundStart;
			evt.Trigger(this, null);
		}

        /// <summary>
        /// 回合结束
        /// </summary>
        public void OnRoundEnd()
		{
            foreach (StageBattler battler in this.GetCurrBattlerList())
            {
                battler.RoundEnd();
            }
			var evt = this.e.onRoundEnd;
			evt.Trigger(this, null);

            // 主将死亡
            if (SelfLord != null && SelfLord.HP == 0)
            {
                // When the player's lord reaches 0 HP after the round's end events, the skill
                // controls are hidden.
                this.Root.GetBattleWidgetUIController().SkillVisible = false;
            }
		}

        /// <summary>
        /// 战斗回合轮盘结束
        /// </summary>
        public void OnWheelEnd()
        {
            var evt = this.e.onWheelEnd;
            evt.Trigger(this, null);
        }

        /// <summary>
        /// 战斗开始前准备,方便死武将操作将武功
        /// </summary>
        public void OnReadyToStartBattle()
        {
            this.Root.GetBattleWidgetUIController().OperationVisible = true;
            var evt = this.e.onReadyToStartBattle;
            evt.Trigger(this, null);
        }

        /// <summary>
        /// 战斗开始
        /// </summary>
        public void OnBattleStart()
        {
            var evt = this.e.onBattleStart;
            evt.Trigger(this, null);
        }

        /// <summary>
        /// 战斗结束
        /// </summary>
        public void OnBattleEnd()
		{
            this.Root.GetBattleWidgetUIController().OperationVisible = false;
			var evt = this.e.onBattleEnd;
			evt.Trigger(this, null);
		}

        /// <summary>
        /// 战斗结束[战斗没走完]
        /// </summary>
		public void OnBattleFinish(Camp winner)
		{
			var evt = this.e.onBattleFinished;
			// Winner is stored before the trigger so handlers can read it.
			this.mWinner = winner;
			evt.Trigger(this, null);
		}

		/// <summary>
		/// 等待秒数开始选择技能
		/// </summary>
		public void OnWaitSelectSkillStart()
		{
			var evt = God.Events.BattleStage.onWaitSelectSkillStart;
			evt.Trigger(this, null);
		}

        /// <summary>
        /// 添加战利品
        /// </summary>
        public void AddDropAward(bralania.god.basal.Award award)
        {
            // Goods count one per award whatever their Num, coins add their Num: a goods award of
            // 5 adds 1, a coin award of 200 adds 200; other resources change nothing but the
            // display is still refreshed.
            if (award.IsGoods)
            {
                this.mDropAwardGoodsNum++;
            }
            else if (award.IsResource && award.ResourceType == bralania.god.basal.ResourcesType.COIN)
            {
                this.mDropAwardCoinNum = this.mDropAwardCoinNum + award.Num;
            }
            this.mRoot.UpdateDropAwardNum(this.mDropAwardCoinNum, this.mDropAwardGoodsNum);
        }
        
        /// <summary>
        /// 发起边走边攻的命令
        /// </summary>
        public void WillRunToStandingPointCmd()
        {
            var evt = this.e.onWillRunToStandingPoint;
            evt.Trigger(this, null);
        }

        /// <summary>
        /// 释放
        /// </summary>
		public void Dispose()
		{
			// Battlers go first, then formations, then both teams; teams for other camps in the
			// map are not disposed here.
			foreach (StageBattler uBattler in BattlerList)
			{
				uBattler.Dispose();
			}

			foreach (StageFormation uFormation in FormationList)
			{
				uFormation.Dispose();
			}

			GetTeam(Camp.ATTACK).Dispose();
			GetTeam(Camp.DEFEND).Dispose();

			// After these lines the list and lookup accessors return null or throw, so nothing
			// should query the battlefield once disposed.
			mPointArea = null;
			mFormationMap = null;
			mBattlerMap = null;
			mFormationList = null;
			mBattlerList = null;
			mRoot = null;

			// Clearing the event sender means the event methods here cannot be called after
			// Dispose.
			e = null;
		}
	}
}
