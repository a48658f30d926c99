/*
 * Drives the general roster screen. It keeps the diamond and coin labels, a grid of roster items
 * and uncalled-general items, and four detail containers in step with the selected fighter. Event
 * handlers only set the resChanged and changed flags, and Update does the rebuilding, so several
 * events before one Update cost one refresh. The containers and new grid items arrive through load
 * callbacks, so each container use is null-checked and item counts track requests still pending.
 * The four tab handlers show one container and hide the others, and the skill tab stays locked
 * below player level 5.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;

using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;

using UnityEngine;

public class GeneralUIController : MonoBehaviour
{
    public GameObject diamondNumLabel;
    public GameObject coinNumLabel;

    public GameObject scrollView;
    public GameObject fighterGrid;

    public GameObject container;
    public GameObject promoteBtn;
    public GameObject skillBtn;
    public GameObject expBtn;
    public GameObject abilityBtn;

    public GameObject skillRedPoint;

    /// <summary>
    /// Its depth is set to 21000 each time the promote, ability or upgrade container finishes
    /// loading.
    /// </summary>
    public UIPanel boxPanel;

    /// <summary>
    /// Each of these four is assigned only by its matching load callback and is null until then,
    /// which is why Update and every tab handler check it first.
    /// </summary>
    private GameObject promoteContainer;
    private GameObject skillContainer;
    private GameObject abilityContainer;
    private GameObject upgradeContainer;

    /// <summary>
    /// Roster items in the order their load callbacks ran; Update treats position i as the item for
    /// fighter i of the LORD and GENERAL list.
    /// </summary>
    private List<GameObject> fighterItemList;
    private List<GameObject> uncallFighterItemList;

    /// <summary>
    /// Number of item requests issued whose callback has not run yet: Update adds one per request
    /// and each callback subtracts one, so an index already requested is not requested again while
    /// it waits.
    /// </summary>
    private int pendingFighterItemCount;
    private int pendingUncallFighterItemCount;

    /// <summary>
    /// Set by the fighter-owner event and on every enable, and cleared by Update before it rebuilds
    /// the grid and the containers.
    /// </summary>
    private bool changed;
    /// <summary>
    /// Set only for coin or diamond changes and on enable; it refreshes both money labels and the
    /// skill red point.
    /// </summary>
    private bool resChanged;

    /// <summary>
    /// Starts true, so the first enable selects the first LORD fighter; the view-sleep handler
    /// clears it, so a view that only slept keeps its selection on the next enable.
    /// </summary>
    private bool selectedFighterChanged = true;

    /// <summary>
    /// The view-sleep handler is added here for the component's whole lifetime, so it still
    /// receives sleep events while the component is disabled, which the selection logic in OnEnable
    /// relies on.
    /// </summary>
    void Start()
    {
        fighterItemList = new List<GameObject>();
        uncallFighterItemList = new List<GameObject>();
        God.AS.Load<GameObject>(FighterAssetBundleName.BASIC,
            "PromoteContainer", LoadPromoteContainerCallback);
        God.AS.Load<GameObject>(FighterAssetBundleName.BASIC,
            "SkillContainer", LoadSkillContainerCallback);
        God.AS.Load<GameObject>(FighterAssetBundleName.BASIC,
            "AbilityContainer", LoadAbilityContainerCallback);
        God.AS.Load<GameObject>(FighterAssetBundleName.BASIC,
            "UpgradeContainer", LoadExpContainerCallback);
        God.Events.View.onSleep.Add(ViewSleepHandler);
    }

    void OnEnable()
    {
        FighterEventsEX.GetFighterEvents(God.Context).
            onFighterOwnerChanged.Add(FighterOwnerChangedHandler);
        MainEventsEx.GetMainEvents(God.Context).
           onResourceChanged.Add(ResourceChangedHandler);

        // The scroll view returns to its start position each time the screen is shown.
        scrollView.GetComponent<UIScrollView>().ResetPosition();

        // Assumes at least one LORD fighter exists; an empty list makes the [0] indexer throw.
        if(selectedFighterChanged)
        {
            FighterOwner owner = DomainUtil.FighterOwner;
            owner.SelectedFighter =
                owner.GetFighterList(FighterType.LORD)[0];
        }

        // The leading yield in SelectTab delays the tab selection past the rest of this enable.
        God.RunFiber(() => {
            return SelectTab();
        }, 0);
        
        // Both flags are forced because events raised while disabled were not received, so the
        // first Update after enable redraws everything.
        changed = true;
        resChanged = true;

        // During battle the flag keeps whatever value it had, so a later enable decides the
        // selection from that value.
        if(!God.IsInBattle)
        {
            selectedFighterChanged = true;
        }
    }

    void OnDisable()
    {
        FighterEventsEX.GetFighterEvents(God.Context).
            onFighterOwnerChanged.Remove(FighterOwnerChangedHandler);
        MainEventsEx.GetMainEvents(God.Context).
            onResourceChanged.Remove(ResourceChangedHandler);
    }

    void Update()
    {
        // Runs before the roster pass; the skill red point is re-evaluated here as well, so a coin
        // or diamond change alone can toggle it.
        if(resChanged)
        {
            ResourceOwner resOwner = DomainUtil.ResourceOwner;

            GodUnityUtil.SetLabelText(diamondNumLabel,
                resOwner.GetResourceByType(ResourcesType.DIAMOND).Number.ToString(),
                UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(coinNumLabel,
                resOwner.GetResourceByType(ResourcesType.COIN).Number.ToString(),
                UILabel.Effect.Shadow);
            skillRedPoint.SetActive(DomainUtil.FighterOwner.SelectedFighter.HasSkillTips());

            resChanged = false;
        }

        if(changed)
        {
            // Cleared before the rebuild, so a change event raised during the rebuild sets it
            // again and causes another pass in a later Update.
            changed = false;

            GameObject fighterItem;
            FighterOwner owner = DomainUtil.FighterOwner;
            Transform form;
            List<Fighter> fighterList = owner.GetFighterList(FighterType.LORD
                    , FighterType.GENERAL);
            int length = fighterList.Count;
            int count = fighterItemList.Count;
            Fighter fighter;
            // Example: 3 items exist, 2 are pending and the list has 6 fighters. Indices 0 to 2
            // are updated in place, 3 and 4 are skipped as already requested, and 5 is requested,
            // raising pending to 3.
            for(int i = 0; i < length; ++i)
            {
                fighter = fighterList[i];
                if(i < count)
                {
                    fighterItem = fighterItemList[i];
                    fighterItem.GetComponent<FighterItemController>().
                            UpdateByData(fighter);
                }
                else if(i >= count + pendingFighterItemCount)
                {
                    // Missing roster items load asynchronously. They join fighterItemList only in
                    // LoadItemCallback, so indices already requested are counted as pending.
                    ++pendingFighterItemCount;
                    God.AS.Load<GameObject, Fighter>(FighterAssetBundleName.BASIC,
                        "FighterItem", LoadItemCallback, fighter);
                }
            }


            // uncall
            List<GeneralModel> uncallGeneralList = owner.
                    GetUnCallFighterList<GeneralModel>(GodItemType.GENERAL);
            length = uncallGeneralList.Count;
            count = uncallFighterItemList.Count;
            GeneralModel fighterModel;
            // Existing items are reused by index and renamed on every pass, because whether the
            // first recruit cost is satisfied can change between refreshes.
            for(int i = 0; i < length; ++i)
            {
                fighterModel = uncallGeneralList[i];
                if(i < count)
                {
                    fighterItem = uncallFighterItemList[i];
                    fighterItem.SetActive(true);
                    form = fighterItem.transform;
                    if(fighterModel.GetFirstRecruitGoodsCost().IsSatisfy())
                    {
                        // Example: index 7 becomes "a007" when the cost is satisfied and "c007"
                        // otherwise; roster items use "b", so names sort as a, then b, then c.
                        form.name = "a" + string.Format("{0:D3}", i);
                    }
                    else
                    {
                        form.name = "c" + string.Format("{0:D3}", i);
                    }
                    fighterItem.GetComponent<UnCallFighterItemController>().
                            UpdateByData(fighterModel);
                }
                else if(i >= count + pendingUncallFighterItemCount)
                {
                    // Loaded as FighterModel, and the callback receives the model through that
                    // type. Indices already requested are counted as pending.
                    ++pendingUncallFighterItemCount;
                    God.AS.Load<GameObject, FighterModel>(FighterAssetBundleName.BASIC,
                        "UncallFighterItem", LoadUncallItemCallback, fighterModel);
                }
            }
            // Items beyond the current list length are hidden, not destroyed, so they can be
            // reused when the list grows again.
            if(count > length)
            {
                for(int i = length; i < count; ++i)
                {
                    fighterItem = uncallFighterItemList[i];
                    fighterItem.SetActive(false);
                }
            }

            // Repositions once after every item has been updated or renamed in this pass.
            fighterGrid.GetComponent<UIGrid>().Reposition();

            if(promoteContainer != null)
            {
                promoteContainer.GetComponent<PromoteContainerController>().
                    UpdateByData(owner.SelectedFighter);
            }
            if(skillContainer != null)
            {
                skillContainer.GetComponent<SkillContainerController>().
                    UpdateByData(owner.SelectedFighter);
            }
            if(abilityContainer != null)
            {
                abilityContainer.GetComponent<AbilityContainerController>().
                    UpdateByData(owner.SelectedFighter);
            }
            if(upgradeContainer != null)
            {
                upgradeContainer.GetComponent<UpgradeContainerController>().
                    UpdateByData(owner.SelectedFighter);
            }

            // Same level-5 threshold that BtnClickHandler uses for its tip; below it the skill
            // toggle is disabled and its red point hidden.
            if(DomainUtil.Player.Level >= 5)
            {
                skillRedPoint.SetActive(DomainUtil.FighterOwner.
                        SelectedFighter.HasSkillTips());
                skillBtn.GetComponent<UIToggle>().enabled = true;
            }
            else
            {
                skillRedPoint.SetActive(false);
                skillBtn.GetComponent<UIToggle>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Called for the toggle's label object: when this tab's toggle is on, its container is shown
    /// and the others hidden, and the label moves to x 0 in pale white; when off, it moves to x -5
    /// in white.
    /// </summary>
    public void Change2PromoteTab(GameObject obj)
    {
        UIToggle toggle = promoteBtn.GetComponent<UIToggle>();
        Vector3 vec = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if(toggle.value)
        {
            if(promoteContainer != null)
            {
                promoteContainer.SetActive(true);
            }
            if(skillContainer != null)
            {
                skillContainer.SetActive(false);
            }
            if(abilityContainer != null)
            {
                abilityContainer.SetActive(false);
            }
            if(upgradeContainer != null)
            {
                upgradeContainer.SetActive(false);
            }
            vec.x = 0.0f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
        }
        else
        {
            vec.x = -5.0f;
            label.color = UnityEngine.Color.white;
        }
        obj.transform.localPosition = vec;
    }

    public void Change2SkillTab(GameObject obj)
    {
        UIToggle toggle = skillBtn.GetComponent<UIToggle>();
        Vector3 vec = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if(toggle.value)
        {
            if(promoteContainer != null)
            {
                promoteContainer.SetActive(false);
            }
            if(skillContainer != null)
            {
                skillContainer.SetActive(true);
            }
            if(abilityContainer != null)
            {
                abilityContainer.SetActive(false);
            }
            if(upgradeContainer != null)
            {
                upgradeContainer.SetActive(false);
            }
            // The red point moves by the same 5 units as the label (50 when selected, 45 when
            // not), so it stays in place relative to the label.
            skillRedPoint.transform.localPosition = new Vector3(50.0f, 30.0f, 0.0f);
            vec.x = 0.0f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
        }
        else
        {
            skillRedPoint.transform.localPosition = new Vector3(45.0f, 30.0f, 0.0f);
            vec.x = -5.0f;
            label.color = UnityEngine.Color.white;
        }
        obj.transform.localPosition = vec;
    }

    public void Change2AbilityTab(GameObject obj)
    {
        UIToggle toggle = abilityBtn.GetComponent<UIToggle>();
        Vector3 vec = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if(toggle.value)
        {
            if(promoteContainer != null)
            {
                promoteContainer.SetActive(false);
            }
            if(skillContainer != null)
            {
                skillContainer.SetActive(false);
            }
            if(abilityContainer != null)
            {
                abilityContainer.SetActive(true);
            }
            if(upgradeContainer != null)
            {
                upgradeContainer.SetActive(false);
            }
            vec.x = 0.0f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
        }
        else
        {
            vec.x = -5.0f;
            label.color = UnityEngine.Color.white;
        }
        obj.transform.localPosition = vec;
    }

    public void Change2ExpTab(GameObject obj)
    {
        UIToggle toggle = expBtn.GetComponent<UIToggle>();
        Vector3 vec = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if(toggle.value)
        {
            if(promoteContainer != null)
            {
                promoteContainer.SetActive(false);
            }
            if(skillContainer != null)
            {
                skillContainer.SetActive(false);
            }
            if(abilityContainer != null)
            {
                abilityContainer.SetActive(false);
            }
            if(upgradeContainer != null)
            {
                upgradeContainer.SetActive(true);
            }
            vec.x = 0.0f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
        }
        else
        {
            vec.x = -5.0f;
            label.color = UnityEngine.Color.white;
        }
        obj.transform.localPosition = vec;
    }

    public void CloseBtnClick()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
        God.ViewManager.CloseView(ViewKeys.GENERAL_VIEW);
    }

    public void CoinAddBtnClickHandler()
    {
        ConfirmBoxManager.GetInstance().
                OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX
                    , ResourcesType.COIN);
    }

    public void DiamondAddBtnClickHandler()
    {
        DomainUtil.VIPOwner.OpenVIPView(bralania.god.player.VIPViewType.CHARGE);
    }

    /// <summary>
    /// Below level 5 a click on the skill button only triggers the tip-box event; the tab sound
    /// plays for every button.
    /// </summary>
    public void BtnClickHandler(GameObject obj)
    {
        if(DomainUtil.Player.Level < 5 && obj == skillBtn)
        {
            MainEventsEx.GetMainEvents(God.Context).
                onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("5级开放", 1.5f));
        }
        God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE, false);
    }

    /// <summary>
    /// Other resource types are ignored, since only coin and diamond are shown on this screen.
    /// </summary>
    private void ResourceChangedHandler(bralania.core.EventInfo<ResourceChangedArgs, object> info)
    {
        if(info.Args.GetResourcesType() == ResourcesType.COIN ||
            info.Args.GetResourcesType() == ResourcesType.DIAMOND)
        {
            resChanged = true;
        }
    }

    private void FighterOwnerChangedHandler(bralania.core.EventInfo<EventArgs, object> info)
    {
        changed = true;
    }

    /// <summary>
    /// Promote is the only container left active when loaded; the other three start hidden until
    /// their tab handler shows them.
    /// </summary>
    private void LoadPromoteContainerCallback(GameObject obj)
    {
        promoteContainer = obj;
        GodUnityUtil.AddChildAndReset(promoteContainer, container);
        promoteContainer.SetActive(true);
        promoteContainer.GetComponent<PromoteContainerController>().
            UpdateByData(DomainUtil.FighterOwner.SelectedFighter);
        // The depth is reapplied after the container is parented, so the view's panel depth update
        // runs with the new container already in the hierarchy.
        boxPanel.depth = 21000;
        God.ViewManager.GetView(ViewKeys.GENERAL_VIEW).UpdatePanelDepth();
    }

    private void LoadSkillContainerCallback(GameObject obj)
    {
        skillContainer = obj;
        GodUnityUtil.AddChildAndReset(skillContainer, container);
        skillContainer.SetActive(false);
        skillContainer.GetComponent<SkillContainerController>().
            UpdateByData(DomainUtil.FighterOwner.SelectedFighter);
    }

    private void LoadAbilityContainerCallback(GameObject obj)
    {
        abilityContainer = obj;
        GodUnityUtil.AddChildAndReset(abilityContainer, container);
        abilityContainer.SetActive(false);
        abilityContainer.GetComponent<AbilityContainerController>().
            UpdateByData(DomainUtil.FighterOwner.SelectedFighter);
        boxPanel.depth = 21000;
        God.ViewManager.GetView(ViewKeys.GENERAL_VIEW).UpdatePanelDepth();
    }

    private void LoadExpContainerCallback(GameObject obj)
    {
        upgradeContainer = obj;
        GodUnityUtil.AddChildAndReset(upgradeContainer, container);
        upgradeContainer.SetActive(false);
        upgradeContainer.GetComponent<UpgradeContainerController>().
            UpdateByData(DomainUtil.FighterOwner.SelectedFighter);
        boxPanel.depth = 21000;
        God.ViewManager.GetView(ViewKeys.GENERAL_VIEW).UpdatePanelDepth();
    }

    /// <summary>
    /// Items are appended in callback order, and the fighter passed with the request fills the
    /// item, not whichever fighter is at that index now.
    /// </summary>
    private void LoadItemCallback(GameObject obj, Fighter fighter)
    {
        --pendingFighterItemCount;
        fighterItemList.Add(obj);
        obj.GetComponent<FighterItemController>().UpdateByData(fighter);
        Transform form = obj.transform;
        // The name index is the item's position in the list, for example the fourth item becomes
        // "b003".
        form.name = "b" + string.Format("{0:D3}", (fighterItemList.Count - 1));
        fighterGrid.GetComponent<UIGrid>().AddChild(form);
        form.localScale = Vector3.one;
    }

    /// <summary>
    /// The a/c naming matches the rule used in Update, so items named here and items renamed later
    /// order the same way.
    /// </summary>
    private void LoadUncallItemCallback(GameObject obj, FighterModel model)
    {
        --pendingUncallFighterItemCount;
        uncallFighterItemList.Add(obj);
        Transform form = obj.transform;
        if(model.GetFirstRecruitGoodsCost().IsSatisfy())
        {
            form.name = "a" + string.Format("{0:D3}", (uncallFighterItemList.Count - 1));
        }
        else
        {
            form.name = "c" + string.Format("{0:D3}", (uncallFighterItemList.Count - 1));
        }
        fighterGrid.GetComponent<UIGrid>().AddChild(form);
        form.localScale = Vector3.one;
        obj.GetComponent<UnCallFighterItemController>().UpdateByData(model);
    }

    /// <summary>
    /// The yield returns once before selecting tab 0 of the general tab group.
    /// </summary>
    private IEnumerator SelectTab()
    {
        yield return null;
        GodTabManager.Get().SelectTab(GodTabType.GENERAL, 0);
    }

    /// <summary>
    /// Only sleep events sent by the general view clear the flag; sleep events from other views
    /// leave it as it was.
    /// </summary>
    private void ViewSleepHandler(bralania.core.EventInfo<ViewSleepArgs, View> info)
    {
        if(info.Sender.Key.Equals(ViewKeys.GENERAL_VIEW))
        {
            selectedFighterChanged = false;
        }
    }
}
