/*
 * Keeps the battle camera following the centre of the stage's point area, and passes skill,
 * drop-box and tip display requests to child controllers. Start snaps the camera to the starting
 * centre, then polls once per frame. While a camera tween runs, moving is true and polling skips
 * the check; OnCameraMoveComplete clears it after writing the final position.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;
using Holoville.HOTween;
using UnityEngine;

public class BattleFieldRootController : MonoBehaviour {
	
	/// <summary>
	/// 战斗摄像机
	/// </summary>
	public GameObject battleCamera;

	/// <summary>
	/// 战斗舞台
	/// </summary>
	public GameObject battleStage;

	/// <summary>
	/// 英雄技
	/// </summary>
	public GameObject uniqueSkill;

	/// <summary>
	/// 掉落宝箱容器
	/// </summary>
	public DropAwardBoxContainerController dropAwardBoxContainerController;

	/// <summary>
	/// 英雄技能控制器
	/// </summary>
	public UniqueSkillController uniqueSkillController;


	/// <summary>
	/// 起飞提示
	/// </summary>
	public GameObject startBattleTip;

	/// <summary>
	/// 下一场BOSS提示
	/// </summary>
	public GameObject nextBattleTip;

	/// <summary>
	/// BOSS提示
	/// </summary>
	public GameObject bossBattleTip;
	

	/// <summary>
	/// Camera local position captured in Start. Only its x is rewritten later, so the y and z
	/// written back stay at their starting values.
	/// </summary>
	Vector3 cameraPosition;

	BattleStage stage;

	StageBattlefield battlefield;

	StagePointArea spa;

	float lastPosX;

	float lastPosY;

	bool moving;

	float cx;

	float cy;

	IEnumerator Start () {
		stage = God.GetElement<BattleStage>(typeof(BattleStage));
		battlefield = stage.Battlefield;
		spa = battlefield.PointArea;
		cameraPosition = battleCamera.transform.localPosition;
		spa.GetCenter(out lastPosX, out lastPosY);
		UpdateObjectsPosition(lastPosX, lastPosY);
		
		yield return null;
		
		//在moving为true的情况下跳过摄像机位置检查
		while(true) {
			if(!moving) {
				TryMoveCamera();
			}
			yield return null;
		}
	}

	/// <summary>
	/// 生成掉落奖励宝箱
	/// </summary>
	/// <returns>成功<c>true</c>, 失败<c>false</c>.</returns>
	/// <param name="origin">Origin.</param>
	/// <param name="awardList">Award list.</param>
	public CResult GenerateDropAwardBoxes(Vector3 origin, System.Collections.Generic.IList<Award> awardList) {
		return dropAwardBoxContainerController.GenerateBoxes(origin, awardList);
	}

	/// <summary>
	/// 显示英雄技
	/// </summary>
	/// <param name="avatarID">头像ID.</param>
	public CResult ShowUniqueSkill(string avatarID, long skillID, Camp camp) {
		return uniqueSkillController.Show(avatarID, skillID, camp);
	}

	/// <summary>
	/// 隐藏英雄技
	/// </summary>
	public CResult HideUniqueSkill() {
		return uniqueSkillController.Hide();
	}
	
	/// <summary>
	/// 英雄技是否显示中
	/// </summary>
	public bool UniqueSkillShowing {
		get {
			return uniqueSkillController.Showing;
		}
	}

	/// <summary>
	/// 展示战斗开始提示
	/// </summary>
	public IEnumerator ShowStartBattleTip() {
		startBattleTip.SetActive(true);
		// The tip stays visible after the 0.8 s wait; the caller hides it with HideStartBattleTip.
		yield return new WaitForSeconds(0.8f);
	}

	/// <summary>
	/// 关闭战斗开始提示
	/// </summary>
	public void HideStartBattleTip() {
		startBattleTip.SetActive(false);
	}

	/// <summary>
	/// 展示下一场BOSS提示
	/// </summary>
	public void ShowNextBattleTip(bool isShow) {
		nextBattleTip.SetActive(isShow);
	}

	/// <summary>
	/// 展示BOSS来袭的提示
	/// </summary>
	public void ShowBossBattleTip(bool isShow) {
		bossBattleTip.SetActive(isShow);
	}
	
	
	void TryMoveCamera() {
		// No camera move is tried until the battlefield reports its wave ready.
		if(!battlefield.WaveReady) {
			return;
		}
		
		spa.GetCenter(out cx, out cy);
		// A change in either coordinate starts a move, though only x is used as the target. For
		// example, the centre going from (0, 0) to (5, 2) tweens the camera to (5, 0, z) over 1.4
		// s.
		if(cx != lastPosX || cy != lastPosY) {
			moving = true;
			lastPosX = cx;
			lastPosY = cy;
			
			TweenParms tp = new TweenParms();
			tp.Prop("localPosition", new Vector3(lastPosX, 0, battleCamera.transform.localPosition.z));
			tp.Ease(EaseType.Linear);
			// The time scale is read once, when the tween starts.
			tp.TimeScale(Time.timeScale);
			tp.OnComplete(OnCameraMoveComplete);
			HOTween.To(battleCamera.transform, 1.4f, tp);
		}
	}
	
	/// <summary>
	/// The y argument is not used. Only x goes into the stored position, which then replaces the
	/// camera's local position, so after a tween the y value from Start is restored.
	/// </summary>
	void UpdateObjectsPosition(float x, float y) {
		cameraPosition.x = x;
		battleCamera.transform.localPosition = cameraPosition;
	}
	
	/// <summary>
	/// 摄像机移动结束后更新位置
	/// </summary>
	void OnCameraMoveComplete() {
		UpdateObjectsPosition(lastPosX, lastPosY);
		moving = false;
	}
}
