/*
 * Holds the client state of one treasure box: its id, type, cost and remaining cooldown before the
 * next free open. Setting FreeSpace restarts a fiber that lowers the cooldown by elapsed server
 * time once per second, so free-open checks follow the clock without new server data. Free-use
 * counts come from the player resource linked to the box type, and the item model is looked up by
 * id; both are fetched once and cached.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.treasurebox {

    class TreasureBoxImpl : Item, TreasureBox {
        private long id;
        private long freeSpace;
        private int needTimes;
        private TreasureBoxType boxType;
        private bool firstOpen;

        private ActionResult cost;

        private TreasureBoxModel model;

        private Resource res;

        private uint coldDownID;

        public long ID {
            get { return id; }
            set { id = value; }
        }

        public long FreeSpace {
            get { return freeSpace; }
            set {

                freeSpace = value;

                //这里可以认为后端传来的最新时间，所以不需要三个时间了
                if (this.coldDownID > 0) {
                    // A nonzero ID is taken as a running countdown and stopped, so only one fiber
                    // lowers the field.
                    God.StopFiber(this.coldDownID);
                }
                this.coldDownID = God.RunFiber(this.ColdDown, 0);
            }
        }

        public int NeedTimes {
            get { return needTimes; }
            set { needTimes = value; }
        }

        public bool FirstOpen {
            get { return firstOpen; }
            set { firstOpen = value; }
        }

        public TreasureBoxType Type {

            get { return boxType; }
            set { boxType = value; }
        }

        TreasureBoxType TreasureBox.Type {
            get { return boxType; }
        }

        long TreasureBox.FreeSpace {

            get { return freeSpace; }
        }

        int TreasureBox.NeedTimes {
            get { return needTimes; }
        }

        public ActionResult Cost {
            get { return cost; }
            set { cost = value; }
        }

        int Item.ItemID {
            // Narrows the long id to int for item model lookups.
            get { return (int)id; }
        }

        long Item.ID {
            get { return id; }
        }

        GodItemType Item.ItemType {
            get {
                return this.GetModel().ItemType;
            }
        }

        int TreasureBox.RemainTimes {
            get {

                // Only diamond and gold boxes have a linked resource; for other types GetResType
                // throws.
                return this.GetResource().Number;

            }
        }

        int TreasureBox.MaxTimes {
            get {
                return this.GetResource().MaxNumber;

            }
        }

        string TreasureBox.GetFreeDesc() {
            string freeDesc = string.Empty;

            if (this.FreeSpace > 0) {
                // While time remains, the text is the green formatted time followed by a "free
                // after" suffix.
                freeDesc = GodUnityUtil.GetAndSetColorStr(CommonUtil.GetTimeTextByFormat_1(this.FreeSpace), GodColor.GREEN);
                freeDesc += "后免费";
            } else if (this.Type != TreasureBoxType.TEN_DIAMOND && this.Type != TreasureBoxType.TEN_GOLD && this.IThis.RemainTimes > 0) {

                // Ten-type boxes never reach this branch, so their resource is never read; with 2
                // of 5 free uses left, the text ends "(2/5)".
                freeDesc = "免费使用(" + this.IThis.RemainTimes + "/" + this.IThis.MaxTimes + ")";
            }

            return freeDesc;
        }

        bool TreasureBox.HasFree() {
            // The type checks come first, so ten-type boxes return false before RemainTimes is
            // read, which would throw for them.
            return (this.Type != TreasureBoxType.TEN_DIAMOND && this.Type != TreasureBoxType.TEN_GOLD && this.IThis.RemainTimes > 0 && this.FreeSpace <= 0);
        }

        DemandResult TreasureBox.FirstNormalCost {
            get {
                return this.cost.GetFirstCostDemandResult();
            }
        }

        string TreasureBox.GetOneCostDesc() {
            return this.IThis.FirstNormalCost.GetExpectValue().ToString();
        }

        private Resource GetResource() {
            if (this.res == null) {
                this.res = DomainUtil.ResourceOwner.GetResourceByType(this.Type.GetResType());
            }

            return this.res;
        }

        private TreasureBoxModel GetModel() {
            if (this.model == null) {
                this.model = DomainUtil.ItemModelOwner.GetModel<TreasureBoxModel>(this.IThis.ItemID);
            }

            return this.model;
        }

        private TreasureBox IThis {
            get { return this; }
        }

        private IEnumerator ColdDown() {

            long oldTime = GodClock.GetServerTime();

            while (this.freeSpace > 0) {

                yield return new WaitForSeconds(1);

                long now = GodClock.GetServerTime();
                // Subtracts the real elapsed server time rather than a fixed 1. For example, 5
                // left with server time advancing 2 leaves 3, and the loop ends once the value
                // reaches zero or below.
                this.freeSpace -= (now - oldTime);

                oldTime = now;
            }
        }

    }
}
