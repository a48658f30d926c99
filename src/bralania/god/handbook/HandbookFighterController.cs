/*
 * Shows one fighter or totem cell in the handbook list. UpdateData stores the FighterModel and
 * redraws the icon, the name, a role icon and a tint that depends on whether the player owns that
 * fighter. The click listener is attached on enable and cleared on disable. A click loads a
 * FighterHandBookBox prefab, fills it with the model and asks for it to open as a pop box.
 */
using UnityEngine;
using System;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;

namespace bralania.god.handbook
{
    class HandbookFighterController : MonoBehaviour
    {
        public GameObject bg;
        public GameObject nameLabel;
        public GameObject shields;
        public GameObject aid;
        public GameObject outPut;
        public GameObject icon;
        public GameObject iconBg;
        private FighterModel fighterModel;
    
        void OnEnable()
        {
            AddHandler();
        }
    
        private void AddHandler()
        {
            UIEventListener.Get(gameObject).onClick = ClickHandler;
        }
    
        private void ClickHandler(GameObject obj)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
            God.AS.Load<GameObject>(MainAssetBundleName.BOX_UI, "FighterHandBookBox", LoadFighterHandBookBoxCallback);
        }

        private void LoadFighterHandBookBoxCallback(GameObject obj)
        {
            obj.GetComponent<FighterHandBookBoxController>().UpdateByData(fighterModel);
            God.Context.GetMainEvents().onRequestPopBoxOpen.Trigger(this, new RequestPopBoxOpenArgs(1, obj));
        }
    

        public void UpdateData(FighterModel model)
        {
            fighterModel = model;
            UpdateIcon();
            UpdateName();
            UpdateFightAdept();
            ChangeGrey();
        }

        private void UpdateIcon()
        {
            God.IconManager.GetUIIcon(icon.GetComponent<UISprite>(), fighterModel);
        }

        private void UpdateName()
        {
            GodUnityUtil.SetLabelText(nameLabel, fighterModel.Name, GodColor.WHITE, UILabel.Effect.Shadow);
        }

        /// <summary>
        /// An owned fighter takes its role from the owned instance, and an unowned one from the
        /// model's default. At most one of the three role icons is active.
        /// </summary>
        private void UpdateFightAdept()
        {
            FightAdept fightAdept = fighterModel.Adept;
            if (HasFighter())
            {
                fightAdept = DomainUtil.FighterOwner.GetFighter(fighterModel.ItemID).Adept;
            }

            shields.SetActive(fightAdept.Equals(FightAdept.SHIELDS));
            aid.SetActive(fightAdept.Equals(FightAdept.AID));
            outPut.SetActive(fightAdept.Equals(FightAdept.OUTPUT));
        }

        private void ChangeGrey()
        {
            // The tint follows ownership: GetGreyColor receives true when the fighter is not
            // owned.
            Color color = GodUnityUtil.GetGreyColor(!HasFighter());
            shields.GetComponent<UISprite>().color = color;
            aid.GetComponent<UISprite>().color = color;
            outPut.GetComponent<UISprite>().color = color;
            nameLabel.GetComponent<UILabel>().color = color;
            bg.GetComponent<UISprite>().color = color;
            icon.GetComponent<UISprite>().color = color;
            iconBg.GetComponent<UISprite>().color = color;
        }

        private bool HasFighter()
        {
            return DomainUtil.FighterOwner.HasFighter(fighterModel.ItemID);
        }

        void OnDisable()
        {
            // Pairs with OnEnable, so the handler is set again each time the cell is re-enabled.
            UIEventListener.Get(gameObject).onClick = null;
        }
    }
}
