using System.Collections;
using UnityEngine;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.common;

/// <summary>
/// The bars over a battler's head on the battle stage: HP and MP, and the numbers and words that
/// float up when it is hurt, cured or changes MP.
/// </summary>
public class AvatarUIController : MonoBehaviour
{
	public UISlider hpBar;
	public UISlider mpBar;
	public GameObject bars;
	public GameObject bubbleLabel;
	public float bubbleTime = 1f;

	private StageBattler battler;

	public void Init(StageBattler battler)
	{
		this.battler = battler;
		bubbleLabel.SetActive(false);
		OnHPChanged(true);
		OnMPChanged();
	}

	/// <summary>
	/// Raises the bars to the top of the avatar.
	/// </summary>
	public void UpdatePositon(int avatarHeight)
	{
		bars.transform.localPosition = new Vector3(0, avatarHeight, 0);
	}

	public void OnHPChanged(bool show)
	{
		hpBar.value = battler.MaxHP > 0 ? (float)battler.HP / battler.MaxHP : 0f;
		bars.SetActive(show);
	}

	public void OnMPChanged()
	{
		mpBar.value = battler.MaxMP > 0 ? (float)battler.MP / battler.MaxMP : 0f;
	}

	/// <summary>
	/// Shows content over the head for bubbleTime seconds, coloured by what happened.
	/// </summary>
	public void Bubble(BubbleType type, string content)
	{
		GameObject bubble = Instantiate(bubbleLabel) as GameObject;
		GodUnityUtil.AddChild(bars, bubble);
		bubble.SetActive(true);
		bubble.SetLabelText(content, GetBubbleColor(type));
		StartCoroutine(DestroyBubble(bubble));
	}

	private IEnumerator DestroyBubble(GameObject bubble)
	{
		yield return new WaitForSeconds(bubbleTime);
		Destroy(bubble);
	}

	private static GodColor GetBubbleColor(BubbleType type)
	{
		switch (type)
		{
			case BubbleType.INJURED:
			case BubbleType.REDUCEMP:
				return GodColor.RED;
			case BubbleType.CURED:
			case BubbleType.ADDMP:
				return GodColor.GREEN;
			case BubbleType.CRIT:
				return GodColor.YELLOW;
			default:
				return GodColor.WHITE;
		}
	}
}
