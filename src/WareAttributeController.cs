/*
 * Fills a ware attribute panel for one fighter. Assigning Fighter builds a text of six fetter
 * titles, colours each one gold or grey by whether the fighter's ware of that type is activated,
 * and sets three titles per line. It also writes the fighter's ware HP, attack, physical defence
 * and magical defence bonuses into four labels. Start sets the heading label and wires the fetter
 * button, which plays a click sound and opens the fetter view for the current fighter.
 */
using System.Collections.Generic;
using System.Text;

using bralania.god.basal;
using bralania.god.common;
using bralania.god.domain;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.ware;

using UnityEngine;


internal class WareAttributeController: MonoBehaviour
{
    public GameObject fetterBtn;
    public GameObject descLabel;
    public GameObject totalPower;

    public GameObject HPLabel;
    public GameObject AtkLabel;
    public GameObject PHY_DEFLabel;
    public GameObject MAG_DEFLabel;
    
    private Fighter fighter;
    public Fighter Fighter
    {
        get
        {
            return this.fighter;
        }
        set
        {
            this.fighter = value;
            // The fetter list needs at least six entries: indexes 0 to 5 map to crown, armour,
            // weapon, cloak, ring and boots in that order. A shorter list makes the indexing
            // throw.
            List<FetterModel> fetterModelList = fighter.Model.GetWareArmStoreModel().GetFetterModelList();
            Dictionary<WareType, string> wareTypeList = new Dictionary<WareType, string> {
                { WareType.CROWN, fetterModelList[0].Title },
                { WareType.ARMOUR, fetterModelList[1].Title },
                { WareType.WEAPON, fetterModelList[2].Title },
                { WareType.CLOAK, fetterModelList[3].Title },
                { WareType.RING, fetterModelList[4].Title },
                { WareType.BOOTS, fetterModelList[5].Title }
            };

            StringBuilder sbDesc = new StringBuilder();
            
            List<FighterWare> wareList = fighter.GetWareList();
            int n = 1;
            // The layout follows the order in which the dictionary's keys are enumerated.
            foreach(WareType type in wareTypeList.Keys)
            {
                // A type with no matching ware adds no title but still counts towards n, so its
                // separator is still written. If several wares share a type, the title is written
                // once for each of them.
                for (int i = 0; i < wareList.Count; i++)
                {
                    if (type.Equals(wareList[i].WareModel.GetWareType()))
                    {
                        sbDesc.Append(GodUnityUtil.GetAndSetColorStr(wareTypeList[type], wareList[i].IsActivate() ? GodColor.GOLD : GodColor.GREY));
                    }
                }
                // n runs from 1 to 6, so a newline follows the third and sixth keys and two spaces
                // follow the others. For example, "A  B  C\nD  E  F\n" ends with a newline.
                if (n%3 == 0)
                {
                    sbDesc.Append("\n");
                } 
                else
                {
                    sbDesc.Append("  ");
                }
                n++;
            }

            GodUnityUtil.SetLabelText(descLabel, sbDesc.ToString(), UILabel.Effect.Shadow);
            
            // Each label shows a yellow ability name followed by "+" and then the white total from
            // the fighter's ware bonus.
            GodUnityUtil.SetLabelText(HPLabel, GodUnityUtil.GetAndSetColorStr(FightAbilitys.GetDesc(FightAbility.HP) + "+", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(fighter.WareTotalHP.ToString(), GodColor.WHITE)
                            , UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(AtkLabel, GodUnityUtil.GetAndSetColorStr(FightAbilitys.GetDesc(FightAbility.ATTACK) + "+", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(fighter.WareTotalAtk.ToString(), GodColor.WHITE)
                            , UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(PHY_DEFLabel, GodUnityUtil.GetAndSetColorStr(FightAbilitys.GetDesc(FightAbility.PHY_DEF) + "+", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(fighter.WareTotalPHY_DEF.ToString(), GodColor.WHITE)
                            , UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(MAG_DEFLabel, GodUnityUtil.GetAndSetColorStr(FightAbilitys.GetDesc(FightAbility.MAG_DEF) + "+", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(fighter.WareTotalMAG_DEF.ToString(), GodColor.WHITE)
                            , UILabel.Effect.Shadow);
        }
    }

    private void Start()
    {
        GodUnityUtil.SetLabelText(totalPower, GodUnityUtil.GetAndSetColorStr("神器总加成", GodColor.YELLOW), UILabel.Effect.Shadow);
        UIEventListener.Get(fetterBtn).onClick = OnClickFetterBtnHandler;
    }

    private void OnClickFetterBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // This passes whatever Fighter holds at click time, which is null if it was never
        // assigned.
        God.ViewManager.OpenView(ViewKeys.WARE_FETTER_VIEW, Fighter);
    }
}
