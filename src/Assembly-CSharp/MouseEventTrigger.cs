/*
 * Turns pointer input on a button into hits on the GopherItem above it. Start registers listeners
 * on the EventTrigger; pointer down and up set and clear a held flag. While that flag is on,
 * Update repeats hits on the shared GameDefine.timelong countdown. Auto mode uses the same
 * countdown, and a clone mode sends hits from a coroutine. A manual press cancels all auto mode
 * through _FishingCommonUI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
[RequireComponent(typeof(EventTrigger))]
public class MouseEventTrigger : MonoBehaviour
{

    public GopherCommonUI _FishingCommonUI;
    int AutoHitCount = 0;
	bool IsAutoHit=false;
	bool IsCloneHiting=false;
    /// <summary>
    /// Wires one entry per pointer event into the EventTrigger; only PointerDown (HitGopher) and
    /// PointerUp (Func5) have bodies that act, the other three listeners are empty.
    /// </summary>
    void Start()
    {
        AutoHitCount = 0;
		Button targetButton = this.GetComponent<Button>();
		EventTrigger trigger = targetButton.gameObject.GetComponent<EventTrigger>();
		EventTrigger.Entry entry_PointerEnter = new EventTrigger.Entry();
		EventTrigger.Entry entry_PointerExit = new EventTrigger.Entry();
		EventTrigger.Entry entry_PointerDown = new EventTrigger.Entry();
		EventTrigger.Entry entry_PointerUp = new EventTrigger.Entry();
		EventTrigger.Entry entry_Drag = new EventTrigger.Entry();
		
		entry_Drag.eventID = EventTriggerType.Drag; 
		entry_PointerEnter.eventID = EventTriggerType.PointerEnter; 
		entry_PointerExit.eventID = EventTriggerType.PointerExit; 
		entry_PointerDown.eventID = EventTriggerType.PointerDown;
		entry_PointerUp.eventID = EventTriggerType.PointerUp;

		entry_Drag.callback = new EventTrigger.TriggerEvent();
		entry_Drag.callback.AddListener(Func1);
		trigger.triggers.Add(entry_Drag);
		
		entry_PointerEnter.callback = new EventTrigger.TriggerEvent();
		entry_PointerEnter.callback.AddListener(Func2);
		trigger.triggers.Add(entry_PointerEnter);
		
		entry_PointerExit.callback = new EventTrigger.TriggerEvent();
		entry_PointerExit.callback.AddListener(Func3);
		trigger.triggers.Add(entry_PointerExit);
		
		entry_PointerDown.callback = new EventTrigger.TriggerEvent();
		entry_PointerDown.callback.AddListener(HitGopher);
		trigger.triggers.Add(entry_PointerDown);
		
		entry_PointerUp.callback = new EventTrigger.TriggerEvent();
        entry_PointerUp.callback.AddListener(Func5);
		trigger.triggers.Add(entry_PointerUp);
    }
    private bool MouseHit = false;


    void Update()
    { 
		// While the pointer stays down, hits repeat through the countdown until Func5 clears
		// MouseHit.
		if (MouseHit && !GameDefine.IsClone)
        {
			CheckSendHit (false);
        }
		if(IsAutoHit && GameDefine.isAuto)
		{
			CheckSendHit (true);
		}
    }

	public void SetCloneHit(bool bl)
	{
		IsCloneHiting = bl;
		if (IsCloneHiting) {
			StartCoroutine (StartClone());
		}
	}

	/// <summary>
	/// Sends a hit immediately, then one every resetTime seconds, until SetCloneHit(false) clears
	/// the flag.
	/// </summary>
	IEnumerator StartClone()
	{
		while (IsCloneHiting) {
			SendHit();
			yield return new WaitForSeconds (GameDefine.resetTime);
		}
	}

	public void SetAutoHit(bool bl)
	{
		IsAutoHit = bl;
	}

	/// <summary>
	/// The countdown is static in GameDefine, so every caller drains the same timer. For auto hits,
	/// with autohitLimit 3, expiries 1 to 3 send hits; the 4th resets the count, turns auto off and
	/// adds a strong gopher instead of hitting.
	/// </summary>
	public void CheckSendHit(bool bl)
	{
		GameDefine.timelong -= Time.deltaTime;
		if (GameDefine.timelong <= 0)
		{
            
			GameDefine.timelong = GameDefine.resetTime;
			if(bl)
			{
				AutoHitCount++;
				if(AutoHitCount> GameDefine.autohitLimit)
				{
					AutoHitCount = 0;
					SetAutoHit(false);
					AddStrongGopher ();
					return;
				}
				
			}
			SendHit();
		}
	}

	void AddStrongGopher()
	{
		
		_FishingCommonUI.AddStrongGopher(this.gameObject);
	}


    #region Event_Method

    public void Func1(BaseEventData pointData)
    {
    }


    public void Func2(BaseEventData pointData)
    {


    }

    public void Func3(BaseEventData pointData)
    {

    }
    long GetTimeStamp()
    {
        // Milliseconds since year 1 (UTC), used only for differences between presses.
        return System.DateTime.UtcNow.Ticks / System.TimeSpan.TicksPerMillisecond;
    }
    public string GetTimeStamp2()
    {

        return System.Convert.ToInt64((System.DateTime.Now - new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();

    }
    void CancelAutoByHand()
    {
        _FishingCommonUI.CancelAllAuto();
    }
    /// <summary>
    /// While imgfill is partly filled, a press locks the parent object instead of hitting.
    /// </summary>
    public void HitGopher(BaseEventData pointData)
	{
        MouseHit = true;
        //手点击 按钮停止自动
        CancelAutoByHand();

		GameDefine.MouseHitp = true;
        if (_FishingCommonUI.imgfill.fillAmount > 0)
        {
            _FishingCommonUI.SetHandLock(this.transform.parent.gameObject);
            return;
        }
        // Throttles presses: with resetTime 0.5, a press 300 ms after the last accepted one is
        // dropped, and 500 ms or more is accepted.
        if (oldHitCode!=0)
        {
            curreHitCode=(GetTimeStamp() - oldHitCode);
            if (curreHitCode<GameDefine.resetTime*1000)
            {
                return;
            }
        }

        oldHitCode = GetTimeStamp();

        SendHit();

    }
    private long curreHitCode = 0;
    private long oldHitCode = 0;
    private void SendHit()
    {
        GetComponentInParent<GopherItem>().HitGopher();
    }
    /// <summary>
    /// Pointer up stops the held-repeat in Update.
    /// </summary>
    public void Func5(BaseEventData pointData)
    {
		GameDefine.MouseHitp = false;
		MouseHit = false;

        Debug.Log("抬起");

    }
    #endregion
}
