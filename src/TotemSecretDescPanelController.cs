/*
 * Description popup. Start makes a click anywhere on its own object close it, and fills the rule
 * text and the close hint. The click sends a pop-box close request with 1, then calls God.AS.Back
 * on the clicked object.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;

class TotemSecretDescPanelController : MonoBehaviour {

	public GameObject descLabel;
	public GameObject label;

	// Use this for initialization
	void Start () {
		UIEventListener.Get (this.gameObject).onClick = OnClickHandler;
		string text = "1、每天有3次挑战机会，每次挑战会扣除一次挑战机会；\n"
			+"2、每次挑战后，无论胜负，神兽血量会重置为100%；\n"
			+"3、副本难度不会变化，对BOSS伤害达到10%、30%、50%、70%、100%时可获得奖励；\n"
			+"4、如果战斗中退出，则当次战斗数据不做记录且不会扣除次数；\n"
			+"5、副本次数在每天0点时重置；";
		descLabel.SetLabelText(text,GodColor.YELLOW,UILabel.Effect.Shadow);
		label.SetLabelText("点击任意地方关闭此界面",GodColor.WHITE,UILabel.Effect.Shadow);
	}

	/// <summary>
	/// 点击关闭界面
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickHandler(GameObject obj){
		MainEventsEx.GetMainEvents (God.Context).onRequestPopBoxClose.Trigger (this, RequestPopBoxCloseArgs.Create (1));
		God.AS.Back (obj);
	}
}
