/*
 * Runs a battle between an attack team and a defend team, wave by wave and round by round, and
 * reports progress through per-type events. A caller sets up with Create, brings in both teams'
 * next formations with NextBattle, then calls Start and repeats Fight. Each Fight lets one camp
 * take a run of consecutive actions from a speed-ordered queue. When a wave ends the state becomes
 * END, which lets NextBattle and Start run again. Finish sets FINISH, after which both refuse. The
 * round counter, action queue, current formations and state are shared by all these steps.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.basal;
    using System.Collections;
    using System.Collections.Generic;

    internal class GodBattlefield : BattlefieldEvents, Battlefield {
        // 附加信息
        internal long battlefieldID;
        internal BattleType type;

        // 战斗双方
        internal BattleTeam attackTeam;
        internal BattleTeam defendTeam;

        /// <summary>
        /// True until a Fight call opens the round. DoRoundEnd sets it again so the next Fight
        /// builds a fresh queue.
        /// </summary>
        private bool newRound = true;
        /// <summary>
        /// Filled by the first Grade call and reused afterwards.
        /// </summary>
        private BattleMark? mark;
        private int round;
        private int waveIndex;
        private BattlefieldState state;

        // 运行时
        private Dictionary<BattlefieldEventType, Event<object, Battlefield>> eventMap = new Dictionary<BattlefieldEventType, Event<object, Battlefield>>();
        private BattleFormation currAttackFormation;
        private BattleFormation currDefendFormation;
        /// <summary>
        /// Holds the live battlers of both current formations for this round, sorted by Comparator
        /// and consumed from the front.
        /// </summary>
        private List<Battler> actionOrderQueue = new List<Battler>();
        /// <summary>
        /// Teams that switched to a new formation in the latest NextBattle call; null until the
        /// first call.
        /// </summary>
        private List<BattleTeam> lastActivatedTeamList;
        /// <summary>
        /// Set only when Finish is called before the battle would have ended by itself.
        /// </summary>
        private bool forceFinish;

        public GodBattlefield() {}

        #region 战况监听

        /// <summary>
        /// Events are created on first request, so listeners and dispatches can use any event type
        /// without registering it first.
        /// </summary>
        Event<object, Battlefield> BattlefieldEvents.GetEvent(BattlefieldEventType type) {
            Event<object, Battlefield> ev;

            if (eventMap.ContainsKey(type)) {
                ev = eventMap[type];
            } else {
                ev = new Event<object, Battlefield>(Enums.GetName(type));
                eventMap[type] = ev;
            }

            return ev;
        }

        /// <summary>
        /// A listener's handlers are attached per event type, and RemoveListener detaches the same
        /// pairs.
        /// </summary>
        void BattlefieldEvents.AddListener(BattleEventListener<BattlefieldEventType, Battlefield, object> listener) {
            foreach (var pair in listener.GetHandlerMap()) {
                Self.GetEvent(pair.Key).Add(pair.Value);
            }
        }

        void BattlefieldEvents.RemoveListener(BattleEventListener<BattlefieldEventType, Battlefield, object> listener) {
            foreach (var pair in listener.GetHandlerMap()) {
                Self.GetEvent(pair.Key).Remove(pair.Value);
            }
        }

        IList<BattleTeam> BattlefieldEvents.LastActivatedTeamList { get { return lastActivatedTeamList; } }
        bool BattlefieldEvents.ForceFinish { get { return forceFinish; } }
        #endregion

        #region 查询

        int Battlefield.Round { get { return round; } }
        int Battlefield.WaveIndex { get { return waveIndex; } }
        BattlefieldState Battlefield.State { get { return state; } }
        BattleType Battlefield.Type { get { return type; } }
        long Battlefield.BattlefieldID { get { return battlefieldID; } }
        bool Battlefield.IsBattleEnd { get { return CheckBattleEnd(); } }
        bool Battlefield.AllSkillSelected { get { return currAttackFormation.AllSkillSelected && currDefendFormation.AllSkillSelected; } }
        #endregion

        BattleFormation Battlefield.GetCurrFormation(Camp camp) {
            return (camp == Camp.ATTACK) ? currAttackFormation : currDefendFormation;
        }

        /// <summary>
        /// 战斗开始
        /// </summary>
        /// <returns>如果战斗开始，返回true, 否则，返回false</returns>
        bool Battlefield.Start() {
            // Start succeeds from any other state, including END after a wave, and resets the
            // round to 1 each time.
            if (state == BattlefieldState.START || state == BattlefieldState.FINISH) {
                return false;
            }

            round = 1;
            state = BattlefieldState.START;
            DispatchEvent(BattlefieldEventType.BATTLE_START);
            return true;
        }

        bool Battlefield.NextBattle() {
            if (state == BattlefieldState.START || state == BattlefieldState.FINISH) {
                return false; // 重复开始战斗
            }

            // A timeout or a defeated team means there is no next wave. The buffs of live battlers
            // in the current formations are cleared and false is returned.
            if (CheckBattleFinish()) {
                ForEachAllLiveBattler(ClearBuff);
                return false;
            }

            // 收集该波阵亲被激活的队伍
            lastActivatedTeamList = new List<BattleTeam>();

            // 刷新阵型
            var anyActivated = NextFormation(ref currAttackFormation, attackTeam);
            anyActivated |= NextFormation(ref currDefendFormation, defendTeam);

            // The wave advances only when both sides end up with a live formation.
            if (anyActivated && IsFormationValid(currAttackFormation) && IsFormationValid(currDefendFormation)) {
                // 进入下一场波
                waveIndex++;
                // Buffs are cleared before BATTLE_NEXT and passive skills are released after it.
                // Buffs from the previous wave do not carry over, while those from the passives
                // released here remain.
                ForEachAllLiveBattler(ClearBuff);
                DispatchEvent(BattlefieldEventType.BATTLE_NEXT);
                ForEachAllLiveBattler(ReleaseRassiveSkill);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 战斗进入循环
        /// </summary>
        CResult<WheelReport> Battlefield.Fight() {
            // One call is one wheel: it may open a round, lets one camp act, then may close the
            // round and the wave. Calling it before Start returns an error result.
            var cr = new SimpleCResult<WheelReport>();

            if (state != BattlefieldState.START) {
                cr.SetError();
                return cr;
            }

            DoFightBefore();
            DoFight();
            bool roundEnd;
            bool battleEnd;
            DoFightAfter(out roundEnd, out battleEnd);

            var ret = WheelReport.Create(roundEnd, battleEnd);
            cr.SetResult(ret);
            cr.SetSucceed();

            return cr;
        }

        /// <summary>
        /// 获取军队
        /// </summary>
        BattleTeam Battlefield.GetTeam(Camp camp) {
            return (camp == Camp.ATTACK) ? attackTeam : defendTeam;
        }

        /// <summary>
        /// 强制战斗逻辑结束
        /// </summary>
        void Battlefield.Finish() {
            // Finish always sets FINISH and dispatches BATTLE_FINISH; forceFinish only records
            // that the battle had not ended on its own.
            if (!CheckBattleFinish()) {
                forceFinish = true;
            }

            DoBattleFinish();
        }

        BattleMark Battlefield.Grade() {
            // The grade is computed once, and later calls return it unchanged.
            if (mark == null) {
                mark = BattleUtil.Grade(this);
            }
            return mark.Value;
        }

        /// <summary>
        /// 战斗是否已经超时
        /// </summary>
        bool Battlefield.IsTimeout() {
            // This counts as a timeout only while both teams are still live at round 30 or later.
            if (attackTeam.Live && defendTeam.Live && round >= 30) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Event handlers are dropped before the teams are disposed, and the map and queue are
        /// nulled. Later calls that reach the event map or the queue throw NullReferenceException.
        /// </summary>
        void System.IDisposable.Dispose() {
            foreach (var ev in eventMap.Values) {
                ev.RemoveAll();
            }
            eventMap.Clear();
            eventMap = null;

            // Enumerating the battlefield yields the attack team first, then the defend team.
            foreach (var team in Self) {
                team.Dispose();
            }
            attackTeam = null;
            defendTeam = null;
            currAttackFormation = null;
            currDefendFormation = null;
            actionOrderQueue.Clear();
            actionOrderQueue = null;
        }

        void Battlefield.Create() {
            attackTeam.OnBattlefieldCreate();
            defendTeam.OnBattlefieldCreate();
            DispatchEvent(BattlefieldEventType.BATTLE_CREATED);
        }

        IEnumerator<BattleTeam> System.Collections.Generic.IEnumerable<BattleTeam>.GetEnumerator() {
            yield return Self.GetTeam(Camp.ATTACK);
            yield return Self.GetTeam(Camp.DEFEND);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return ((System.Collections.Generic.IEnumerable<BattleTeam>)Self).GetEnumerator();
        }

        /// <summary>
        /// Casting to the interface gives access to the explicitly implemented members.
        /// </summary>
        private Battlefield Self {
            get { return this; }
        }

        private void DoFightBefore() {
            DispatchEvent(BattlefieldEventType.WHEEL_START);
            // Only the first Fight of a round builds the queue and dispatches ROUND_START.
            if (CheckRoundStart()) {
                DoRoundStart();
            }
        }

        /// <summary>
        /// The camp of the battler at the head of the queue owns this wheel. Battlers are popped
        /// while they belong to that camp, and the first battler of the other camp stays queued.
        /// With the queue A1, A2, D1, A3, this wheel runs A1 and A2, the next wheel D1, and the one
        /// after that A3.
        /// </summary>
        private void DoFight() {
            var campValide = false;
            var currCamp = Camp.DEFEND;
            Battler battler;
            int skillNo = 1;

            while (true) {
                // Checked before the head is read, so an empty queue is never indexed.
                if (CheckRoundEnd()) {
                    break;
                }

                battler = actionOrderQueue[0];
                if (!campValide) {
                    // 找到攻击者的阵营
                    currCamp = battler.Camp;
                    campValide = true;
                }

                if (battler.Camp == currCamp) {
                    actionOrderQueue.RemoveAt(0);
                } else {
                    break;
                }

                var tr = new BattlerActionResult();
                tr.Battler = battler;

                // 战者回合开始
                battler.StartAction();

                // 战者行动
                if (battler.CanAction() && battler.UseSkill(skillNo, null, tr)) {
                    skillNo++;
                }

                // 战者回合结束
                battler.EndAction();

                // 清除阵亡的上阵战者
                ForEachCurrFormation(RemoveDeadBattlers);
                // 消除BUFF
                ForEachAllLiveBattler(RemoveNoEnergyBuff);
                // 刷新行动顺序
                RefreshActionOrderQueue();
            }
        }

        private void DoFightAfter(out bool roundEnd, out bool battleEnd) {
            // The round is closed before the battle check. Closing round 29 raises the round to
            // 30, so the same wheel also reports battleEnd.
            roundEnd = battleEnd = false;
            if (CheckRoundEnd()) {
                DoRoundEnd();
                roundEnd = true;
            }

            DispatchEvent(BattlefieldEventType.WHEEL_END);

            if (CheckBattleEnd()) {
                DoBattleEnd();
                battleEnd = true;
            }
        }

        /// <summary>
        /// END marks only the end of a wave, and NextBattle and Start still accept this state.
        /// </summary>
        private void DoBattleEnd() {
            state = BattlefieldState.END;
            DispatchEvent(BattlefieldEventType.BATTLE_END);
        }

        private void DoRoundStart() {
            // Clearing newRound first stops later wheels of this round from reordering the queue.
            this.newRound = false;
            OrderActionBattler();
            DispatchEvent(BattlefieldEventType.ROUND_START);
            ForEachCurrFormation(RemoveDeadBattlers);
        }

        private void DoRoundEnd() {
            DispatchEvent(BattlefieldEventType.WILL_ROUND_END);
            DispatchEvent(BattlefieldEventType.ROUND_END);
            this.round++;
            this.newRound = true;
            ForEachCurrFormation(RemoveDeadBattlers);
        }

        /// <summary>
        /// 检查回合是否开始
        /// </summary>
        /// <returns>如果回合开始，则返回true</returns>
        private bool CheckRoundStart() {
            return newRound;
        }

        /// <summary>
        /// 检查回合是否结束
        /// </summary>
        /// <returns>如果回合结束，则返回true</returns>
        private bool CheckRoundEnd() {
            // A round ends when every queued battler has acted or died, on timeout, or when either
            // current formation is wiped out.
            if (actionOrderQueue.Count == 0 || round >= 30 ||
                !currAttackFormation.Live || !currDefendFormation.Live) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查战斗是否结束
        /// </summary>
        /// <returns>如果战斗结束，则返回true</returns>
        private bool CheckBattleEnd() {
            // Ends the current wave. CheckBattleFinish looks at the whole teams instead of just
            // the current formations.
            if (round >= 30 || !currAttackFormation.Live || !currDefendFormation.Live) {
                return true;
            }
            return false;
        }

        private bool CheckBattleFinish() {
            if (round >= 30) {
                return true;
            }
            if (!attackTeam.Live || !defendTeam.Live) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 战斗结束
        /// </summary>
        private void DoBattleFinish() {
            state = BattlefieldState.FINISH;
            DispatchEvent(BattlefieldEventType.BATTLE_FINISH);
        }

        /// <summary>
        /// 获取下一阵
        /// </summary>
        /// <returns>如果currFormation被更新，则返回true, 否则返回false</returns>
        private bool NextFormation(ref BattleFormation currFormation, BattleTeam team) {
            // A formation that is still live is kept, and its team is not recorded as activated.
            if (currFormation != null && currFormation.Live) {
                return true;
            }

            if (team.NextFormation()) {
                // The old formation is removed and its handlers detached before the new one starts
                // listening, so it receives no further events.
                if (currFormation != null) {
                    currFormation.OnRemove();
                    Self.RemoveListener(currFormation);
                }
                currFormation = team.CurrFormation;

                Self.AddListener(currFormation);
                lastActivatedTeamList.Add(team);
                currFormation.OnAdded();
                return true;
            }
            return false;
        }

        // 检查FORMATION是否可战
        private bool IsFormationValid(BattleFormation formation) {
            if (formation != null && formation.Live) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 分发战斗事件
        /// </summary>
        private void DispatchEvent(BattlefieldEventType lc) {
            Self.GetEvent(lc).Trigger(this, null);
        }

        private void ForEachCurrFormation(System.Action<BattleFormation> action) {
            action.Invoke(currAttackFormation);
            action.Invoke(currDefendFormation);
        }

        private void ForEachAllLiveBattler(System.Action<Battler> action) {
            foreach (var battler in currAttackFormation.LiveBattlerList) {
                action.Invoke(battler);
            }
            foreach (var battler in currDefendFormation.LiveBattlerList) {
                action.Invoke(battler);
            }
        }

        // 添加到到战者到行动顺序队列
		private void AddBattlerToActionQueue(Battler battler) {
			actionOrderQueue.Add(battler);
		}

        /// <summary>
        /// 整理战者行动顺序
        /// </summary>
		private void OrderActionBattler() {
			actionOrderQueue.Clear();
            ForEachAllLiveBattler(AddBattlerToActionQueue);
			actionOrderQueue.Sort(Comparator);
		}

        /// <summary>
        /// 更新行动顺序
        /// </summary>
		private void RefreshActionOrderQueue() {
			// 行动顺序经常更变，故在行动时，可适度刷新
			int index = 0;
			// The index advances only past kept entries, because RemoveAt shifts the next battler
			// into the current slot.
			while(index < actionOrderQueue.Count) {
				if (actionOrderQueue[index].Live) {
                    ++index;
				} else {
					actionOrderQueue.RemoveAt(index);
        		}
			}
		}

        /// <summary>
        /// 清除死亡的战士
        /// </summary>
        private void RemoveDeadBattlers(BattleFormation formation) {
            formation.RemoveDeadBattlers();
        }

        /// <summary>
        /// 移除没有能量的BUFF
        /// </summary>
        private void RemoveNoEnergyBuff(Battler battler) {
            // Buffs are selected when CheckEnergy fails and are removed by their BattleBuffID.
            var afn = new System.Predicate<BattleBuff>((BattleBuff buff) => {
                return !buff.CheckEnergy();
            });

            var removeBuffList = battler.FindAllBuff(afn);
            foreach (var buff in removeBuffList) {
                battler.RemoveBuff(buff.BattleBuffID);
            }
        }

        private void ClearBuff(Battler battler) {
            battler.ClearBuff();
        }

        private void ReleaseRassiveSkill(Battler battler) {
            battler.ReleaseRassiveSkill();
        }

        // 速度优先，阵营其次，站位再次
        private static int Comparator(Battler o1, Battler o2) {
            int ret = o2.AttackSpeed - o1.AttackSpeed;
            if (ret == 0) {
                ret = Camps.GetAttackPriority(o2.Camp) - Camps.GetAttackPriority(o1.Camp);

                if (ret == 0) {
                    ret = o2.Position.Col - o1.Position.Col;
                }

                if (ret == 0) {
                    ret = o1.Position.Row - o2.Position.Row;
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Outcome of one Fight call: whether it closed the round and whether it ended the wave.
    /// </summary>
    public class WheelReport {
        private bool roundEnd;
        private bool battleEnd;

        private WheelReport() { }

        public static WheelReport Create(bool roundEnd, bool battleEnd) {
            var ret = new WheelReport();
            ret.roundEnd = roundEnd;
            ret.battleEnd = battleEnd;
            return ret;
        }

        public bool RoundEnd { get { return roundEnd; } }
        public bool BattleEnd { get { return battleEnd; } }
    }
}
