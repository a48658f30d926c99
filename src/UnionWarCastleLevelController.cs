/*
 * Shows one level of a castle, with an attack button for opponents and a repair button for the own
 * side. UpdateLevelInfo stores the info and sets the labels and button states from its camp and
 * Destroyed flag. Both click handlers first require a positive GVG action point count and
 * otherwise show a tip. Attack passes the war, union, castle index and level IDs to the formation
 * owner in an Attr. Repair sends the same IDs to UnionWarService.
 */
using bralania.core;
using UnityEngine;
using bralania.god.union;
using bralania.god.common;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.main;

internal class UnionWarCastleLevelController : MonoBehaviour {

    public GameObject levelLabel;
    public GameObject nameLabel;
    public GameObject attackBtn;
    public GameObject repairBtn;

    public UnionWarCastleLevelInfo LevelInfo { get; private set; } 

    public void UpdateLevelInfo( UnionWarCastleLevelInfo levelInfo )
    {
        LevelInfo = levelInfo;
        GodUnityUtil.SetLabelText(this.levelLabel, levelInfo.Name, LevelInfo.NameColor, UILabel.Effect.Shadow);
        // At most one button is visible: attack for the opponent camp and repair for the own side.
        // Any other camp value hides both.
        this.attackBtn.SetActive(levelInfo.CampType.Equals(UnionWarCampType.OPPONENT));
        this.repairBtn.SetActive(levelInfo.CampType.Equals(UnionWarCampType.OWN_SIDE));
        
        // Attack stays enabled only while the level is intact. Repair is enabled only after the
        // level is destroyed.
        this.attackBtn.GetComponent<UIButton>().isEnabled = !levelInfo.Destroyed;
        this.repairBtn.GetComponent<UIButton>().isEnabled = levelInfo.Destroyed;
        // A destroyed level shows its destroyer's name in purple. An intact level shows fixed grey
        // text instead.
        if (levelInfo.Destroyed)
        {
            GodUnityUtil.SetLabelText(this.nameLabel, levelInfo.DestroyerName, GodColor.PURPLE, UILabel.Effect.Shadow);
        }
        else
        {
            GodUnityUtil.SetLabelText(this.nameLabel, "未被攻破", GodColor.GREY, UILabel.Effect.Shadow);
        }
    }

	// Use this for initialization
	void Start () {
        AddGameObjectHandler();
	}

    private void AddGameObjectHandler()
    {
        UIEventListener.Get(this.attackBtn).onClick = AttackHandler;
        UIEventListener.Get(this.repairBtn).onClick = RepairHandler;
    }

    private void AttackHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // This local check looks only at the action point count being above zero.
        if (DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.GVG_ACTION_POINT) > 0)
        {
            UnionWarCastleInfo castle = DomainUtil.UnionWar.GetCastle(LevelInfo.UnionID, LevelInfo.CastleIndex);
            // The Attr keys identify the target war, union, castle index and level for the
            // formation screen opened below.
            Attr attr = new Attr();
            attr.Set("warID", DomainUtil.UnionWar.ID);
            attr.Set("unionID", LevelInfo.UnionID);
            attr.Set("index", LevelInfo.CastleIndex);
            attr.Set("levelID", LevelInfo.ID);
            attr.Set("formationID", 1022001400);
            DomainUtil.FormationOwner.OpenFormation(attr);
         }
        else
        {
            GodUnityUtil.ShowLabelTip("行动力不足");
        }
    }

    private void RepairHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        if (DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.GVG_ACTION_POINT) > 0)
        {
            // The war ID comes from DomainUtil.UnionWar. The union, castle index and level ID come
            // from the stored LevelInfo.
            God.GetService<UnionWarService>().RepairCastle(DomainUtil.UnionWar.ID, LevelInfo.UnionID, LevelInfo.CastleIndex, LevelInfo.ID, RepairCallback);
         }
        else
        {
            GodUnityUtil.ShowLabelTip("行动力不足");
        }
        
    }

    private void RepairCallback( GodResponse response)
    {
        if (response.Succeed)
        {
        }
    }
}
