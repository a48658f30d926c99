/*
 * Drama step that swaps the current battlefield's background to the configured ID and does not
 * finish until that load completes.
 */
using System.Collections;
using bralania.god.battlestage;

namespace bralania.god.drama
{
    public class ChangeBattlefieldBGDramaAction : DramaAction
    {
        private DramaActionParam.ChangeBattlefieldBGParam param;

        private ChangeBattlefieldBGDramaAction(){}

        public static ChangeBattlefieldBGDramaAction Create(DramaActionParam.ChangeBattlefieldBGParam param)
        {
            return new ChangeBattlefieldBGDramaAction
                   {
                       param = param
                   };
        }

        public override IEnumerator Run()
        {
            // Assumes a battle stage is active, because the battlefield is read from
            // God.CurrBattleStage with no check; Skip leaves the background unchanged.
            var battlefield = God.CurrBattleStage.Battlefield;
            yield return battlefield.LoadBG(param.BGID);
        }

        public override void Skip()
        {
        }
    }
}
