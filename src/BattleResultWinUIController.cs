/*
 * Plays the victory result as a timed sequence: effect, title, stars, background and confirm
 * button, then the attacking side's battler stats and the awards one at a time. UpdateByData only
 * stores the result and sets a flag. The next Update starts DoShow as a fiber and keeps its ID, so
 * OnDisable can stop it and hide every piece again, and the next show starts hidden. Battler and
 * award item objects are kept and reused across shows.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.god;
using bralania.god.battlestage;
using bralania.god.main;
using bralania.god.basal;
using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// 战场结算界面：战斗胜利
/// 
/// 所属位置：战斗场景固定事物
/// 
/// 基本功能如下：
/// 
///		1. 展示奖励；
///		
///		2. 展示战斗伤害统计；
/// </summary>
public class BattleResultWinUIController : MonoBehaviour {
	
	/// <summary>
	/// 特效容器
	/// </summary>
	public GameObject effectContainer;

	/// <summary>
	/// 胜利字样
	/// </summary>
	public GameObject winIcon;

	/// <summary>
	/// 星星
	/// </summary>
	public GameObject starIcon1;
	public GameObject starIcon2;
	public GameObject starIcon3;

	/// <summary>
	/// 背景1
	/// </summary>
	public GameObject bg1;
	
	/// <summary>
	/// 连线
	/// </summary>
	public GameObject lineIcon;

	/// <summary>
	/// 战场人物容器
	/// </summary>
	public GameObject battlerContainer;

	/// <summary>
	/// 战场人物网格
	/// </summary>
	public GameObject battlerGrid;

	/// <summary>
	/// 战场人物模型
	/// </summary>
	public GameObject battlerItem;

	/// <summary>
	/// 奖励容器
	/// </summary>
	public GameObject awardContainer;

	/// <summary>
	/// 奖励网格
	/// </summary>
	public GameObject awardGrid;

	/// <summary>
	/// 奖励物品
	/// </summary>
	public GameObject awardItem;

	/// <summary>
	/// 确认按钮
	/// </summary>
	public GameObject sureBtn;

	/// <summary>
	/// Battler and award item objects created so far. They are reused by index on later shows and
	/// grow when a result needs more.
	/// </summary>
	List<GameObject> battlerItemList;

	List<GameObject> awardItemList;

	/// <summary>
	/// 结算结果
	/// </summary>
	BattleResult result;

	/// <summary>
	/// 用于判断结果数据是否需要更新
	/// </summary>
	bool changed;

	/// <summary>
	/// 间隔时间
	/// </summary>
	float intervalTime;

	/// <summary>
	/// 执行特效的时间
	/// </summary>
	float runTime;

	/// <summary>
	/// ID of the running DoShow fiber; zero means none is recorded.
	/// </summary>
	uint animeID;
	
	#region unity callback

	void Start() {
		// Both durations come from configuration: runTime is the length of each tween, and
		// intervalTime is the extra pause between stages.
		runTime = God.GetPValue().GetFloat("BATTLE_WIN_RESULT_ANIME_RUN_TIME");
		intervalTime = God.GetPValue().GetFloat("BATTLE_WIN_RESULT_ANIME_INTERVAL_TIME");
		battlerItemList = new List<GameObject>();
		awardItemList = new List<GameObject>();
	}

	void OnDisable() {
		if(animeID > 0) {
			God.StopFiber(animeID);
			animeID = 0;
		}
		
		effectContainer.SetActive(false);
		winIcon.SetActive(false);
		starIcon1.SetActive(false);
		starIcon2.SetActive(false);
		starIcon3.SetActive(false);
		bg1.SetActive(false);
		lineIcon.SetActive(false);
		battlerContainer.SetActive(false);
		if(null != battlerItemList) {
			foreach(GameObject go in battlerItemList) {
				go.SetActive(false);
			}
		}
		awardContainer.SetActive(false);
		if(null != awardItemList) {
			foreach(GameObject go in awardItemList) {
				go.SetActive(false);
			}
		}
		sureBtn.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		if(changed) {
			changed = false;
			// Starting the fiber here rather than in UpdateByData means two calls before the next
			// frame still give one show, with the latest result.
			animeID = God.RunFiber(DoShow);
		}
	}

	#endregion

	/// <summary>
	/// 根据结果数据更新UI
	/// </summary>
	public void UpdateByData(BattleResult result) {
		this.result = result;
		changed = true;
	}
	
	/// <summary>
	/// 确定按钮响应
	/// </summary>
	public void SureBtnClickHandler() {
		//播放按钮音效
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
		//关闭战场交互页面
		God.GetService<bralania.god.battle.LocalBattleService>().Close();
	}

	IEnumerator DoShow() {
		//特效
		Vector3 scale = effectContainer.transform.localScale;
		scale.x = 0.1f;
		scale.y = 0.1f;
		scale.z = 0.1f;
		ChangeScale(effectContainer, scale);
		
		// Each stage waits runTime plus intervalTime. For example, runTime 0.5 and intervalTime
		// 0.2 start the title at 0.7 s and the first star at 1.4 s.
		yield return new WaitForSeconds(this.runTime + intervalTime);
		
		//胜利
		ChangeScale(winIcon, scale);
		
		yield return new WaitForSeconds(this.runTime + intervalTime);
		
		//星星
		scale.x = 3.0f;
		scale.y = 3.0f;
		scale.z = 3.0f;
		// Stars pop in from three times their size, in the order second, first, third, each with a
		// sound and a runTime wait. A star count outside 1 to 3 shows none.
		if(BattleMarks.GetStarNum(result.Mark) == 1) {
			ChangeScale(starIcon1, scale);
			God.AudioManager.PlayAudio("Common_star");
			yield return new WaitForSeconds(this.runTime);
		} else if(BattleMarks.GetStarNum(result.Mark) == 2) {
			ChangeScale(starIcon2, scale);
			God.AudioManager.PlayAudio("Common_star");
			yield return new WaitForSeconds(this.runTime);
			ChangeScale(starIcon1, scale);
			God.AudioManager.PlayAudio("Common_star");
			yield return new WaitForSeconds(this.runTime);
		} else if(BattleMarks.GetStarNum(result.Mark) == 3) {
			ChangeScale(starIcon2, scale);
			God.AudioManager.PlayAudio("Common_star");
			yield return new WaitForSeconds(this.runTime);
			ChangeScale(starIcon1, scale);
			God.AudioManager.PlayAudio("Common_star");
			yield return new WaitForSeconds(this.runTime);
			ChangeScale(starIcon3, scale);
			God.AudioManager.PlayAudio("Common_star");
			yield return new WaitForSeconds(this.runTime);
		}
		
		//背景
		bg1.SetActive(true);
		UISprite sprite = bg1.GetComponent<UISprite>();
		sprite.height = 25;
		TweenParms tp = new TweenParms();
		// The background grows from 25 to 450 high over runTime, while the confirm button pops in
		// alongside without waiting.
		tp.Prop("height", 450);
		HOTween.To(sprite, this.runTime, tp);
		
		//确定按钮
		ChangeScale(sureBtn, scale);
		
		
		yield return new WaitForSeconds(this.runTime + intervalTime);
		
		

		//战场角色信息统计
		battlerContainer.SetActive(true);
		StageBattlefield battleField = God.GetElement<BattleStage>().Battlefield;
		// The attacking formation's battlers go into a new list before sorting, so the sort works
		// on that list alone.
		List<StageBattler> battlerList = new List<StageBattler>(battleField.GetCurrFormation(bralania.god.battle.Camp.ATTACK).GetBattlerList(null));
		battlerList.Sort(Comparor);
		int len1 = battlerItemList.Count;
		int len2 = battlerList.Count;
		UIGrid grid = battlerGrid.GetComponent<UIGrid>();
		for(int i = 0; i < len2; i++) {
			StageBattler batter = battlerList[i];
			GameObject item;
			// Existing items are reused by index and extra ones are cloned; items past this
			// result's count are not touched here.
			if(i < len1) {
				item = battlerItemList[i];
			} else {
				item = GameObject.Instantiate(battlerItem);
				battlerItemList.Add(item);
			}
			item.SetActive(true);
			Transform trans = item.transform;
			grid.AddChild(trans);
			trans.localScale = Vector3.one;
			item.GetComponent<BattlerItemController>().UpdateByData(batter, result);
		}
		grid.Reposition();
		
		//连线UI
		lineIcon.SetActive(true);

		yield return new WaitForSeconds(this.intervalTime);
		
		//奖励
		awardContainer.SetActive(true);
		List<Award> awardList = result.OtherAwardList;
		len1 = awardItemList.Count;
		len2 = awardList.Count;
		grid = awardGrid.GetComponent<UIGrid>();
		scale.x = 2.0f;
		scale.y = 2.0f;
		scale.z = 2.0f;
		// Each award waits runTime before appearing, so awards enter one by one, popping in from
		// twice their size.
		for(int i = 0; i < len2; i++) {
			yield return new WaitForSeconds(this.runTime);
			Award award = awardList[i];
			GameObject item;
			if(i < len1) {
				item = awardItemList[i];
			} else {
				item = GameObject.Instantiate(awardItem);
				awardItemList.Add(item);
			}
			Transform trans = item.transform;
			grid.AddChild(trans);
			trans.localScale = Vector3.one;
			item.SetActive(true);
			item.GetComponent<BattleAwardItemController>().UpdateByData(award);
			ChangeScale(item, scale);
		}
		grid.Reposition();
	}
	
	/// <summary>
	/// 执行缩放动画
	/// </summary>
	/// <param name="star">目标对象.</param>
	/// <param name="scale">初始缩放.</param>
	void ChangeScale(GameObject star, Vector3 scale) {
		star.SetActive(true);
		star.transform.localScale = scale;
		TweenParms tp = new TweenParms();
		tp.Prop("localScale", Vector3.one);
		// The tween is started and the method returns at once; callers that need to wait yield on
		// their own.
		HOTween.To(star.transform, this.runTime, tp);
	}
	
	//按战斗者类型从小到大排序
	int Comparor(StageBattler a, StageBattler b) {
		// Subtracting the types orders battlers by ascending fighter type; a negative result puts
		// a first.
		return a.FighterType - b.FighterType;
	}
}
