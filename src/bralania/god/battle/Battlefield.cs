/*
 * A disposable battlefield that can be enumerated as its battle teams and that exposes battlefield
 * events. It is driven through Create, Start, Fight, NextBattle and Finish, and State reports
 * CREATE, START, END or FINISH. Fight returns a wheel report wrapped in a CResult. Round and the
 * zero-based WaveIndex track progress, and formations and teams are looked up by Camp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;

namespace bralania.god.battle
{
	public interface Battlefield : 
	      IDisposable
        , IEnumerable
        , BattlefieldEvents
        , IEnumerable<BattleTeam>
    {
        int Round { get; }
        
        /// <summary>
        /// 当前小波索引（从0开始）
        /// </summary>
        int WaveIndex { get; }

        BattlefieldState State { get; }

        BattleType Type { get; }

        long BattlefieldID { get; }

        bool IsBattleEnd { get; }

        bool AllSkillSelected { get; }

        bool NextBattle();
	    
	    void Create();

	    bool Start();

        CResult<WheelReport> Fight();

	    void Finish();

        BattleFormation GetCurrFormation(Camp camp);

        BattleTeam GetTeam(Camp camp);

        /// <summary>
        /// 计算战役评价
        /// </summary>
        /// <returns></returns>
        BattleMark Grade();

        /// <summary>
        /// 是否战斗超时
        /// </summary>
        /// <returns></returns>
	    bool IsTimeout();
    }
}
