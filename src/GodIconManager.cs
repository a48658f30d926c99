/*
 * Looks up item icons, either as scene objects built from SpriteRenderers or as NGUI UISprites
 * taken from atlases. Start files each sprite in iconList by name: a few fixed names become badge
 * sprites, and names shaped as prefix, slash, number go into per-category maps keyed by that
 * number. GetIcon builds a scene icon only for goods present in goodsIconMap, while the UI methods
 * pick an atlas and sprite name from the item type through GetAtlas and GetSpriteName. Goods that
 * are chips, soul stones or starred wares get a second badge layer.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.package;
using bralania.god.mission;
using bralania.god.campaign;
using bralania.god.fighter;

///
/// 图标管理器。不一定是基于UI的，也有可能是像载入角色模型那样的图标。
///
///存储所有物品的图标。所谓物品包括goods和resources
///
public class GodIconManager : MonoBehaviour, IconManager {

    public UIAtlas iconAtlas; //物品对应的图标存放于该图集
    public UIAtlas stageSkillIconAtlas; //关卡技能的图标存放于该图集
    public UIAtlas skillIconAtlas; //技能的图标存放于该图集
    public UIAtlas campaignIconAtlas; //战役关卡的图标存放于该图集
    public Sprite[] iconList; //所有物品的图标列表

    /// <summary>
    /// Badge sprites picked out of iconList by exact name in Start; each stays null if no sprite
    /// has that name.
    /// </summary>
    private Sprite chipSprite;
    private Sprite soulStoneSprite;
    private Sprite wareStar1;
    private Sprite wareStar2;
    private Sprite wareStar3;
    private Sprite wareStar4;
    private Sprite wareStar5;

    /// <summary>
    /// Keyed by the number after the slash in a sprite name and filled only in Start.
    /// </summary>
    private Dictionary<int, Sprite> goodsIconMap = new Dictionary<int, Sprite>(); //用于存储所有物品的图标
    private Dictionary<int, Sprite> fighterIconMap = new Dictionary<int, Sprite>(); //用于存储所有战将的图标
    private Dictionary<int, Sprite> skillIconMap = new Dictionary<int, Sprite>(); //用于存储所有技能的图标
    private Dictionary<int, Sprite> campaignIconMap = new Dictionary<int, Sprite>(); //用于存储所有战役关卡的图标
    private Dictionary<int, Sprite> resourceIconMap = new Dictionary<int, Sprite>(); //用于存储所有资源的图标
    private Dictionary<int, Sprite> missionIconMap = new Dictionary<int, Sprite>(); //用于存储所有任务的图标
    private Dictionary<int, Sprite> headIconMap = new Dictionary<int, Sprite>();
    private Dictionary<int, Sprite> vipExpIconMap = new Dictionary<int, Sprite>();

    /// <summary>
    /// Prefixes include the trailing slash, matching the substring Start compares against.
    /// </summary>
    private static string GOODS_ICON_PREFIX = "Goods/";
    private static string SKILL_ICON_PREFIX = "Skill/";
    private static string STAGE_SKILL_ICON_PREFIX = "StageSkill/";
    private static string FIGHTER_ICON_PREFIX = "Fighter/";
    private static string CAMPAIGN_ICON_PREFIX = "Campaign/";
    private static string RESOURCE_ICON_PREFIX = "Resource/";
    private static string MISSION_ICON_PREFIX = "Mission/";
    private static string HEAD_ICON_PREFIX = "Head/";
    private static string VIP_EXP_ICON_PREFIX = "VipExp/";

    void Start ()
    {
        DontDestroyOnLoad(gameObject); //保证在scene之间跳转的时候不被释放掉
        foreach(var sprite in iconList)
        {
            var index = 0;
            var name = sprite.name;
            if (name == "chip") {
                chipSprite = sprite;
                continue;
            } else if (name == "soulStone") {
                soulStoneSprite = sprite;
                continue;
            } else if (name == "wareStar1") {
                wareStar1 = sprite;
                continue;
            } else if (name == "wareStar2") {
                wareStar2 = sprite;
                continue;
            } else if (name == "wareStar3") {
                wareStar3 = sprite;
                continue;
            } else if (name == "wareStar4") {
                wareStar4 = sprite;
                continue;
            } else if (name == "wareStar5") {
                wareStar5 = sprite;
                continue;
            }
            // Names that reach this point without a slash are ignored.
            index = name.IndexOf("/");
            if (index != -1) {
                // The text after the first slash must parse as an integer, or Convert.ToInt32
                // throws; "Goods/1001" gives id 1001 and prefix "Goods/", so the sprite lands in
                // goodsIconMap. A prefix not matched below leaves the sprite unstored, and a
                // repeated prefix and id replaces the earlier sprite.
                var id = System.Convert.ToInt32(name.Substring(index + 1));
                var namePrefix = name.Substring(0, index + 1);
                if (namePrefix == GOODS_ICON_PREFIX) {
                    goodsIconMap[id] = sprite;
                } else if (namePrefix == SKILL_ICON_PREFIX) {
                    skillIconMap[id] = sprite;
                } else if (namePrefix == FIGHTER_ICON_PREFIX) {
                    fighterIconMap[id] = sprite;
                } else if (namePrefix == RESOURCE_ICON_PREFIX) {
                    resourceIconMap[id] = sprite;
                } else if (namePrefix == MISSION_ICON_PREFIX) {
                    missionIconMap[id] = sprite;
                } else if (namePrefix == HEAD_ICON_PREFIX) {
                    headIconMap[id] = sprite;
                } else if (namePrefix == VIP_EXP_ICON_PREFIX) {
                    vipExpIconMap[id] = sprite;
                }
            }
        }
    }

    public GameObject GetIcon(int itemID){
        // Resolves the model through DomainUtil.ItemModelOwner, then defers to the model overload.
        return GetIcon(DomainUtil.ItemModelOwner.GetModel(itemID));
    }

    public GameObject GetIcon(ItemModel model){
        // Only goods whose id was registered from iconList produce an object; every other model
        // returns null.
        if (model.ItemType == GodItemType.GOODS && goodsIconMap.ContainsKey(model.ItemID)) {
            var go = new GameObject();
            var bg = new GameObject();
            // The base sprite sits on a child at the parent's origin, so the returned root carries
            // no renderer itself.
            var tBg = bg.transform;
            tBg.parent = go.transform;
            tBg.localPosition = Vector3.zero;
            var spriteRender = bg.AddComponent<SpriteRenderer>();
            spriteRender.sprite = goodsIconMap[model.ItemID];
            var goodsModel = model as GoodsModel;
            var type = goodsModel.GetGoodsType();
            // All three chip types share chipSprite; wares map stars 1 to 5 to the matching badge,
            // and any other star count gets no badge.
            Sprite smSprite = null;
            if (type.Equals(GoodsType.EQUIP_CHIP)
                || type.Equals(GoodsType.SCROLL_CHIP)
                || type.Equals(GoodsType.WARE_CHIP))
            {
                smSprite = chipSprite;
            } else if (type.Equals(GoodsType.SOUL_STONE)) {
                smSprite = soulStoneSprite;
            } else if (type.Equals(GoodsType.WARE)){
                switch(goodsModel.WareStar) {
                case 1 : smSprite = wareStar1;break;
                case 2 : smSprite = wareStar2;break;
                case 3 : smSprite = wareStar3;break;
                case 4 : smSprite = wareStar4;break;
                case 5 : smSprite = wareStar5;break;
                }
            }
            if (smSprite != null) {
                var bg2 = new GameObject();
                tBg = bg2.transform;
                tBg.parent = go.transform;
                var lp = tBg.localPosition;
                lp.x = 0;
                lp.y = 0;
                // The badge child is offset -0.1 on z so it does not share a depth with the base
                // sprite.
                lp.z = -0.1f;
                tBg.localPosition = lp;
                spriteRender = bg2.AddComponent<SpriteRenderer>();
                spriteRender.sprite = smSprite;
            }
            return go;
        }

        return null;
    }

    /// <summary>
    /// Assigns the stage skill atlas and a name such as "StageSkill/7" to the caller's sprite and
    /// returns that same sprite.
    /// </summary>
    public UISprite GetStageSkillIcon(UISprite sprite, int itemID) {
        sprite.atlas = stageSkillIconAtlas;
        sprite.spriteName = STAGE_SKILL_ICON_PREFIX + itemID;
        return sprite;
    }

    public UISprite GetUIIcon(UISprite sprite, int itemID) {
        return GetUIIcon(sprite, DomainUtil.ItemModelOwner.GetModel(itemID));
    }

    /// <summary>
    /// Changes and returns the given sprite rather than creating one.
    /// </summary>
    public UISprite GetUIIcon(UISprite sprite, ItemModel model) {
        sprite.atlas = GetAtlas(model);
        sprite.spriteName = GetSpriteName(model);
        return sprite;
    }

    public void ChangeIconColor(GameObject icon, Color color) {
        // Only direct children are visited, and only those carrying a UISprite are tinted; the
        // root itself is left alone.
        foreach (Transform child in icon.transform) {
            var sprite = child.gameObject.GetComponent<UISprite>();
            if (sprite != null)
                sprite.color = color;
        }
    }

    public GameObject GetUIIcon(int itemID, int width, int height, int depth) {
        return GetUIIcon(DomainUtil.ItemModelOwner.GetModel(itemID), width, height, depth);
    }

    public GameObject GetUIIcon(ItemModel model, int width, int height, int depth){
        var go = new GameObject();
        // Layer 5 is Unity's built-in UI layer.
        go.layer = 5;
        var sprite = NGUITools.AddSprite(go, GetAtlas(model), GetSpriteName(model));
        sprite.width = width;
        sprite.height = height;
        sprite.depth = depth;
        // Badges are only considered for goods; other item types get just the base sprite.
        if (model.ItemType == GodItemType.GOODS) {
            var goodsModel = model as GoodsModel;
            var type = goodsModel.GetGoodsType();
            string smSpriteName = string.Empty;
            if (type.Equals(GoodsType.EQUIP_CHIP)
                || type.Equals(GoodsType.SCROLL_CHIP)
                || type.Equals(GoodsType.WARE_CHIP)) {
                smSpriteName = "chip";
            } else if (type.Equals(GoodsType.SOUL_STONE)) {
                smSpriteName = "soulStone";
            } else if (type.Equals(GoodsType.WARE)){
                switch(goodsModel.WareStar) {
                case 1 : smSpriteName = "wareStar1";break;
                case 2 : smSpriteName = "wareStar2";break;
                case 3 : smSpriteName = "wareStar3";break;
                case 4 : smSpriteName = "wareStar4";break;
                case 5 : smSpriteName = "wareStar5";break;
                }
            }
            // The badge reuses the item's atlas, so the fixed badge names must exist in iconAtlas,
            // and its depth is one higher so NGUI draws it above the base sprite.
            if (smSpriteName != string.Empty) {
                sprite = NGUITools.AddSprite(go, GetAtlas(model), smSpriteName);
                sprite.width = width;
                sprite.height = height;
                sprite.depth = depth + 1;
            }
            
        }
        return go;
    }

    /// <summary>
    /// Skills and campaign levels have their own atlases; every other item type, goods included,
    /// uses iconAtlas.
    /// </summary>
    private UIAtlas GetAtlas(ItemModel model) {
        if (model.ItemType == GodItemType.SKILL) {
            return skillIconAtlas;
        } else if (model.ItemType == GodItemType.LEVELS) {
            return campaignIconAtlas;
        }
        return iconAtlas;
    }

    /// <summary>
    /// Builds prefix plus number; a goods item 1001 gives "Goods/1001". Fighter-like types use the
    /// avatar id for WHITE quality, missions use IconID, and campaign levels use the item id for a
    /// boss but otherwise the integer value of State, so non-boss levels share icons by state. An
    /// unlisted item type yields an empty string.
    /// </summary>
    private string GetSpriteName(ItemModel model) {
        var spriteName = string.Empty;
        if (model.ItemType == GodItemType.GOODS) {
            spriteName = GOODS_ICON_PREFIX + model.ItemID;
        } else if (model.ItemType == GodItemType.RESOURCES) {
            spriteName = RESOURCE_ICON_PREFIX + model.ItemID;
        } else if (model.ItemType == GodItemType.SKILL) {
            spriteName = SKILL_ICON_PREFIX + model.ItemID;
        } else if (model.ItemType == GodItemType.GENERAL
            || model.ItemType == GodItemType.TOTEM
            || model.ItemType == GodItemType.MONSTER
            || model.ItemType == GodItemType.LORD) {
            spriteName = FIGHTER_ICON_PREFIX + (model as FighterModel).GetAvatarID(FighterQuality.WHITE);
        } else if (model.ItemType == GodItemType.LEVELS) {
            var campaignLevelsModel = model as CampaignLevelsModel;
            if (campaignLevelsModel.IsBoss()) {
                spriteName = CAMPAIGN_ICON_PREFIX + model.ItemID;
            } else {
                spriteName = CAMPAIGN_ICON_PREFIX + (int)campaignLevelsModel.State;
            }
        } else if (model.ItemType == GodItemType.HEAD_PORTRAIT) {
            spriteName = HEAD_ICON_PREFIX + model.ItemID;
        } else if (model.ItemType == GodItemType.MISSION) {
            spriteName = MISSION_ICON_PREFIX + (model as MissionModel).IconID;
        } else if (model.ItemType == GodItemType.VIP_EXP) {
            spriteName = VIP_EXP_ICON_PREFIX + model.ItemID;
        }
        return spriteName;
    }

}
