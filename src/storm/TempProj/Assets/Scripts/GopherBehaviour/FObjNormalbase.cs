/*
 * Drives one configured normal monster. InitFish reads its config row, turns the AnimControl list
 * into flags that suppress the hit, idle or death animation, and picks the life fraction at which
 * a random-time idle may fire. Each OnUpdate counts down the shared talk timer and calls checkIdle
 * until the single idle attempt has been made. RefreshPosition copies position, rotation and scale
 * from the room snapshot and passes its time rate to the freeze logic. Hit flashes the materials,
 * rate-limits the hit trigger and may start a hit talk, and RemoveFish adds a fire or lightning
 * effect. Because idle and hit talk share talkingTime, a hit talk never starts while another talk
 * is still running.
 */
using System;
using System.Linq;
using UnityEngine;

using DG.Tweening;

using Newtonsoft.Json.Linq;


/// <summary>
/// 普通怪物（渔机）脚本
/// 写最基本的记录组件实例
/// </summary>
public class FObjNormalbase : bObjBase
{
    /// <summary>
    /// Filled by InitFish from ConfigID. OnUpdate skips the idle check while it is null, but Hit
    /// and RemoveFish read it directly, so InitFish must run first.
    /// </summary>
    private TGopherConfig fishConfig;  // 怪物配置

    private float hitAnimCd = 2.0f;  // 打击动画CD
    /// <summary>
    /// Time.time of the last hit that passed the cooldown. With a CD of 2, hits at 10.0, 11.5 and
    /// 12.1 pass, are skipped and pass again. Because it starts at 0, the first hit passes only
    /// once Time.time exceeds 2.
    /// </summary>
    private float hitAnimTime;
    /// <summary>
    /// These three flags are set in InitFish when the config AnimControl list contains the matching
    /// animation type.
    /// </summary>
    private bool hitAnimForbid;
    private bool idleAnimForbid;
    private bool deadAnimForbid;

    /// <summary>
    /// Current frozen look. It changes only through CastFrozenEffect, which ignores a repeat of the
    /// same value.
    /// </summary>
    private bool isFreezing;

    /// <summary>
    /// Set once the single idle attempt is decided, whether or not the roll succeeded. After that,
    /// OnUpdate stops calling checkIdle.
    /// </summary>
    private bool isIdlePlayed;  // 是否已进入idle动画
    /// <summary>
    /// Life-fraction threshold that the random-time idle mode waits for.
    /// </summary>
    private float idlePlayTime;

    /// <summary>
    /// Server timestamp of the last hit talk. It is compared against hitTimeJoin × 1000, and 0 lets
    /// the first hit talk pass the gap check.
    /// </summary>
    private ulong lastHitTalkTime;  //上次击打对话触发的时间

    /// <summary>
    /// Seconds left of the current talk. Both checkIdle and checkHit set it, and OnUpdate counts it
    /// down.
    /// </summary>
    private float talkingTime;

    protected override void OnEnable() {
        base.OnEnable();
        // Reset on every enable so a re-enabled instance gets a fresh idle attempt and no hit-talk
        // gap.
        isIdlePlayed = false;
        lastHitTalkTime = 0ul;
        talkingTime = 0;
    }

    public override void InitFish() {
        base.InitFish ();

        FishScriptType = EnumFishScriptType.Normal;

        fishConfig = TGopherHelper.GetRow (ConfigID);
        
        hitAnimForbid = false;
        idleAnimForbid = false;
        deadAnimForbid = false;
        // Each entry is parsed as an int through its string form, and each matching entry raises
        // one flag. For example, [1, 3] raises the flags whose enum values are 1 and 3.
        foreach (JToken type in fishConfig.AnimControl)
        {
            if (int.Parse(type.ToString()) == (int)EnumAnimationControlType.Hit)
                hitAnimForbid = true;
            if (int.Parse(type.ToString()) == (int)EnumAnimationControlType.Idle)
                idleAnimForbid = true;
            if (int.Parse(type.ToString()) == (int)EnumAnimationControlType.Dead)
                deadAnimForbid = true;
        }

        JArray idleInfo = fishConfig.Idle;
        // Entries of the Idle array are addressed by the positions named in EnumIdleType.
        float idleProbability = (float)idleInfo[(int)EnumIdleType.Probability];
        if (idleProbability > 0) {
            int idleRandType = (int)idleInfo [(int)EnumIdleType.IdleRandType];
            // RandTime draws a threshold between 0.2 and 0.8; other modes use 0. When the
            // probability is 0 or less, idlePlayTime is left untouched, but checkIdle returns
            // before reading it.
            if (idleRandType == (int)EnumIdleRand.RandTime) {
                idlePlayTime = UnityEngine.Random.Range (0.2f, 0.8f);
            } else {
                idlePlayTime = 0f;
            }
        }
    }

	public override void OnUpdate ()
	{
		base.OnUpdate ();

        // Counts down by frame time and may end slightly below 0; checkHit treats any value of 0
        // or less as free.
        if (talkingTime > 0)
            talkingTime -= Time.deltaTime;

        // In JoinTime mode this runs only until the first update that finds the snapshot. In
        // RandTime mode it runs until the life threshold is reached.
        if (IsValid() && !isIdlePlayed && !ReferenceEquals(fishConfig, null))
        {
            checkIdle();
        }
	}

	#region implemented abstract members of GopherBase

    /// <summary>
    /// 刷新怪物位置与角度
    /// </summary>
	public override void RefreshPosition ()
	{
        ObjDemo fish = RoomModule.GetFishById(FishID);
        // With no snapshot, nothing is updated and the monster keeps its last pose and scale.
        if (fish!=null)
        {
            Objshot ser = fish.SnapshotInfo;
            // Freeze state is applied before the pose, so the material and animator change on the
            // same refresh.
            CheckRateState(ser.timeRate, ser.timeRateReason);

		    Vector3 pos = GameObjTool.FishConvertToVector3 (ser.x,ser.y,ser.z);
		    // Direction is taken before localPosition is overwritten. Old x 3 and new x 5 give 1;
		    // no horizontal movement gives -1.
		    int fishDirect = (pos.x > thisT.localPosition.x) ? 1 : -1;
		    thisT.localPosition = pos;

		    // With a rate of 0 the rotation is left as it was, while position and scale are still
		    // applied.
		    if (ser.timeRate > 0) {  // 时间速率不为0表示没有被冻结，可以继续旋转
				switch (fishConfig.Rotate) {
				    case (int)EnumRotateType.Normal:
				    default:
					    rotateT.rotation = new Quaternion ((float)ser.qX, (float)ser.qY, (float)ser.qZ, (float)ser.qW);
					    break;
				    case (int)EnumRotateType.FixedRotate:  // 完美定角度旋转
				        // A view angle of 1 uses a pure yaw of ±150. Otherwise the model is also
				        // tilted -40 degrees about the x axis before the yaw.
				        if (GameDefine.RoomViewAngle == 1)  // 正面
				        {
				            rotateT.eulerAngles = new Vector3(0, fishDirect * 150, 0);
				        }
				        else  // 斜45度为150度
				        {
				            rotateT.rotation = Quaternion.AngleAxis(-40, Vector3.right) * Quaternion.Euler(0, fishDirect * 150, 0);
				        }
					    break;
				    case (int)EnumRotateType.Reversal:   // 180反转
					    rotateT.eulerAngles = new Vector3 (0, 180, 0);
		                break;
		            case (int)EnumRotateType.Spare:    // 备用,表现黄金传说打开角度
					    rotateT.eulerAngles = new Vector3 (35,110 * fishDirect, -45 * fishDirect);
					    break;
		            case (int)EnumRotateType.UseSnapshotRotateButUpAnd20:   // 用服务器的数据但是向上偏
                        if (GameDefine.RoomViewAngle == 1)  // 正面
                        {
                            rotateT.rotation = new Quaternion((float)ser.qX, (float)ser.qY, (float)ser.qZ, (float)ser.qW);
                        }
                        else
                        {
                            // The 20-degree tilt is multiplied on the left, so it is applied about
                            // the world x axis after the snapshot rotation.
                            rotateT.rotation =  Quaternion.AngleAxis(20, Vector3.right) *  
                                                new Quaternion((float)ser.qX, (float)ser.qY, (float)ser.qZ, (float)ser.qW);
                        }
			    break;
		        }
            }

			this.transform.localScale = Vector3.one * (float)ser.scale;
        }
	}

    /// <summary>
    /// 遭受攻击
    /// </summary>
	public override void Hit (bool isPlayer)
	{
		// 自己击中才有变色
		if (isPlayer && !ReferenceEquals (materials, null)) {
			// Only the player's own hit raises the flash value.
			Array.ForEach<Material> (materials, (m) => {
				m.SetFloat ("_Hit", 1);
			});
			// Cancelling first restarts the 0.2 s timer, so rapid hits keep the flash lit until
			// 0.2 s after the last one.
			CancelInvoke ("ResetMaterialColor");
			Invoke ("ResetMaterialColor", 0.2f);
		}

		// The timestamp is updated even when the hit animation is forbidden, so the cooldown also
		// governs that case.
		if (Time.time - hitAnimTime > hitAnimCd) {
			if (!hitAnimForbid) {
				Array.ForEach<Animator> (animators, (a) => {
					a.SetTrigger ("hit");
				});
			}
			hitAnimTime = Time.time;
		}

		// 检测触发被打击语言
		checkHit();
	}

    /// <summary>
    /// 移除怪物（无论死是未死）
    /// </summary>
    /// <param name="isPlayAnim">死亡时是否播放死亡动画</param>
    /// <param name="delay">放置延迟时间（用于播放死亡或碎裂动画）</param>
	public override void RemoveFish (bool isPlayAnim , float delay, int reason)
	{
        // The base method has the same guard, but this early return also keeps the effects below
        // from spawning a second time.
        if (isSuspended)  // 不执行重复的流程
        {
            return;
        }   
			
        isPlayAnim = deadAnimForbid ? false : isPlayAnim;

		// The base call sets isSuspended and schedules the unspawn after delay, so the effects
		// below run on an already invalid monster.
		base.RemoveFish (isPlayAnim,delay,  reason );
	
		// 播放渐变动画
        switch (reason) {
		    case (int)EnumRemoveReason.Death:
				// Kill特效
				Array.ForEach (materials, (m) => {
                    // Tweens the shader value to 0 over the same delay used for removal.
                    m.DOFloat(0, "_xiaosan", delay);
				});
		        //火焰特效
		        string resPath_01 = string.Empty;
		        // Only the little, middle and big types map to a prefab. Any other type leaves the
		        // path empty and spawns no effect.
		        switch (fishConfig.FishType)
		        {
		            case (int)EnumFishType.LittleFish:
			         resPath_01 = "Effect/" + "Eff_Littlefishfire";  // 火焰
                    break;
                    case (int)EnumFishType.MiddleFish:
			        resPath_01 = "Effect/" + "Eff_Mediumfishfire";  // 火焰
                    break;
                    case (int)EnumFishType.BigFish:
			        resPath_01 = "Effect/" + "Eff_Bigfishfire";  // 火焰
                    break;
		        }
		        if (!string.IsNullOrEmpty(resPath_01))
		        {
		            // 非BOSS
					var goPrefab_01 = SingInstance<ResourceManager>.Instance.LoadPrefab(resPath_01); 
					GameObject go_01 = SingleLeon<ObjSpawnManager>.Instance.Spawn(goPrefab_01, transform);
					// The effect lives exactly as long as the removal delay.
					MethodManager.GetOrAddComponent<LifeEffect>(go_01).LiveTime = delay;
		        }
		        break;
		    case (int)EnumRemoveReason.LowMatch:
		        //闪电特效
		        string resPath_02 = string.Empty;
		        switch(fishConfig.FishType)
		        {
				    case (int)EnumFishType.LittleFish:
					    resPath_02 = "Effect/" + "Eff_Littlefishshandian";  // 闪电

                        break;
                    case (int)EnumFishType.MiddleFish:
					    resPath_02 = "Effect/" + "Eff_Mediumfishshandian";  // 闪电
                      
                        break;
                    case (int)EnumFishType.BigFish:
					    resPath_02 = "Effect/" + "Eff_Bigfishshandian";  // 闪电
                        break;
		        }

		        if (!string.IsNullOrEmpty(resPath_02))
		        {
		            // 非BOSS
					var goPrefab_02 = SingInstance<ResourceManager>.Instance.LoadPrefab(resPath_02); 
					GameObject go_02 = SingleLeon<ObjSpawnManager>.Instance.Spawn(goPrefab_02, transform);
					MethodManager.GetOrAddComponent<LifeEffect>(go_02).LiveTime = delay;
                    // The lightning is offset to local z -1 under the monster.
                    go_02.transform.localPosition = new Vector3(0,0,-1);
		        }
		        break;
		}
	}

	#endregion

    /// <summary>
    /// 检查状态
    /// </summary>
    protected void CheckRateState(float timeRate, int reason)
    {
        // A rate of exactly 1 clears a freeze. Any other rate freezes only when the reason is
        // Frozen, so a rate of 0.5 for another reason leaves the state unchanged.
        if (timeRate == 1)
        {
            if (isFreezing)
            {
                CastFrozenEffect(false);
            }
        }
        else
        {
            if (reason == (int)EnumTimeRateReason.Frozen)  // 这是冰冻
            {
                CastFrozenEffect(true);
            }
        }
    }

    /// <summary>
    /// 施加冰冻效果
    /// </summary>
    protected virtual void CastFrozenEffect(bool isCast)
    {
        Debug.LogError(isCast+FishID.ToString()+this.name);
        // Acts only on a change of state. It sets both ice shader values and pauses the animators
        // while frozen.
        if (isFreezing != isCast)
        {
            isFreezing = isCast;

            Array.ForEach<Material>(materials, (m) =>
            {
                m.SetFloat("_Texandice", isFreezing ? 1 : 0 );
                m.SetFloat("_Vertex_offset", isFreezing ? 1 : 0 );

            });

            Array.ForEach<Animator>(animators, (a) => {
                a.speed = isFreezing ? 0 : 1;  // 动画暂停
            });
        }
    }

    /// <summary>
    /// 重置材质颜色
    /// </summary>
    protected override void ResetMaterialColor() {
        // While frozen, only the hit and kill values are reset and the ice values stay at 1.
        // Calling the base reset instead would clear the ice look after each 0.2 s hit flash.
        if (isFreezing) {
            Array.ForEach<Material>(materials, (m) =>
            {
                m.SetFloat("_Hit", 0);
                m.SetFloat("_xiaosan", 5);
                m.SetFloat("_Texandice", isFreezing ? 1 : 0 );
                m.SetFloat("_Vertex_offset", isFreezing ? 1 : 0 );
            });
        }
        else {
            base.ResetMaterialColor();
        }
    }

    /// <summary>
    /// 检查进入idle动画
    /// </summary>
    private void checkIdle()
    {
        RoomPlayModule room = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
        ObjDemo fish = room.GetFishById(FishID);
        // With no snapshot it returns without setting isIdlePlayed, so the check is retried on the
        // next update.
        if (ReferenceEquals(fish, null))
        {
            return;
        }

        JArray idleInfo = fishConfig.Idle;
        float idleProbability = (float)idleInfo[(int)EnumIdleType.Probability];
        if (idleProbability <= 0)
        {
            return;
        }

        int idleRandType = (int)idleInfo[(int)EnumIdleType.IdleRandType];
        float idleActionTime = (float)idleInfo[(int)EnumIdleType.IdleActionTime];
        JArray langIdList = (idleInfo[(int)EnumIdleType.LanguageID]) as JArray;

        // JoinTime rolls once on the first successful check. A failed roll still ends the idle
        // attempt.
        if (idleRandType == (int)EnumIdleRand.JoinTime)  // 加入时间
        {
            float rand = UnityEngine.Random.Range (0f, 1f);
			if (rand <= idleProbability) {
                if (langIdList.Count > 0)
                {
                    // Picks a random entry from the language list.
                    int index = Mathf.FloorToInt(UnityEngine.Random.Range(0f, langIdList.Count));
                    var langId = langIdList[index];
                    CreateTalk((int)langId, idleActionTime);

                    // Marks the monster as talking so checkHit skips until this talk's time runs
                    // out.
                    talkingTime = idleActionTime;
                }

                if (!idleAnimForbid)
                {
                    Array.ForEach<Animator>(animators, (a) =>
                    {
                        a.SetTrigger("idle");
                    });
                }
			}

			isIdlePlayed = true;
        }
        else  // 随机时间
        {
            ulong timestamp = TimeController.GetServerTimestamp();
            float lifePercent = fish.GetLifePercent(timestamp);
            // RandTime waits for the life fraction. With a threshold of 0.5, a reading of 0.4
            // leaves the attempt pending, and 0.55 makes the one roll.
            if (lifePercent >= idlePlayTime)
            {
                float rand = UnityEngine.Random.Range(0f, 1f);
                if (rand <= idleProbability)
                {
                    if (langIdList.Count > 0)
                    {
                        int index = Mathf.FloorToInt(UnityEngine.Random.Range(0f, langIdList.Count));
                        var langId = langIdList[index];
                        CreateTalk((int)langId, idleActionTime);

                        talkingTime = idleActionTime;
                    }

                    if (!idleAnimForbid)
                    {
                        Array.ForEach<Animator>(animators, (a) =>
                        {
                            a.SetTrigger("idle");
                        });
                    }
                }

                isIdlePlayed = true;
            }
        }
    }

    /// <summary>
    /// 检查进入HIT动画
    /// </summary>
    private void checkHit()
    {
        // A running idle or hit talk blocks a new hit talk.
        if (talkingTime > 0)  // 说话时不重复检查
        {
            return;
        }

        JArray hitInfo = fishConfig.Hit;
        float hitProbability = (float)hitInfo[(int)EnumHitType.Probability];
        if (hitProbability <= 0)
        {
            return;
        }

        float hitTimeJoin = (float)hitInfo[(int)EnumHitType.TimeJoin];
        float hitActionTime = (float)hitInfo[(int)EnumHitType.HitActionTime];
        JArray langIdList = (hitInfo[(int)EnumHitType.LanguageID]) as JArray;

        ulong timestamp = TimeController.GetServerTimestamp();
        // For example, with hitTimeJoin 3 a new hit talk needs more than 3000 timestamp units
        // since the last one.
        if ((timestamp - lastHitTalkTime) > hitTimeJoin * 1000)
        {
            float rand = UnityEngine.Random.Range(0f, 1f);
            if (rand <= hitProbability && langIdList.Count > 0)
            {
                int index = Mathf.FloorToInt(UnityEngine.Random.Range(0f, langIdList.Count));
                var langId = langIdList[index];
                CreateTalk((int)langId, hitActionTime);

                talkingTime = hitActionTime;

                // Updated only when a talk is actually created, so a failed roll does not restart
                // the gap.
                lastHitTalkTime = timestamp;
            }
        }
    }
}
