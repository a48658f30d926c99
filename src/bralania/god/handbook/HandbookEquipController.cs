/*
 * Shows one equipment cell in the handbook list. UpdateData stores the GoodsModel and redraws the
 * icon, name and tint. All of that depends on CheckLevel, which compares the player's level with
 * the item's UseLevel. Below that level the cell shows a lock, an orange background and the
 * required level instead of the name. Clicking an unlocked cell loads an EquipBox prefab and opens
 * it as a pop box for the matching EquipModel.
 */
using UnityEngine;
using System;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;

namespace bralania.god.handbook
{
    class HandbookEquipController:MonoBehaviour
    {
        public GameObject bg;
        public GameObject nameLabel;
        public GameObject iconBg;
        public GameObject equipLockBg;
        public GameObject icon;
        public GameObject typeIcon;
        private GoodsModel goodsModel;
    
        /// <summary>
        /// The click listener is registered once at Start, and this class never removes it.
        /// </summary>
        void Start ()
        {
            AddHandler();
        }
    
        private void AddHandler()
        {
            UIEventListener.Get(gameObject).onClick = ClickHandler;
        }
    
        private void ClickHandler(GameObject obj)
        {
            if(CheckLevel())
            {
                God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
                // Loading is asynchronous, so the box is filled in LoadEquipBoxCallback using
                // goodsModel as it is at that time.
                God.AS.Load<GameObject>(FighterAssetBundleName.BASIC, "EquipBox", LoadEquipBoxCallback);
            }
            
        }

        private void LoadEquipBoxCallback(GameObject obj)
        {
            var fighterEquipList = DomainUtil.ItemModelOwner.getModelList<EquipModel>(GodItemType.EQUIP);
            
            // Takes the first EquipModel whose related model has this goods ItemID; if none
            // matches, no box opens.
            foreach (var model in fighterEquipList)
            {
                if (model.GetRelatedModel().ItemID.Equals(goodsModel.ItemID))
                {
                    FighterEquip equip = new FighterEquip();
                    equip.Model = model;
                    obj.GetComponent<EquipBoxController>().UpdateByData(equip,false);
                    God.Context.GetMainEvents().onRequestPopBoxOpen.Trigger(this, new RequestPopBoxOpenArgs(20000,obj));

                    break;
                }
            }
        }

        public void UpdateData(GoodsModel  model)
        {
            goodsModel = model;
            UpdateIcon();
            UpdateName();
            ChangeGrey();
        }

        private void UpdateIcon()
        {
            God.IconManager.GetUIIcon(icon.GetComponent<UISprite>(), goodsModel);

            GodUnityUtil.SetChipOrSoulStone(typeIcon, goodsModel);

            // An unlocked item uses its own quality background, and a locked one always uses the
            // orange quality.
            if(CheckLevel())
            {
                GodUnityUtil.SetGoodsBg(iconBg, goodsModel);
            }else{
                GodUnityUtil.SetGoodsBg(iconBg, Quality.ORANGE);
            }

            icon.SetActive(CheckLevel());
            typeIcon.SetActive(CheckLevel());
            equipLockBg.SetActive(!CheckLevel());
        }

        private bool CheckLevel()
        {
            return DomainUtil.Player.Level >= goodsModel.UseLevel;
        }

        private void UpdateName()
        {
            if (CheckLevel())
            {
                GodUnityUtil.SetLabelText(nameLabel, goodsModel.Name, Qualitys.GetGodColor(goodsModel.GetQuality()),
                                          UILabel.Effect.Shadow);
            } else
            {
                // A locked item shows the level it needs in white. For example, UseLevel 30 gives
                // "Lv.30" followed by a fixed suffix.
                GodUnityUtil.SetLabelText(nameLabel, "Lv." + goodsModel.UseLevel+ "开启" ,
                                          GodColor.WHITE, UILabel.Effect.Shadow);;
            }
        }

        private void ChangeGrey()
        {
            // b is true only for an unlocked item that has not been collected. The name label
            // takes this color only in that case, so every other cell keeps the color set in
            // UpdateName.
            bool b = CheckLevel() && !GetHandBookOwner().CheckHadGeted(goodsModel.ItemID);
            Color color = GodUnityUtil.GetGreyColor(b);
            if(b)
            {
                nameLabel.GetComponent<UILabel>().color = color;
            }
            bg.GetComponent<UISprite>().color = color;
            icon.GetComponent<UISprite>().color = color;
            typeIcon.GetComponent<UISprite>().color = color;
            iconBg.GetComponent<UISprite>().color = color;
            equipLockBg.GetComponent<UISprite>().color = color;
        }

        private HandBookOwner GetHandBookOwner()
        {
            return God.GetDomain<HandBookOwner>();
        }
    }
}
