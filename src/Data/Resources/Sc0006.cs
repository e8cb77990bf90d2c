/*
 * Shows one announcement panel for an arriving fish or boss, then hides it and returns this object
 * to the spawn pool after a delay. Each Init overload picks a child panel, fills its texts if
 * needed, records it in curActiveRect and starts the hide coroutine with a per-type delay. Child
 * panels are looked up on first access and cached in their fields. The hide coroutine waits,
 * switches the recorded panel off, clears it and calls ObjSpawnManager.Unspawn on this transform,
 * so a reused pooled object starts with no panel marked active.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class faObjComeItem : MonoBehaviour
{
    /// <summary>
    /// Cache for the three world boss panels, filled on first access and indexed by boss config Id
    /// minus one.
    /// </summary>
    RectTransform[] rectWorldBoss;

    RectTransform boss;

    RectTransform boss_bomb_1;

    RectTransform boss_bomb_2;

    RectTransform specialFish;

    /// <summary>
    /// Panel turned on by the latest Init; hide switches it off and sets it back to null.
    /// </summary>
    RectTransform curActiveRect;

    RectTransform[] RectWorldBoss
    {
        get
        {
            if (object.ReferenceEquals(rectWorldBoss, null))
            {
                rectWorldBoss = new RectTransform[3];
                // Slots 0..2 are filled from children worldBoss_1..worldBoss_3. A missing child
                // leaves a null slot that is not searched again, because the array itself is now
                // cached.
                for (int i = 0; i < 3; i++)
                {
                    rectWorldBoss[i] = transform.Find(string.Format("worldBoss_{0}", i + 1)) as RectTransform;
                }
            }
            return rectWorldBoss;
        }
    }

    RectTransform Boss
    {
        get
        {
            if (object.ReferenceEquals(boss, null))
            {
                boss = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "boss");
            }
            return boss;
        }
    }

    RectTransform Boss_bomb_1
    {
        get
        {
            if (object.ReferenceEquals(boss_bomb_1, null))
            {
                boss_bomb_1 = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "boss_30");
            }
            return boss_bomb_1;
        }
    }

    RectTransform Boss_bomb_2
    {
        get
        {
            if (object.ReferenceEquals(boss_bomb_2, null))
            {
                boss_bomb_2 = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "boss_31");
            }
            return boss_bomb_2;
        }
    }

    RectTransform SpecialFish
    {
        get
        {
            if (object.ReferenceEquals(specialFish, null))
            {
                specialFish = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "specialFish");
            }
            return specialFish;
        }
    }

    public void Init(TGopherConfig fish)
    {
        // Hide delay in seconds. It stays 0 when no branch matches, so hide unspawns the object
        // without showing any panel.
        float num = 0f;
        if (fish.Id == 30)
        {
            Boss_bomb_1.gameObject.SetActive(true);
            curActiveRect = Boss_bomb_1;
            num = 3f;
        }
        else if (fish.Id == 31)
        {
            Boss_bomb_2.gameObject.SetActive(true);
            curActiveRect = Boss_bomb_2;
            num = 3f;
        }
        else if (fish.FishType == 6)
        {
            // The multiplier is shown only when MultipleView is 1. For example, Multiple 50 with
            // MultipleView 1 shows "50"; any other MultipleView shows "???".
            GameObjTool.GetTheChildComponent<Text>(Boss.gameObject, "txtFishMultiple").text = ((fish.MultipleView == 1) ? $"{fish.Multiple}" : "???");
            GameObjTool.GetTheChildComponent<Text>(Boss.gameObject, "txtFishName").text = string.Format(string.Format("[{0}]", fish.Name));
            Boss.gameObject.SetActive(true);
            curActiveRect = Boss;
            num = 2f;
        }
        else if (fish.FishType == 4)
        {
            GameObjTool.GetTheChildComponent<Text>(SpecialFish.gameObject, "txtFishName").text = string.Format(string.Format("[{0}]", fish.Name));
            SpecialFish.gameObject.SetActive(true);
            curActiveRect = SpecialFish;
            num = 2f;
        }
        StartCoroutine("hide", num);
    }

    public void Init(TGopherBossConfig boss)
    {
        // Id 1..3 maps to slots 0..2; an Id outside that range throws IndexOutOfRangeException.
        RectWorldBoss[boss.Id - 1].gameObject.SetActive(true);
        curActiveRect = RectWorldBoss[boss.Id - 1];
        float delay = 5f;
        StartCoroutine("hide", delay);
    }

    IEnumerator hide(float delay)
    {
        yield return new WaitForSeconds(delay);
        // Guards the case where no panel was chosen, as when the fish branch in Init matched
        // nothing.
        if (!object.ReferenceEquals(curActiveRect, null))
        {
            curActiveRect.gameObject.SetActive(false);
            curActiveRect = null;
        }
        // Returns the object to the pool only after its panel is switched off, so the next user
        // gets a clean object.
        SingleLeon<ObjSpawnManager>.Instance.Unspawn(transform);
    }
}
