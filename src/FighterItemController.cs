/*
 * Draws one fighter cell. UpdateByData stores the fighter, sets the icon sprite when the fighter
 * ID changes, and flags a refresh that Update applies. The refresh redraws the quality background,
 * level, stars, selection marker, red dot, adept icon and name. It plays the effect when the level
 * has risen since the previous refresh. A click plays the fighter's select audio and makes it the
 * selected fighter.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.fighter;

public class FighterItemController : MonoBehaviour {

	public GameObject bg;
	public GameObject icon;
	public GameObject qualityIcon;
	public GameObject starContainer;
	public GameObject star;
	public GameObject levelLabel;
	public GameObject selectIcon;
	public GameObject redPoint;
    public GameObject effect;
    public GameObject fightAdept;
    public GameObject nameLabel;
	
	private List<GameObject> starList;

	private Fighter fighter;
	
	//初始化
	private bool changed;

	/// <summary>
	/// -1 means no refresh has happened yet, so the first draw never plays the effect. Going from
	/// level 5 to 6 does play it.
	/// </summary>
	private int oldLevel = -1;
	
	void Start () {
		starList = new List<GameObject>();
		// The template star itself is the first entry, so it is reused as star one.
		starList.Add(star);
	}
	
	void Update () {
		if(changed){
			changed = false;

			FighterQuality quality = fighter.Quality;
			string spriteName = Enums.GetName(quality).ToLower();
			// The six plain qualities use their own sprite. Any other quality name must contain an
			// underscore: a name such as "abc_x" gives the background "fighter_abc" and shows the
			// overlay icon.
			if(quality == FighterQuality.WHITE ||
			    quality == FighterQuality.GREEN ||
			    quality == FighterQuality.BLUE ||
			    quality == FighterQuality.PURPLE ||
			    quality == FighterQuality.ORANGE ||
			    quality == FighterQuality.GOLD){
				bg.GetComponent<UISprite>().spriteName = "fighter_" + spriteName;
				qualityIcon.SetActive(false);
			}else{
				bg.GetComponent<UISprite>().spriteName = "fighter_" + spriteName.Substring(0,spriteName.IndexOf("_"));
				qualityIcon.SetActive(true);
			}
			qualityIcon.GetComponent<UISprite>().spriteName = "fighter_" + spriteName;

			//level
			GodUnityUtil.SetLabelText(levelLabel,fighter.Level.ToString(),UILabel.Effect.Shadow);

			if(oldLevel != -1 && fighter.Level > oldLevel){
				ShowEffect();
			}

			oldLevel = fighter.Level;

            //更新星星
            GameObject go;
			Transform goTrans;
			UIGrid grid = starContainer.GetComponent<UIGrid>();
			// iconNum is taken before new stars are added, so the hiding loop only covers earlier
			// stars. With 3 existing stars, a 2-star fighter hides the third, and a 5-star fighter
			// creates two new stars.
			int iconNum = starList.Count;
			
			for (int i = 0; i < fighter.Star; i++) {
				if(i < iconNum){
					go = starList[i];
				}else{
					go = Instantiate(star) as GameObject;
					starList.Add(go);
				}
				go.SetActive(true);
				goTrans = go.transform;
				grid.AddChild(goTrans);
				goTrans.localScale = Vector3.one;
			}
			for (int i = fighter.Star; i < iconNum; i++) {
				starList[i].SetActive(false);
			}
			grid.Reposition();
			
			if(selectIcon != null && DomainUtil.FighterOwner.SelectedFighter != null){
				// The selection marker shows only on the cell whose fighter ID matches the
				// selected fighter.
				selectIcon.SetActive(fighter.ID == DomainUtil.FighterOwner.SelectedFighter.ID);
			}

			if(redPoint != null){
				redPoint.SetActive(fighter.HasTips());
			}

            if (fightAdept != null)
            {
                //主角不显示此信息
                fightAdept.SetActive(!fighter.IsLord());
                fightAdept.GetComponent<UISprite>().spriteName = Enums.GetName(fighter.Adept).ToLower();
            }

            if (nameLabel != null)
            {
                GodUnityUtil.SetLabelText(nameLabel, fighter.Name, FighterQualitys.GetGodColor(quality), UILabel.Effect.Shadow);
                // Lord and non-lord names sit at different x positions, -53 and -28 respectively.
                if (!fighter.IsLord())
                {
                    nameLabel.transform.localPosition = new Vector3(-28, -71, 0);
                }
                else
                {
                    nameLabel.transform.localPosition = new Vector3(-53, -71, 0);
                }
            }
		}
	}

	private void ShowEffect(){
		if(effect){
			effect.GetComponent<UIEffectController>().Show(false);
		}
	}
	
	private void OnClick(){
		FighterAudioUtil.PlaySelectAudio(fighter);
		God.GetDomain<FighterOwner>().SelectedFighter = fighter;
	}
	
	public void UpdateByData(Fighter fighter){
		if(this.fighter == null || this.fighter.ID != fighter.ID){
			UISprite bg = icon.GetComponent<UISprite>();
			// The sprite and item ID go to GetUIIcon, and its result is kept only in this local.
			bg = God.IconManager.GetUIIcon(bg,fighter.ItemID);
		}
		this.fighter = fighter;
		changed = true;
	}
}
