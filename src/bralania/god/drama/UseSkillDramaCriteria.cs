/*
 * Drama triggers based on skill use. The abstract base converts the configured camp, position,
 * wave and round once in its constructor, and offers Judge to test a battler and its battlefield
 * against them. UseSkillEndDramaCriteria waits for the skill-end event and checks each occurrence
 * with Judge.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.common;
using bralania.god.basal;

namespace bralania.god.drama
{
	public abstract class UseSkillDramaCriteria : DramaCriteria
	{
		private Camp camp;
		private int posIndex;
		private int waveIndex;
		private int round;
		
		public UseSkillDramaCriteria(DramaCriteriaParam.UseSkillParam param)
		{
			round = param.Round;
			camp = param.Camp.ToEnum<Camp>();
			posIndex = param.PosIndex;
			// The configured wave is stored as a zero-based index because it is compared with
			// CurrWave.Index; for example, a configured wave of 1 becomes index 0.
			waveIndex = param.Wave - 1;
		}
		
		protected bool Judge(StageBattlefield battlefield, StageBattler battler, long skillID)
		{
			// All four values must match at once: the battlefield's wave and round, and the
			// battler's camp and position.
			if(battlefield.CurrWave.Index == waveIndex &&
			   battlefield.CurrRound == round &&
			   battler.Camp == camp &&
			   battler.PositionIndex == posIndex)
			{
				return true;
			}
			return false;
		}
	}
	
	public class UseSkillEndDramaCriteria : UseSkillDramaCriteria
	{
		private UseSkillEndDramaCriteria(DramaCriteriaParam.UseSkillParam param) : base(param){}

		public static UseSkillEndDramaCriteria Create(DramaCriteriaParam.UseSkillParam param)
		{
			return new UseSkillEndDramaCriteria(param);
		}
		
		public override IEnumerator Wait ()
		{
            yield return Catcher.ForEvent<UseSkillArgs, StageBattler>(God.Events.BattleStage.onUseSkillEnd).
				SetValidator(e =>
			    {
				    // The battlefield is read from the current BattleStage, while the battler is
				    // the sender of the event.
				    var battlefield = God.GetElement<BattleStage>().Battlefield;
                    return Judge(battlefield, e.Sender, e.Args.SkillID);
				});
		}
	}
}
