/*
 * Drives one treasure box tile whose box type is fixed by Init. Each frame, Update looks up the
 * live box from the shared owner. Icon and cost text are rebuilt only after UpdateByData flags a
 * change, while the free-time label and red point refresh every frame so a countdown stays
 * current. Clicking the box icon plays a sound and asks the treasure box service to open a box,
 * with a confirmation dialog first for the ten-diamond type.
 */
using UnityEngine;
using bralania.god.treasurebox;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.server;

public class TreasureBoxItemController : MonoBehaviour {

    public UISprite bg;
    public UISprite boxIcon;
    public GameObject costContainer;
    public UISprite costIcon;
    public GameObject costLabel;
    public GameObject timeLabel;

    public UISprite infoIcon;

    public UISprite needTimeIcon;


    public GameObject redPoint;


    private TreasureBoxType boxType;

    private bool changed;

    void Start() {
        UIEventListener.Get(this.boxIcon.gameObject).onClick = this.BuyBtnClickHandler;
    }

    void Update() {
        // The owner's dictionary lookup throws if no box of this type has arrived yet.
        TreasureBox box = DomainUtil.TreasureBoxOwner.GetBoxByType(this.boxType);

        if (this.changed) {
            this.changed = false;

            DemandResult cost = box.FirstNormalCost;

            GodUnityUtil.SetLabelText(this.costLabel, box.GetOneCostDesc(), UILabel.Effect.Shadow);

            infoIcon.spriteName = "info_" + Enums.GetName(this.boxType).ToLower();

            if (boxType == TreasureBoxType.DIAMOND) {
                if (box.NeedTimes == 0) {

                    needTimeIcon.gameObject.SetActive(false);
                    infoIcon.spriteName = "bencibide";

                } else {
                    // The count itself is the sprite name, so a box that needs 3 more opens shows
                    // the sprite "3".
                    needTimeIcon.spriteName = box.NeedTimes.ToString();
                    needTimeIcon.gameObject.SetActive(true);
                    infoIcon.spriteName = "info_" + Enums.GetName(this.boxType).ToLower();
                }
            }

            infoIcon.MakePixelPerfect();
        }


        //钻石十连无免费时间
        if (this.boxType != TreasureBoxType.TEN_DIAMOND) {
            // Skipped for ten-diamond tiles, whose time label Init hides.
            GodUnityUtil.SetLabelText(this.timeLabel, box.GetFreeDesc(), UILabel.Effect.Shadow);
        }

        // Lit only while the box's HasFree check passes.
        this.redPoint.SetActive(box.HasFree());
    }

    public void Init(TreasureBoxType type) {
        this.boxType = type;
        string name = Enums.GetName(this.boxType).ToLower();
        this.bg.spriteName = "bg_" + name;
        this.boxIcon.spriteName = "box_" + name;

        if (this.boxType == TreasureBoxType.DIAMOND) {
            costIcon.spriteName = "ResourceIcon1010000001";
        }

        // Ten-diamond tiles hide the time label and move the cost block down to y = -160 to fill
        // the gap.
        if (this.boxType == TreasureBoxType.TEN_DIAMOND) {
            this.timeLabel.SetActive(false);
            costIcon.spriteName = "ResourceIcon1010000001";
            Vector3 postion = this.costContainer.transform.localPosition;
            postion.y = -160;
            this.costContainer.transform.localPosition = postion;
        }
    }

    public void UpdateByData() {
        this.changed = true;
    }

    private void BuyBtnClickHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        TreasureBoxOwner owner = DomainUtil.TreasureBoxOwner;
        TreasureBox box = owner.GetBoxByType(this.boxType);
        if (this.boxType == TreasureBoxType.TEN_DIAMOND) {

            string msg = string.Format("确认花费{0}钻石进行钻石十连？", box.GetOneCostDesc());

            System.Action action = this.BuyTenDiamondCallback;

            // The service is called only if the player confirms, through BuyTenDiamondCallback.
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, msg, action);

        }
        if (this.boxType == TreasureBoxType.DIAMOND || this.boxType == TreasureBoxType.GOLD) {
            //需要判断是否是点击的免费
            if (box.RemainTimes > 0 && box.FreeSpace <= 0) {
                // The flag is true exactly when the box offers a free open right now: free uses
                // are left and no cooldown remains.
                God.GetService<TreasureBoxService>().OpenBox((int)this.boxType, true);
            } else {
                God.GetService<TreasureBoxService>().OpenBox((int)this.boxType, false);
            }

        }

        // Recorded on every click, including a ten-diamond click before it is confirmed.
        owner.OpenBoxType = this.boxType;
    }

    private void BuyTenDiamondCallback() {
        God.GetService<TreasureBoxService>().OpenBox((int)this.boxType, false);
    }
}
