/*
 * Drives the battle UI's skill item widgets and energy display in manual or auto battle mode.
 * Create picks the subclass, copies the widgets and battler into shared protected fields, and runs
 * Init, which collects each item's StageSkillItemController. Start then launches a fiber that runs
 * the subclass's Loop pass after pass until Dispose stops it. The helpers move, place or fade
 * either all items or only those a FindItemCtrls predicate picks. CreateByOld builds a fresh
 * instance in another mode from an existing one's wiring.
 */
using bralania.god.basal;
using bralania.god.common;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.battlestage {

    public abstract class StageSkillInteraction : System.IDisposable {

        public enum Type {
            MANUAL_BATTLE, AUTO_BATTLE
        }

        protected BattleWidgetUIController ctrl;
        protected StageBattler battler;
        protected IList<GameObject> itemList;
        protected List<StageSkillItemController> itemCtrlList;
        protected GameObject energyBar;
        protected UILabel energyLabel;
        /// <summary>
        /// Handle of the running fiber. Null means none is running, so Start launches only once and
        /// a later Start works again after Dispose.
        /// </summary>
        private uint? loopID;

        protected StageSkillInteraction() {
            // nop
        }

        public static StageSkillInteraction Create(BattleWidgetUIController ctrl, StageBattler battler,
                IList<GameObject> itemList, GameObject energyBar, UILabel energyLabel, Type type) {
            StageSkillInteraction self = null;
            switch (type) {
                case Type.MANUAL_BATTLE:
                    self = new StageSkillInteraction_MANUAL_BATTLE();
                    break;
                case Type.AUTO_BATTLE:
                    self = new StageSkillInteraction_AUTO_BATTLE();
                    break;
            }
            // Fields are set after construction and before Init, because Init reads itemList.
            self.ctrl = ctrl;
            self.battler = battler;
            self.itemList = itemList;
            self.energyBar = energyBar;
            self.energyLabel = energyLabel;
            self.Init();
            return self;
        }

        public static StageSkillInteraction CreateByOld(StageSkillInteraction old, Type type) {
            return Create(old.ctrl, old.battler, old.itemList, old.energyBar, old.energyLabel, type);
        }

        public void Start() {
            if (loopID == null) {
                loopID = God.RunFiber(RunLoop(), 0f);
            }
        }

        /// <summary>
        /// Repeats until the fiber is stopped. Each pass yields the enumerator from Loop and then
        /// null, so a pass that yields nothing still gives way once.
        /// </summary>
        private IEnumerator RunLoop() {
            while (true) {
                yield return Loop();
                yield return null;
            }
        }

        protected virtual void Init() {
            itemCtrlList = new List<StageSkillItemController>();
            foreach (GameObject itemObj in itemList) {
                // itemCtrlList keeps itemList's order, which is also the order the helpers process
                // items in.
                StageSkillItemController ctrl = itemObj.GetComponent<StageSkillItemController>();
                itemCtrlList.Add(ctrl);
            }
        }

        protected void SetAllItemXToDest(IEnumerator<StageSkillItemController> itemCtrls = null) {
            if (itemCtrls == null) {
                itemCtrls = itemCtrlList.GetEnumerator();
            }
            while (itemCtrls.MoveNext()) {
                StageSkillItemController itemCtrl = itemCtrls.Current;
                itemCtrl.gameObject.SetPositionX(itemCtrl.DestX, Space.Self);
            }
        }

        protected void SetAllItemXTo(float destX, IEnumerator<StageSkillItemController> itemCtrls = null) {
            if (itemCtrls == null) {
                itemCtrls = itemCtrlList.GetEnumerator();
            }
            while (itemCtrls.MoveNext()) {
                StageSkillItemController itemCtrl = itemCtrls.Current;
                itemCtrl.gameObject.SetPositionX(destX, Space.Self);
            }
        }

        protected IEnumerator MoveAllItemXToDest(IEnumerator<StageSkillItemController> itemCtrls = null) {
            if (itemCtrls == null) {
                itemCtrls = itemCtrlList.GetEnumerator();
            }
            while (itemCtrls.MoveNext()) {
                StageSkillItemController itemCtrl = itemCtrls.Current;
                // Each item's MoveXTo is wrapped in FiberJoin.Create and yielded in turn, in
                // itemCtrlList order.
                yield return FiberJoin.Create(itemCtrl.MoveXTo(itemCtrl.DestX));
            }
        }

        protected IEnumerator MoveAllItemXTo(float destX, IEnumerator<StageSkillItemController> itemCtrls = null) {
            if (itemCtrls == null) {
                itemCtrls = itemCtrlList.GetEnumerator();
            }
            while (itemCtrls.MoveNext()) {
                StageSkillItemController itemCtrl = itemCtrls.Current;
                yield return FiberJoin.Create(itemCtrl.MoveXTo(destX));
            }
        }

        protected void SetAllItemAlpha(float toAlpha, IEnumerator<StageSkillItemController> itemCtrls = null) {
            if (itemCtrls == null) {
                itemCtrls = itemCtrlList.GetEnumerator();
            }
            while (itemCtrls.MoveNext()) {
                StageSkillItemController itemCtrl = itemCtrls.Current;
                itemCtrl.Widget.alpha = toAlpha;
            }
            // Disposing the enumerator ends a FindItemCtrls iterator that was passed in.
            itemCtrls.Dispose();
        }

        /// <summary>
        /// A lazy filter: the predicate runs as the caller advances the enumerator, so each item is
        /// tested against its state at that moment. A null predicate yields every item.
        /// </summary>
        protected IEnumerator<StageSkillItemController> FindItemCtrls(
                System.Predicate<StageSkillItemController> p = null) {
            foreach (StageSkillItemController itemCtrl in itemCtrlList) {
                if (p != null) {
                    if (p(itemCtrl)) {
                        yield return itemCtrl;
                    }
                }
                else {
                    yield return itemCtrl;
                }
            }
        }

        /// <summary>
        /// Returns the first item whose skill is SELECTED. Like the loops, it skips null skills.
        /// </summary>
        protected bool GetSelectedItemCtrl(out StageSkillItemController result) {
            foreach (StageSkillItemController itemCtrl in itemCtrlList) {
                StageSkill skill = itemCtrl.Skill;
                if (skill != null && skill.State == StageSkillState.SELECTED) {
                    result = itemCtrl;
                    return true;
                }
            }
            result = null;
            return false;
        }

        protected void UpdateAllItemState() {
            foreach (StageSkillItemController itemCtrl in itemCtrlList) {
                itemCtrl.UpdateState();
            }
        }

        public virtual void Dispose() {
            if (loopID != null) {
                God.StopFiber(loopID.Value);
                loopID = null;
            }
        }

        /// <summary>
        /// Called once per RunLoop pass. Subclasses keep their own first-pass flags because the
        /// same instance runs it repeatedly.
        /// </summary>
        protected abstract IEnumerator Loop();

    }

    class StageSkillInteraction_MANUAL_BATTLE : StageSkillInteraction {

        private bool inited = false;
        /// <summary>
        /// The last LockedSkill value seen. It is null before the first check, so the first pass
        /// always counts as a change.
        /// </summary>
        private bool? lastLockedSkill;
        private bool lockedSkillChanged;

        public StageSkillInteraction_MANUAL_BATTLE() {
            // nop
        }

        protected override IEnumerator Loop() {
            // On the first pass, a locked battler hides the energy display; an unlocked one shows
            // it, slides items to their DestX and makes them opaque.
            if (!inited) {
                if (battler.LockedSkill) {
                    energyBar.SetActive(false);
                    energyLabel.enabled = false;
                }
                else {
                    energyBar.SetActive(true);
                    energyLabel.enabled = true;
                    yield return MoveAllItemXToDest();
                    SetAllItemAlpha(1f);
                }

                inited = true;
            }

            // ループ
            foreach (StageSkillItemController itemCtrl in itemCtrlList) {
                StageSkill skill = itemCtrl.Skill;
                if (skill == null || !itemCtrl.enabled) {
                    continue;
                }
                StageSkillState state = skill.State;
                if (itemCtrl.IsSkillStateChanged) {
                    // A change on one item refreshes every item's state, not just this one.
                    UpdateAllItemState();

                    if (itemCtrl.Skill.State == StageSkillState.SELECTED) {
                        itemCtrl.ToTopDepth();
                    }
                    else {
                        itemCtrl.ResetDepth();
                    }

                    itemCtrl.ResetSkillStateChanged();
                }
            }

            // ロックされたかどうかを確認する
            if (!lockedSkillChanged) {
                // Because lastLockedSkill starts null, the branch below also runs right after
                // init. When unlocked, items are made opaque and moved to DestX a second time;
                // when locked, they slide to x 0 and the non-selected ones fade out.
                if (lastLockedSkill == null || battler.LockedSkill != lastLockedSkill.Value) {
                    lastLockedSkill = battler.LockedSkill;
                    lockedSkillChanged = true;
                }
            }
            if (lockedSkillChanged) {
                if (battler.LockedSkill) {
                    energyBar.SetActive(false);
                    energyLabel.enabled = false;
                    // Locking slides every item to x 0 first and then hides all but the SELECTED
                    // ones. Unlocking reverses the order: it shows the items, slides them back,
                    // then shows the energy bar.
                    yield return MoveAllItemXTo(0f);
                    SetAllItemAlpha(0f, FindItemCtrls((i) => {
                        return i.Skill == null || i.Skill.State != StageSkillState.SELECTED;
                    }));
                }
                else {
                    SetAllItemAlpha(1f);
                    yield return MoveAllItemXToDest();
                    energyBar.SetActive(true);
                    energyLabel.enabled = true;
                }
                // Cleared only after the animation yields have returned, so a lock change during
                // the slide is caught on the next pass by comparing with lastLockedSkill.
                lockedSkillChanged = false;
            }
        }

        public override void Dispose() {
            base.Dispose();
            // Only the lock memory is reset; inited stays true.
            lastLockedSkill = null;
        }

    }

    class StageSkillInteraction_AUTO_BATTLE : StageSkillInteraction {

        private bool inited = false;

        public StageSkillInteraction_AUTO_BATTLE() {
            // nop
        }

        protected override IEnumerator Loop() {
            // Auto mode never shows energy and snaps every item to x 0. When locked, only the
            // SELECTED item stays visible; otherwise all items are hidden.
            if (!inited) {
                SetAllItemXTo(0f);
                energyBar.SetActive(false);
                energyLabel.enabled = false;
                if (battler.LockedSkill) {
                    SetAllItemAlpha(0f, FindItemCtrls((i) => {
                        return i.Skill == null || i.Skill.State != StageSkillState.SELECTED;
                    }));
                    StageSkillItemController selectedItemCtrl;
                    if (GetSelectedItemCtrl(out selectedItemCtrl)) {
                        // The filter above leaves SELECTED items untouched, so this makes the
                        // first one opaque whatever its earlier alpha.
                        selectedItemCtrl.Widget.alpha = 1f;
                    }
                }
                else {
                    SetAllItemAlpha(0f);
                }

                inited = true;
            }
            // ループ
            foreach (StageSkillItemController itemCtrl in itemCtrlList) {
                StageSkill skill = itemCtrl.Skill;
                if (skill == null || !itemCtrl.enabled) {
                    continue;
                }
                StageSkillState state = skill.State;
                if (itemCtrl.IsSkillStateChanged) {
                    // Unlike manual mode, only the changed item is refreshed, and its visibility
                    // follows selection: a SELECTED item shows on top, and any other state hides
                    // it.
                    itemCtrl.UpdateState();

                    if (itemCtrl.Skill.State == StageSkillState.SELECTED) {
                        itemCtrl.ToTopDepth();
                        itemCtrl.Widget.alpha = 1f;
                    }
                    else {
                        itemCtrl.ResetDepth();
                        itemCtrl.Widget.alpha = 0f;
                    }

                    itemCtrl.ResetSkillStateChanged();
                }
            }
            // Loop yields nothing here, so the only pause between auto-mode passes comes from
            // RunLoop's yield of null.
            yield break;
        }
    }

}
