/*
 * Owns the battlefield's scene root and the battle UI around it. Load fetches the root prefab,
 * takes its controller and camera, and adds the widget and stop UIs under the BattlePanel object,
 * with the stop UI starting inactive. Most other calls forward to the root controller or the
 * widget controller, so they need Load to have finished. Result screens are loaded on demand by
 * OpenResultView through callbacks that also attach them to BattlePanel. Unload returns every held
 * object to the asset system and clears the references.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.god.battle;
using bralania.god.basal;
using bralania.god.common;
using UnityEngine;

namespace bralania.god.battlestage
{
    public class BattlefieldRoot : StageElement
    {
        /// <summary>
        /// Private, so instances come only from Create, which binds the battlefield.
        /// </summary>
        private BattlefieldRoot()
        {
        }

        private int id = StageElementID.NewID();
        private StageElementState state;

        private Camera battleCamera;
        private StageBattlefield battlefield;
        /// <summary>
        /// The result screens are set only by their load callbacks and are returned in Unload.
        /// </summary>
        private GameObject battleResultFailUI;
        private GameObject battleResultWinUI;
        private GameObject battleStopUI;
        private GameObject battleUIContainer;
        private GameObject battleWidgetUI;
        private BattleWidgetUIController battleWidgetUIController;
        private BattleFieldRootController rootController;
        private GameObject TotemSecretResultUI;
        private GameObject view;

        /// <summary>
        /// All three containers return the same battleStage object, so avatars, background and
        /// effects share one parent and are ordered by z alone.
        /// </summary>
        public GameObject AvatarContainer
        {
            get { return rootController.battleStage; }
        }

        public GameObject BGContainer
        {
            get { return rootController.battleStage; }
        }

        public Camera Camera
        {
            get { return battleCamera; }
        }

        public GameObject EffectContainer
        {
            get { return rootController.battleStage; }
        }

        public static BattlefieldRoot Create(StageBattlefield battlefield)
        {
            return new BattlefieldRoot()
            {
                battlefield = battlefield
            };
        }

        /// <summary>
        /// The stop and widget toggles only switch active state; they rely on Load having assigned
        /// the objects.
        /// </summary>
        public void CloseStopBattleView()
        {
            battleStopUI.SetActive(false);
        }

        public void CloseWidgetUIView()
        {
            battleWidgetUI.SetActive(false);
        }

        /// <summary>
        /// The returned result comes straight from the root controller.
        /// </summary>
        public CResult GenerateDropAwardBoxes(Vector3 origin, IList<Award> awardList)
        {
            return rootController.GenerateDropAwardBoxes(origin, awardList);
        }

        public BattleWidgetUIController GetBattleWidgetUIController()
        {
            return battleWidgetUIController;
        }

        public CResult HideUniqueSKill()
        {
            return rootController.HideUniqueSkill();
        }

        public void HideWaitingTime()
        {
            battleWidgetUIController.HideWaitingTime();
        }

        /// <summary>
        /// TOTEM_SECRET is checked first, so that battle type always gets its own screen whatever
        /// the mark; otherwise BattleMarks.IsWin chooses win or fail. The load is asynchronous, and
        /// the battle result is passed through to the callback that fills the screen.
        /// </summary>
        public void OpenResultView(BattleResult result)
        {
            if (result.Type == BattleType.TOTEM_SECRET)
            {
                God.AS.Load<GameObject, BattleResult>(BattleStageAssetBundleName.BATTLE_UI, "TotemSecretResultUI",
                    TotemSecretUILoadCallback, result);
            }
            else if (BattleMarks.IsWin(result.Mark))
            {
                God.AS.Load<GameObject, BattleResult>(BattleStageAssetBundleName.BATTLE_UI, "BattleResultWinUI",
                    WinUILoadCallback, result);
            }
            else
            {
                God.AS.Load<GameObject, BattleResult>(BattleStageAssetBundleName.BATTLE_UI, "BattleResultFailUI",
                    FailUILoadCallback, result);
            }
        }

        public void OpenStopBattleView()
        {
            battleStopUI.SetActive(true);
        }

        public void OpenWidgetUIView()
        {
            battleWidgetUI.SetActive(true);
        }

        public void ShowBossBattleTip(bool isShow)
        {
            rootController.ShowBossBattleTip(isShow);
        }

        public void ShowNextBattleTip(bool isShow)
        {
            rootController.ShowNextBattleTip(isShow);
        }

        public IEnumerator ShowStartBattleTip()
        {
            return rootController.ShowStartBattleTip();
        }
        
        public void HideStartBattleTip()
        {
            rootController.HideStartBattleTip();
        }

        public CResult ShowUniqueSkill(String avatarID, long skillID, Camp camp)
        {
            return rootController.ShowUniqueSkill(avatarID, skillID, camp);
        }

        public void ShowWaitingTime()
        {
            battleWidgetUIController.ShowWaitingTime();
        }

        /// <summary>
        /// Coin and goods counts go to the widget controller as two separate updates.
        /// </summary>
        public void UpdateDropAwardNum(int coinNum, int goodsNum)
        {
            battleWidgetUIController.UpdateCoinNum(coinNum);
            battleWidgetUIController.UpdateGoodsNum(goodsNum);
        }

        public void UpdateWaitingTime(int time)
        {
            battleWidgetUIController.UpdateWaitingTime(time);
        }

        /// <summary>
        /// Stores the screen so Unload can return it, looks up BattlePanel only if it is not cached
        /// yet, fills the screen from the result, then parents it with a reset transform.
        /// </summary>
        private void FailUILoadCallback(GameObject obj, BattleResult result)
        {
            battleResultFailUI = obj;
            if (battleUIContainer == null)
            {
                battleUIContainer = GameObject.Find("BattlePanel");
            }
            battleResultFailUI.GetComponent<BattleResultFailUIController>().UpdateByData(result);
            obj.AddChildAndReset(battleUIContainer);
        }

        /// <summary>
        /// Same steps as FailUILoadCallback, for the totem secret screen.
        /// </summary>
        private void TotemSecretUILoadCallback(GameObject obj, BattleResult result)
        {
            TotemSecretResultUI = obj;
            if (battleUIContainer == null)
            {
                battleUIContainer = GameObject.Find("BattlePanel");
            }
            TotemSecretResultUI.GetComponent<TotemSecretResultUIController>().UpdateByData(result);
            obj.AddChildAndReset(battleUIContainer);
        }

        /// <summary>
        /// Same steps as FailUILoadCallback, for the win screen.
        /// </summary>
        private void WinUILoadCallback(GameObject obj, BattleResult result)
        {
            battleResultWinUI = obj;
            if (battleUIContainer == null)
            {
                battleUIContainer = GameObject.Find("BattlePanel");
            }
            battleResultWinUI.GetComponent<BattleResultWinUIController>().UpdateByData(result);
            obj.AddChildAndReset(battleUIContainer);
        }

        public int ID
        {
            get { return id; }
        }

        public StageElementState State
        {
            get { return state; }
        }

        public GameObject View
        {
            get { return view; }
        }

        /// <summary>
        /// Runs only from NOT_LOADED and yields on three loads in sequence: root, widget UI, stop
        /// UI.
        /// </summary>
        public IEnumerator Load()
        {
            if (state != StageElementState.NOT_LOADED) yield break;
            state = StageElementState.LOADING;

            String rootABName = BattleStageAssetBundleName.BASIC;
            CResult<GameObject> rootResult = God.AS.Load<GameObject>(rootABName, "BattleFieldRoot");
            yield return rootResult;
            view = rootResult.Result;
            // The root is placed at a fixed local y offset.
            view.transform.localPosition = new Vector3(0, -12, 0);
            rootController = view.GetComponent<BattleFieldRootController>();
            // The camera comes from the controller's battleCamera object; Avatar.UpdateUIPosition
            // projects through it.
            battleCamera = rootController.battleCamera.GetComponent<Camera>();

            String uiABName = BattleStageAssetBundleName.BATTLE_UI;
            rootResult = God.AS.Load<GameObject>(uiABName, "BattleWidgetUI");
            yield return rootResult;
            battleWidgetUI = rootResult.Result;

            // BattlePanel is found once and cached; the result callbacks reuse it.
            if (battleUIContainer == null)
            {
                battleUIContainer = GameObject.Find("BattlePanel");
            }

            battleWidgetUI.AddChildAndReset(battleUIContainer);
            battleWidgetUIController = battleWidgetUI.GetComponent<BattleWidgetUIController>();
            // The widget is initialised with the battlefield passed to Create.
            battleWidgetUIController.InitData(battlefield);

            rootResult = God.AS.Load<GameObject>(uiABName, "BattleStopUI");
            yield return rootResult;
            battleStopUI = rootResult.Result;
            battleStopUI.AddChildAndReset(battleUIContainer);
            // Hidden until OpenStopBattleView.
            battleStopUI.SetActive(false);

            // LOADED only after all three loads have completed.
            state = StageElementState.LOADED;
        }

        public void Unload()
        {
            // Only a LOADED root unloads. The controller and camera references, both taken from
            // the root view, are dropped along with it.
            if (state != StageElementState.LOADED) return;
            rootController = null;
            battleCamera = null;
            God.AS.Back(view);
            view = null;
            God.AS.Back(battleWidgetUI);
            battleWidgetUI = null;
            battleWidgetUIController = null;
            God.AS.Back(battleStopUI);
            battleStopUI = null;
            // Result screens are handed back too and their fields cleared.
            God.AS.Back(TotemSecretResultUI);
            TotemSecretResultUI = null;
            God.AS.Back(battleResultWinUI);
            battleResultWinUI = null;
            God.AS.Back(battleResultFailUI);
            battleResultFailUI = null;

            state = StageElementState.NOT_LOADED;
        }
    }
}
