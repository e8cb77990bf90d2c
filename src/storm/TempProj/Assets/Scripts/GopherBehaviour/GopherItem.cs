/*
 * Handles one clickable gopher item. Start finds the GopherCommonUI two parents up, hands it to a
 * MouseEventTrigger on the child button and caches the SkeletonAnimation. HitGopher plays the hit
 * locally and sends it to the network by object name. HitAnimation creates a hammer and, unless
 * the item is frozen, plays hit and then idle or die.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
public class GopherItem : MonoBehaviour 
{
	Button button;
	GopherCommonUI _FishingCommonUI;
	SkeletonAnimation _SkeletonAnimation;
	public bool isLife = true;
	bool isHigh;
	private void Start()
	{
		_FishingCommonUI = transform.parent.parent.GetComponent<GopherCommonUI>();
		button = transform.GetComponentInChildren<Button>();
		MouseEventTrigger mouseEvent = MethodManager.GetOrAddComponent<MouseEventTrigger>(button);
		mouseEvent._FishingCommonUI = _FishingCommonUI;
		_SkeletonAnimation = gameObject.GetComponentInChildren<SkeletonAnimation>();

	}
	public void HitGopher()
	{
		// A null player marks the local hit.
		HitAnimation (null);
		SingleLeon<NetWorkcCon>.Instance.SendGopherHit(gameObject.name, 0, 0, 0);
	}

	public void HitAnimation(RoomPlayer player)
	{
		if(isLife == false)
		{
			return;
		}
		// Only the two buttons named here get the high hammer.
		if(button.gameObject.name == "dishu10" ||  button.gameObject.name == "dishu11" )
		{
			isHigh = true;
		}else{
			isHigh = false;
		}
		_FishingCommonUI.CreateHammer (this.transform,isHigh,player);
		if(_SkeletonAnimation.AnimationName != "frozen")
		{
		StartCoroutine(HitEffect ());
		}
	}
	IEnumerator HitEffect()
	{
		_FishingCommonUI.PlayAnimation (this.gameObject,"hit",false);
		yield return new WaitForSeconds(0.2f);
		// isLife is read after the 0.2 s wait, so an item that died during the hit plays die
		// instead of idle.
		if (isLife == true) {
			_FishingCommonUI.PlayAnimation (this.gameObject,"idle",true);

		}else{
			_FishingCommonUI.PlayAnimation (this.gameObject, "die", false);
		}

	}

	void Update () {
	}
}
