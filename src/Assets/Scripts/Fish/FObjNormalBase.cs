/*
 * Drives a normal fish's visuals from server snapshots. Each RefreshPosition copies the snapshot
 * position and scale onto the transform, picks a rotation style from FishConfig.Rotate, and fires
 * a one-time "idle" trigger once the fish's life share reaches idleTime. Hit flashes the materials
 * and throttles the hit animation. Freezing sets shader flags and stops the animators, and
 * OnEnable restores their speed.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class Fbinebase : NormalObj
{
	/// <summary>
	/// Every Animator under this object, cached once in Awake and driven together by each method
	/// below.
	/// </summary>
	Animator[] anims;

	void Awake()
	{
		thisT = transform;
		rotateT = thisT.Find("rotate");
		anims = GetComponentsInChildren<Animator>();
	}

	protected override void OnEnable()
	{
		if (null != anims && anims.Length > 0)
		{
			// Undoes a speed of 0 that CastFrozenEffect may have left on the animators.
			Array.ForEach(anims, a => { a.speed = 1; });
		}
		base.OnEnable();
	}

	public override void RefreshPosition()
	{
		RoomPlayModule module = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
		if (module != null)
		{
			ObjDemo fish = module.GetFishById(FishID);
			if (fish != null)
			{
				if (!idled)
				{
					ulong timestamp = TimeController.GetServerTimestamp();
					float lifePercent = fish.GetLifePercent((ulong)timestamp);
					if (lifePercent >= idleTime)
					{
						Array.ForEach(anims, a => { a.SetTrigger("idle"); });
						idled = true;
					}
				}
				Objshot shot = fish.SnapshotInfo;
				CheckRateState(shot.timeRate, shot.timeRateReason);
				Vector3 pos = GameObjTool.FishConvertToVector3(shot.x, shot.y, shot.z);
				// Compares the new x with the old one before it is overwritten: 1 when moving
				// right, -1 otherwise, including no movement. Example: old x 2, new x 5 gives 1,
				// so mode 1 sets a yaw of 150.
				int dir = pos.x > thisT.localPosition.x ? 1 : -1;
				thisT.localPosition = pos;
				// The rotation is only updated while timeRate is above 0; at 0 the last rotation
				// is kept.
				if (shot.timeRate > 0)
				{
					switch (FishConfig.Rotate)
					{
						case 0:
						default:
							rotateT.localRotation = new Quaternion(shot.qX, shot.qY, shot.qZ, shot.qW);
							break;
						//左右镜像
						case 1:
							rotateT.localEulerAngles = new Vector3(0, 150 * dir, 0);
							break;
						//180度旋转
						case 2:
							rotateT.localEulerAngles = new Vector3(0, 180, 0);
							break;
						case 3:
							rotateT.localEulerAngles = new Vector3(35, 110 * dir, -45 * dir);
							break;
					}
				}
				thisT.localScale = Vector3.one * shot.scale;
			}
		}
	}

	public override void Hit(bool isPlayer)
	{
		if (isPlayer && materials != null)
		{
			Array.ForEach(materials, m => { m.SetFloat("_Hit", 1); });
			CancelInvoke("ResetMaterialColor");
			Invoke("ResetMaterialColor", 0.2f);
		}

		// Cooldown example: with hitAnimCd 0.5 and the last hit at 3.0, a hit at 3.3 plays no
		// animation. hitAnimTime is also reset when the animation is forbidden.
		if (Time.time - hitAnimTime > hitAnimCd)
		{
			if (!hitAnimForbid)
			{
				Array.ForEach(anims, a =>
				{
					a.SetTrigger("hit");
				});
			}
			hitAnimTime = Time.time;
		}
		checkHitTalk();
	}

	protected override void CastFrozenEffect(bool isCast)
	{
		// Acts only on a change of state, so repeated calls with the same flag do nothing.
		if (isFreezing != isCast)
		{
			isFreezing = isCast;

			Array.ForEach(getMaterials(), m =>
			{
				m.SetFloat("_Texandice", isFreezing ? 1 : 0);
				m.SetFloat("_Vertex_offset", isFreezing ? 1 : 0);
			});

			Array.ForEach(anims, a =>
			{
				a.speed = isFreezing ? 0 : 1;
			});
		}
	}
}
