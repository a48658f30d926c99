/*
 * Switches from the main scene into the battle view. It marks the game as in battle, starts the
 * next battle music, hides the default UI container, closes the main camera, and opens the battle
 * widget UI.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.common;

namespace bralania.god.drama
{
    public class ShowBattleDramaAction : DramaAction
    {
        private ShowBattleDramaAction()
        {
        }

        public static ShowBattleDramaAction Create()
        {
            var action = new ShowBattleDramaAction();
            return action;
        }

        public override IEnumerator Run()
        {
            yield return null;

            // Set before anything else so later steps that check God.IsInBattle, such as the UI
            // visibility or effect steps, take their battle branch.
            God.IsInBattle = true;

            // Unlike the pause and resume steps, this assumes a battle stage exists and does not
            // check for null.
            var stage = God.GetElement<BattleStage>();
            var battlefield = stage.Battlefield;

            battlefield.NextBGM();

            var uiContainer = GodUnityUtil.GetDefaultUIContainer();
            uiContainer.SetActive(false);

            God.ViewManager.CloseMainCamera("SHOW_BATTLE_STAGE");
            battlefield.Root.OpenWidgetUIView();
            yield return null;
        }

        public override void Skip()
        {
        }
    }
}
