/*
 * Runs the coin-purchase pop box. Update refreshes the daily-uses, diamond-cost and coin-amount
 * labels whenever the changed flag is set. A buy click, or a BUY_COIN guide operation, checks the
 * player's level and then asks ResourcesService to buy coins. It also records the current cost and
 * base amount. Each purchase event then adds a result entry to the grid, using those recorded
 * numbers multiplied by the event's rate. A rate above 1 also plays a multiplier animation. Event
 * handlers are subscribed while enabled, and result entries are handed back through God.AS when
 * the box is disabled.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using bralania.god.common;
using bralania.core;
using bralania.god.basal;
using bralania.god.player;
using bralania.god.server;
using bralania.god.skill;
using bralania.god.main;

public class BuyCoinBoxController : MonoBehaviour
{
    public GameObject numLabel;
    public GameObject diamondLabel;
    public GameObject coinLabel;
    public GameObject downContainer;
    public GameObject scrollView;
    public GameObject grid;
    public GameObject item;
    public GameObject rateLabel;
    /// <summary>
    /// Result entries created by ResourceBuyHandler, one per purchase event, kept so OnDisable can
    /// give them back and the list can hide older ones.
    /// </summary>
    private List<GameObject> itemList;
    private bool changed;
    /// <summary>
    /// Name counter for result entries: reset to 100 on each enable and lowered by one per entry.
    /// Zero-padded to three digits, the names run "100", "099", "098", so string order matches
    /// numeric order while the value stays within 0 to 999.
    /// </summary>
    private int index;
    /// <summary>
    /// Last tween started by ShowAnime, kept so the next animation can kill it first.
    /// </summary>
    private Holoville.HOTween.Tweener ht;

    /// <summary>
    /// Cost and base gain captured at click time and read later by ResourceBuyHandler to fill the
    /// result entry.
    /// </summary>
    private int costNum;
    private int gainNum;

    void Start()
    {
        itemList = new List<GameObject>();
    }

    void OnEnable()
    {
        MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Add(ResourceChangedHandler);
        MainEventsEx.GetMainEvents(God.Context).onResourceBuy.Add(ResourceBuyHandler);
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
        // Restart naming at 100 each time the box opens, matching the entry list that OnDisable
        // empties.
        index = 100;
        // Forces Update to rebuild the labels on the first frame after the box is shown.
        changed = true;
    }

    void OnDisable()
    {
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
        MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Remove(ResourceChangedHandler);
        MainEventsEx.GetMainEvents(God.Context).onResourceBuy.Remove(ResourceBuyHandler);
        // Give back every result entry and reset the scroll view and result area, so the next
        // opening starts empty.
        foreach (GameObject go in itemList)
        {
            God.AS.Back(go);
        }
        itemList.Clear();
        scrollView.GetComponent<UIScrollView>().ResetPosition();
        downContainer.SetActive(false);
    }

    void Update()
    {
        if (changed)
        {
            // Cleared before rebuilding, so the labels are refreshed once per change and not every
            // frame.
            changed = false;

            Resource res = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.COIN);

            StringBuilder sb = new StringBuilder();
            sb.Append("(今天可使用");
            sb.Append(res.BuyTime);
            sb.Append("/");
            sb.Append(res.BuyMaxTime);
            sb.Append(")");
            numLabel.SetLabelText(sb.ToString());
            DemandResult demandResult = res.GetBuyCost();
            diamondLabel.SetLabelText(demandResult.GetExpectValue().ToString());
            coinLabel.SetLabelText(res.GetBaseBuyNum().ToString());

        }
    }

    public void CloseBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, new RequestPopBoxCloseArgs(1));
    }

    public void CancelBtnHandler()
    {

        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, new RequestPopBoxCloseArgs(1));
    }

    public void BuyBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_SOLD);
        // Buying is gated by a level read from the configuration key BUY_COIN_LEVEL; below it only
        // a tip naming that level is shown.
        int needLevel = God.GetPValue().GetInt("BUY_COIN_LEVEL");
        if (DomainUtil.Player.Level >= needLevel)
        {
            God.GetService<ResourcesService>().BuyResource(Enums.GetName(ResourcesType.COIN), 1);

            Resource res = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.COIN);

            // Stored after the buy request so ResourceBuyHandler can show what this purchase cost
            // and its base coin amount.
            costNum = res.GetBuyCost().GetExpectValue();
            gainNum = res.GetBaseBuyNum();
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(needLevel + "级开放", 1.5f));
        }
    }

    private void ResourceBuyHandler(EventInfo<ResourceBuyArgs, object> info)
    {
        // Each purchase event reveals the result area and adds one entry built from the item
        // template.
        downContainer.SetActive(true);
        UIGrid uiGrid = grid.GetComponent<UIGrid>();
        GameObject go = GameObject.Instantiate(item) as GameObject;
        itemList.Add(go);
        go.SetActive(true);
        Transform trans = go.transform;
        trans.name = string.Format("{0:D3}", index);
        uiGrid.AddChild(trans);
        trans.localScale = Vector3.one;

        // Only the newest 20 entries stay visible. For example, with 23 entries, indices 0 to 2
        // are deactivated.
        if (itemList.Count > 20)
        {
            for (int i = 0; i < itemList.Count - 20; i++)
            {
                itemList[i].SetActive(false);
            }
        }
        // The base gain is scaled by the event's rate. For example, a base of 5000 at rate 2 shows
        // 10000.
        gainNum *= info.Args.Rate;
        go.GetComponent<BuyCoinInfoItemController>().UpdateByData(costNum, gainNum, info.Args.Rate);
        ShowAnime(info.Args.Rate);

        index--;
    }

    private void ResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info)
    {
        // Labels are not rebuilt here; Update does it on the next frame.
        changed = true;
    }

    private void GuideOperateHandler(EventInfo<GuideOperateArgs, object> info)
    {
        if (info.Args.Type == GodOperationType.BUY_COIN)
        {
            // A guide step for buying coins goes through the same path as a real click, including
            // the level check.
            BuyBtnClickHandler();
        }
    }

    private void ShowAnime(int rate)
    {
        // Only rates above 1 animate. Any running tween is killed, and the label is shown opaque
        // at scale 3. It shrinks to 1.5 over 0.1 seconds, then fades out over 0.1 seconds after a
        // 0.3 second delay.
        if (rate > 1)
        {
            if (ht != null)
            {
                ht.Kill();
                ht = null;
            }
            rateLabel.SetLabelText("暴击X" + rate);
            UILabel ul = rateLabel.GetComponent<UILabel>();
            ul.alpha = 1;

            Vector3 v = rateLabel.transform.localScale;
            v.x = 3;
            v.y = 3;
            v.z = 3;
            rateLabel.transform.localScale = v;

            v.x = 1.5f;
            v.y = 1.5f;
            v.z = 1.5f;
            Holoville.HOTween.TweenParms tp = new Holoville.HOTween.TweenParms();
            tp.Prop("localScale", v);
            ht = Holoville.HOTween.HOTween.To(rateLabel.transform, 0.1f, tp);

            tp = new Holoville.HOTween.TweenParms();
            tp.Prop("alpha", 0f);
            tp.Delay(0.3f);
            ht = Holoville.HOTween.HOTween.To(ul, 0.1f, tp);
        }
    }
}
