/*
 * Builds one tip item per entry in the battle result's tip list, shows a timeout or failure title,
 * and closes the local battle on confirm.
 */
using System.Collections.Generic;
using bralania.god;
using bralania.god.battlestage;
using bralania.god.main;
using UnityEngine;

public class BattleResultFailUIController : MonoBehaviour {

	public GameObject wordIcon;
	public GameObject grid;
	public GameObject tipsItem;

	List<GameObject> tipsItemList;

	void Start() {
		tipsItemList = new List<GameObject>();
		BattleResultOwner owner = DomainUtil.BattleResultOwner;
		GameObject item;
		UIGrid gridComponent = grid.GetComponent<UIGrid>();
		for(int i = 0; i < owner.TipsList.Count; i++) {
			// The first tip reuses the template object itself; later ones are cloned, added to the
			// grid and reset to unit scale. With an empty list, the template is left unfilled.
			if(i < 1) {
				item = tipsItem;
			} else {
				item = GameObject.Instantiate(tipsItem);
				Transform itemTrans = item.transform;
				gridComponent.AddChild(itemTrans);
				itemTrans.localScale = Vector3.one;
			}
			tipsItemList.Add(item);
			item.GetComponent<BattleFailTipsItemController>().UpdateByData(owner.TipsList[i]);
		}
	}

	/// <summary>
	/// 根据数据刷新UI
	/// </summary>
	/// <param name="result">结算结果</param>
	public void UpdateByData(BattleResult result) {
		UISprite sprite = wordIcon.GetComponent<UISprite>();
		// A timed-out result picks the timeout title sprite; any other result picks the failure
		// one.
		if(result.TimeOut) {
			sprite.spriteName = "tiaozhanchaoshi";
		} else {
			sprite.spriteName = "tiaozhanshibai";
		}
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
}
