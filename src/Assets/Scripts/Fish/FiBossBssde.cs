/*
 * Places a world boss from the BossManager snapshot instead of a per-fish snapshot. InitFish loads
 * the boss config row, sets animator speed from it and clears the one-shot flags. For PathType 2,
 * RefreshPosition only starts the "Swim" clip once at the snapshot's circle percent. Otherwise it
 * copies position, with Z taken from config, and rotation every call, and tracks the idle state.
 * Helper methods map collider binders to part indices.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;

public class FiBossbasde : bObjBase
{
	private TGopherBossConfig fishConfig;

	/// <summary>
	/// Both flags are cleared in InitFish, so a re-initialised boss repeats its first-time actions.
	/// </summary>
	private bool isPathFirstInit;
	private bool isIdlePlaying;

	protected override void OnEnable()
	{
		base.OnEnable();
	}

	public override void InitFish()
	{
		base.InitFish();
		FishScriptType = EnumFishScriptType.WorldBoss;
		fishConfig = TGopherBossHelper.GetRow(ConfigID);
		Array.ForEach(animators, a =>
		{
			a.speed = (float)fishConfig.AnimationSpeed;
		});

		JArray behaviours = fishConfig.Behaviour;
		JArray behaviourTimes = fishConfig.BehaviourTime;

		isPathFirstInit = false;
		isIdlePlaying = false;

	}

	public override void OnUpdate()
	{
		base.OnUpdate();
	}

	public override void RefreshPosition()
	{
		BossManager boss = RoomModule.GetBoss();
		if (boss != null)
		{
			BossSnapshotInfo info = boss.SnapshotInfo;

			if (fishConfig.PathType == 2)
			{
				if (!isPathFirstInit)
				{
					isPathFirstInit = true;
					// Layer -1 and a normalized time of circlePercent start the clip partway
					// through. This happens only on the first refresh, and after that the
					// animation runs on its own.
					animators[0].Play("Swim", -1, info.circlePercent);
				}
			}
			else 
			{
				Vector3 pos = GameObjTool.FishConvertToVector3(info.x, info.y, info.z);
				// The snapshot's z is replaced by the configured depth.
				pos.z = (float)fishConfig.Zposition;
				thisT.localPosition = pos;
				rotateT.localRotation = new Quaternion(info.qX, info.qY, info.qZ, info.qW);

				// Behaviour 2 fires "idle" once. Behaviour 1 clears the flag, so the next switch
				// to 2 fires it again.
				if (info.behaviour == 2 && !isIdlePlaying)
				{
					animators[0].SetTrigger("idle");
					isIdlePlaying = true;
				}

				if (info.behaviour == 1 && isIdlePlaying)
				{
					isIdlePlaying = false;
				}
			}

		}
	}

	public override void Hit(bool isPlayer)
	{

	}

	public List<int> GetVisibleParts()
	{
		List<int> result = new List<int>();
		foreach (FColliderbase item in binders)
		{
			Vector3 screenPos = SingleBratador<GameMainController>.Instance.MainCamera.WorldToScreenPoint(item.transform.position);
			// The Vector3 is converted to Vector2, so only the screen x and y are tested and depth
			// is ignored.
			if (Screen.safeArea.Contains(screenPos))
			{
				result.Add(item.GetPartIndex());
			}
		}
		return result;
	}

	public Transform GetPart(int partIndex)
	{
		// Part indices are 1-based: part 1 maps to binders[0].
		return binders[partIndex-1].transform;
	}

    public int GetPartIndex(FColliderbase binder)
    {
        FColliderbase p = null;
        // The loop does not break, so the last match wins. A binder that is not found yields 0.
        foreach (FColliderbase item in binders)
        {
            if (item == binder)
            {
                p = item;
            }
        }
        if (p != null)
        {
            return p.GetPartIndex();
        }
        return 0;
    }
}
