/*
 * Drama step that shows or hides the battle's operation UI through the battlefield's widget UI
 * controller, using the visibility flag from its parameter; it finishes in the same frame it
 * starts.
 */
using System.Collections;
using bralania.god.battlestage;

namespace bralania.god.drama
{
    public class ChangeBattleOPUIVisibleDramaAction : DramaAction
    {
        private DramaActionParam.ChangeBattleOPUIVisibleParam param;

        private ChangeBattleOPUIVisibleDramaAction(DramaActionParam.ChangeBattleOPUIVisibleParam param)
        {
            this.param = param;
        }

        public static ChangeBattleOPUIVisibleDramaAction Create(DramaActionParam.ChangeBattleOPUIVisibleParam param)
        {
            return new ChangeBattleOPUIVisibleDramaAction(param);
        }

        public override IEnumerator Run()
        {
            // Outside a battle there is no battle widget UI to reach, so the step ends without
            // doing anything; Skip never changes visibility either.
            if (God.IsInBattle)
            {
                var currStage = God.CurrBattleStage;
                currStage.Battlefield.Root.GetBattleWidgetUIController().OperationVisible = param.Visible;
            }

            yield break;
        }

        public override void Skip()
        {
        }
    }
}
