/*
 * Animates one digit rolling upward from an old value to a new one, using two sprites that take
 * turns. Call InitValue, then UpdateValue, then ShowAnime. The fiber tweens one sprite out to endY
 * while the other moves in, and OnComplete parks the departed sprite at startY for its next turn.
 */
using UnityEngine;
using System;
using System.Collections;
using Holoville.HOTween;
using bralania.god.fighter;
using bralania.god.common;

public class PowerNumController : MonoBehaviour {
	public UISprite numIcon1;
	public UISprite numIcon2;
	
	private int oldValue;
	private int newValue;
	private float middleY;
	private uint animeID;
	
	private float deltaTime = 0.3f;
	private float startY = -30;
	private float endY = 30;
	
	void OnEnable()
	{
		Vector3 vec = numIcon1.gameObject.transform.localPosition;
		vec.y = 0;
		numIcon1.gameObject.transform.localPosition = vec;
		
		vec.y = startY;
		numIcon2.gameObject.transform.localPosition = vec;
	}
	
	void OnDisable()
	{
		if(animeID > 0)
		{
			God.StopFiber(animeID);
			animeID = 0;
		}
	}
	
	public string Prefix
	{
		set; get;
	}
	
	public void InitValue(string value)
	{
		oldValue = Convert.ToInt32(value);

		numIcon1.spriteName = Prefix + value;
	}
	
	public void UpdateValue(string value)
	{
		newValue = Convert.ToInt32(value);
		// 0 is treated as 10 so a roll ending on 0 counts whole steps: from 3, a newValue of 10
		// gives 7 steps, and the wrap leaves the digit at 0.
		if(newValue == 0) 
			newValue = 10;
	}
	
	public void ShowAnime()
	{
		if(animeID > 0)
		{
			God.StopFiber(animeID);
			animeID = 0;
		}
		
		// Any running roll is stopped first so two fibers never move the same sprites.
		animeID = God.RunFiber(new Func<IEnumerator>(DoAnime));
	}
	
	IEnumerator DoAnime()
	{
		int alter = 0;
		if(newValue >= oldValue)
			alter = newValue - oldValue;
		else
		   alter = newValue - oldValue + 10;
		
		// The total 0.3 seconds is split evenly across the steps, 0.1 each for three steps.
		float times = deltaTime/alter;
		for(int i=0; i<alter; i++)
		{
			UISprite sprite1 = numIcon1;
			UISprite sprite2 = numIcon2;
			// Even steps roll numIcon1 out and bring numIcon2 in; odd steps swap the roles.
			if(i%2 == 0)
			{
				sprite1 = numIcon1;
				sprite2 = numIcon2;
			}
			else
			{
				sprite1 = numIcon2;
				sprite2 = numIcon1;
			}
			
			
			sprite1.spriteName = Prefix + oldValue;
			
			Vector3 position = sprite1.gameObject.transform.localPosition;
			position.y = endY;
			TweenParms tp = new TweenParms();
			tp.Prop("localPosition", position);
			tp.OnComplete(OnComplete, sprite1.gameObject);
			HOTween.To(sprite1.gameObject.transform, times, tp);
			
			oldValue++;
			if(oldValue >= 10)
				oldValue -= 10;
			
			sprite2.spriteName = Prefix + oldValue;
			
			position.y = middleY;
			tp = new TweenParms();
			tp.Prop("localPosition", position);
			HOTween.To(sprite2.gameObject.transform, times, tp);
			
			
			yield return new WaitForSeconds(times);
		}
	}
	
	void OnComplete(TweenEvent args)
	{
		// The sprite's GameObject was passed as the OnComplete parameter in DoAnime.
		GameObject go = (GameObject)((object[])args.parms)[0];
		Vector3 position = go.transform.localPosition;
		position.y = startY;
		go.transform.localPosition = position;
	}
}
