/*
 * Displays one row of the campaign star ranking. Assigning RankingItem marks the row dirty, and on
 * the next frame Update fills the name, level and star labels, the player head and the rank
 * digits.
 */
using UnityEngine;
using System.Collections.Generic;

using bralania.god.main;
using bralania.god.ranking;
using bralania.god.basal;
using bralania.god.common;

/// <summary>
/// 关卡排行榜条目控制器
/// </summary>
class CampaignRankingItemController : MonoBehaviour
{
	public GameObject levelDesc;
	
	public GameObject nameLabel;
	
	public GameObject level;
	
	public GameObject starNum;
	
	public GameObject head;
	
	public GameObject grid;
	
	public GameObject number;
	
	private bool isChanged;
	
	private List<GameObject> itemList;
	
	private RankingItem rankingItem;
	
	private PlayerHeadController playerHeadController;
	
	private void Start()
	{
		GodUnityUtil.SetLabelText(levelDesc, "Lv.", GodColor.YELLOW, UILabel.Effect.Shadow);
		playerHeadController = head.GetComponent<PlayerHeadController>();
	}
	
	private void Update()
	{
		if (isChanged)
		{		
			isChanged = false;
			
			GodUnityUtil.SetLabelText(nameLabel, rankingItem.GetField<string>(RankingFieldType.PlayerName), 
			                          GodColor.WHITE, 
			                          UILabel.Effect.Shadow);
			
			GodUnityUtil.SetLabelText(level, rankingItem.GetFieldStr<int>(RankingFieldType.PlayerLevel),
			                          GodColor.WHITE, 
			                          UILabel.Effect.Shadow);
			
			GodUnityUtil.SetLabelText(starNum, rankingItem.GetFieldStr<int>(RankingFieldType.MarkStar), 
			                          GodColor.YELLOW, 
			                          UILabel.Effect.Shadow);						

			int roh = rankingItem.GetField<int>(RankingFieldType.PlayerHead);
			Gender roleGender = (Gender)rankingItem.GetField<int>(RankingFieldType.PlayerGender);

			// A head value of -1 falls back to the first system head for the player's gender.
			if(roh == -1)
			{
				roh = DomainUtil.RoleHeadOwner.GetFirstSysHeadByGender(roleGender);
			}

			// The chosen head id goes to the head controller, with true as its second argument.
			playerHeadController.SetIcon(roh, true);
			
			string str = rankingItem.GetFieldStr<int>(RankingFieldType.Rank);

			// One digit object per character of the rank text, reusing objects created for earlier
			// values. Example: rank 42 gives two sprites, "4" and "2".
			itemList = GodUnityUtil.GetShowGameObjectList(number, str.Length, itemList, grid, false);
			
			grid.GetComponent<UIGrid>().Reposition();
						
			// The rank is read again as a number to choose between the special art and the digit
			// sprites.
			int rank = rankingItem.GetField<int>(RankingFieldType.Rank);
			for (int i = 0; i < str.Length; i++)
			{
				UISprite sprite = itemList[i].GetComponent<UISprite>();
				// Ranks up to 3 use special art such as "Special2" in place of the digit sprite.
				if (rank <= 3)
				{
					sprite.spriteName = "Special" + rank;
				}
				else
				{
					sprite.spriteName = str.Substring(i,1);
				}
			}
		}
	}
		
	public RankingItem RankingItem 
	{
		get { return rankingItem; }
		set 
		{ 
			rankingItem = value; 
			isChanged = true;
		}
	}
}
