/*
 * Drives one normal-type creature on the client from its config row and the room module's
 * snapshots. InitFish reads the animation bans and the idle timing, RefreshPosition copies
 * position, rotation and scale from the latest snapshot, and OnUpdate counts down the talk timer
 * and polls checkIdle until the idle reaction has fired once. Hit flashes the materials,
 * rate-limits the hit animation and may start a talk through checkHit; talkingTime, set by
 * checkIdle and checkHit, stops a hit talk from starting while another talk runs. RemoveFish adds
 * bomb or chain-reaction effects to the base removal, and CheckRateState switches the frozen look
 * on and off.
 */
using UnityEngine;
using DG.Tweening;
using System;
using Newtonsoft.Json.Linq;


public class GopherNormal : GopherBase
{
    /// <summary>
    /// Looked up by ConfigID in InitFish. OnUpdate checks it for null before the idle check, but
    /// RefreshPosition, checkHit and RemoveFish read it directly, so InitFish must run before them.
    /// </summary>
    private TGopherConfig fishConfig = null;
    /// <summary>
    /// Minimum seconds between hit animation triggers, measured against hitAnimTime with Time.time.
    /// With 2, a burst of hits inside one second plays the animation only once.
    /// </summary>
    private float hitAnimCd = 2f;
    private float hitAnimTime = 0f;
    /// <summary>
    /// The three forbid flags are set in InitFish when the config's AnimControl list names that
    /// animation type. A set flag suppresses the hit or idle trigger, or the death animation in
    /// RemoveFish.
    /// </summary>
    private bool hitAnimForbid = false;
    private bool idleAnimForbid = false;
    private bool deadAnimForbid = false;
    /// <summary>
    /// Lets CastFrozenEffect act only on a change of state, and lets ResetMaterialColor restore the
    /// frozen look after a hit flash.
    /// </summary>
    private bool isFreezing = false;
    /// <summary>
    /// Once true, OnUpdate stops calling checkIdle, so the idle reaction happens at most once per
    /// enable.
    /// </summary>
    private bool isIdlePlayed = false;
    /// <summary>
    /// Life fraction, compared with GetLifePercent, after which a timed idle may roll. It is random
    /// in 0.2 to 0.8 for idle type 1.
    /// </summary>
    private float idlePlayTime = 0f;
    /// <summary>
    /// Server timestamp of the last hit talk. Starting at 0 means the first eligible hit always
    /// passes the retry check.
    /// </summary>
    private ulong lastHitTalkTime = 0;
    /// <summary>
    /// Seconds left on the current talk. OnUpdate counts it down, and checkHit refuses to start a
    /// talk while it is positive.
    /// </summary>
    private float talkingTime = 0f;

    /// <summary>
    /// Clears idle and talk state so that a re-enabled object starts with no idle played and no
    /// hit-talk cooldown.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        this.isIdlePlayed = false;
        this.lastHitTalkTime = 0;
        this.talkingTime = 0f;
    }

    public override void InitFish()
    {
        base.InitFish();

        FishScriptType = EnumFishScriptType.Normal;

        fishConfig = TGopherHelper.GetRow(ConfigID);

        hitAnimForbid = false;
        idleAnimForbid = false;
        deadAnimForbid = false;
        // Each entry is converted to a string and parsed as an int before it is compared with the
        // animation enum. An entry that is not an integer makes int.Parse throw.
        foreach (var hope in fishConfig.AnimControl)
        {
            if (int.Parse(hope.ToString()) == (int)EnumFishAnimType.hit)
            {
                hitAnimForbid = true;
            }

            if (int.Parse(hope.ToString()) == (int)EnumFishAnimType.idle)
            {
                idleAnimForbid = true;
            }
            if (int.Parse(hope.ToString()) == (int)EnumFishAnimType.dead)
            {
                deadAnimForbid = true;
            }
        }

        // The idle array is read by index: [0] is the probability, [1] the idle type, [2] the talk
        // duration and [3] an array of talk ids (see checkIdle). Type 1 waits for a random life
        // fraction; any other type uses 0.
        var idleArr = fishConfig.Idle;
        float probability = (float)idleArr[0];
        if (probability > 0)
        {
            int idleType = (int)idleArr[1];
            if (idleType == 1)
            {
                idlePlayTime = UnityEngine.Random.Range(0.2f, 0.8f);
            }
            else
            {
                idlePlayTime = 0f;
            }
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (talkingTime > 0f)
        {
            talkingTime -= Time.deltaTime;
        }

        if (IsValid() && isIdlePlayed == false && object.ReferenceEquals(fishConfig, null) == false)
        {
            checkIdle();
        }
    }

    public override void RefreshPosition()
    {
        // If the room has no record for this FishID, the transform is left as it is.
        ObjDemo cur = RoomModule.GetFishById(this.FishID);
        if (cur != null)
        {
            Objshot shot = cur.SnapshotInfo;

            CheckRateState(shot.timeRate, shot.timeRateReason);

            Vector3 pos = GameObjTool.FishConvertToVector3(shot.x, shot.y, shot.z);

            // Travel direction: 1 when the new x is right of the current local x, otherwise -1,
            // which includes no movement. It must be read before localPosition is overwritten.
            int anginVec = (pos.x > thisT.localPosition.x) ? 1 : -1;

            thisT.localPosition = pos;

            // Rotation is updated only while the time rate is positive. At a rate of 0 or below
            // the creature keeps its last facing, while position and scale still update.
            if (shot.timeRate > 0)
            {
                // Default and unknown values use the snapshot quaternion. Yaw faces ±150° by
                // travel direction, and Angle uses the snapshot quaternion; both add an X tilt
                // unless RoomViewAngle is 1. Turn always faces 180°, and Shrug mirrors its tilt by
                // direction.
                switch (fishConfig.Rotate)
                {
                    case (int)DebugLibrary.Enum.EnumFishDirection.Default:
                    default:
                        rotateT.rotation = new Quaternion(shot.qX, shot.qY, shot.qZ, shot.qW);
                        break;
                    case (int)DebugLibrary.Enum.EnumFishDirection.Yaw:
                        if (GameDefine.RoomViewAngle == 1)
                        {
                            // Example: moving right gives anginVec 1 and a yaw of 150°; moving
                            // left gives -150°.
                            rotateT.eulerAngles = new Vector3(0f, anginVec * 150, 0);
                        }
                        else
                        {
                            rotateT.rotation = Quaternion.AngleAxis(-40, Vector3.right) * Quaternion.Euler(0f, anginVec * 150, 0f);
                        }

                        break;
                    case (int)DebugLibrary.Enum.EnumFishDirection.Turn:
                        rotateT.eulerAngles = new Vector3(0f, 180f, 0f);
                        break;
                    case (int)DebugLibrary.Enum.EnumFishDirection.Shrug:
                        rotateT.eulerAngles = new Vector3(35f, 110f * anginVec, -45f * anginVec);
                        break;
                    case (int)DebugLibrary.Enum.EnumFishDirection.Angle:
                        if (GameDefine.RoomViewAngle == 1)
                        {
                            rotateT.rotation = new Quaternion(shot.qX, shot.qY, shot.qZ, shot.qW);
                        }
                        else
                        {
                            rotateT.rotation = Quaternion.AngleAxis(20, Vector3.right) * new Quaternion(shot.qX, shot.qY, shot.qZ, shot.qW);
                        }
                        break;
                }
            }

            this.transform.localScale = Vector3.one * shot.scale;
        }
    }

    public override void Hit(bool isPlayer)
    {
        // Only player hits flash the _Hit value. Cancelling and rescheduling the reset keeps the
        // flash on until 0.2 s after the last hit in a burst.
        if (isPlayer && materials != null)
        {
            Array.ForEach(materials, m => m.SetFloat("_Hit", 1f));
            CancelInvoke("ResetMaterialColor");
            Invoke("ResetMaterialColor", 0.2f);
        }

        // hitAnimTime is updated even when the hit animation is forbidden, so the cooldown window
        // still restarts.
        if (Time.time - hitAnimTime > hitAnimCd)
        {
            if (hitAnimForbid == false)
            {
                Array.ForEach(animators, a => a.SetTrigger("hit"));
            }

            hitAnimTime = Time.time;
        }

        // The talk check runs on every hit, whatever the animation cooldown; it keeps its own
        // retry window.
        checkHit();
    }

    public override void RemoveFish(bool isPlayAnim, float delay, int reason)
    {
        // A suspended creature skips both the base removal and the death effects.
        if (isSuspended)
        {
            return;
        }

        // A forbidden death animation overrides the caller's request.
        isPlayAnim = (deadAnimForbid == true) ? false : isPlayAnim;

        base.RemoveFish(isPlayAnim, delay, reason);

        switch (reason)
        {
            case (int)EnumFishDieType.Bomb:
                {
                    // Tweens each material's _xiaosan value to 0 over the removal delay.
                    Array.ForEach(materials, m => m.DOFloat(0f, "_xiaosan", delay));

                    string path = string.Empty;
                    // The effect prefab depends on the size class, and other fish types get no
                    // effect. The spawned effect is parented to this transform and lasts delay
                    // seconds through LifeEffect.
                    switch (fishConfig.FishType)
                    {
                        case (int)EnumFishType.Small:
                            path = string.Format("{0}Eff_Littlefishfire", "Effect/");
                            break;
                        case (int)EnumFishType.Medium:
                            path = string.Format("{0}Eff_Mediumfishfire", "Effect/");
                            break;
                        case (int)EnumFishType.Big:
                            path = string.Format("{0}Eff_Bigfishfire", "Effect/");
                            break;
                        default:
                            break;
                    }

                    if (string.IsNullOrEmpty(path) == false)
                    {
                        GameObject dir = ResourceManager.Instance.LoadPrefab(path);
                        GameObject go = ObjSpawnManager.Instance.Spawn(dir, this.transform);
                        go.GetOrAddComponent<LifeEffect>().LiveTime = delay;
                    }
                    break;
                }
            case (int)EnumFishDieType.ChainReaction:
                {
                    string path = string.Empty;
                    switch (fishConfig.FishType)
                    {
                        case (int)EnumFishType.Small:
                            path = string.Format("{0}Eff_Littlefishshandian", "Effect/");
                            break;
                        case (int)EnumFishType.Medium:
                            path = string.Format("{0}Eff_Mediumfishshandian", "Effect/");
                            break;
                        case (int)EnumFishType.Big:
                            path = string.Format("{0}Eff_Bigfishshandian", "Effect/");
                            break;
                        default:
                            break;
                    }

                    if (string.IsNullOrEmpty(path) == false)
                    {
                        GameObject dir = ResourceManager.Instance.LoadPrefab(path);
                        GameObject go = ObjSpawnManager.Instance.Spawn(dir, this.transform);
                        go.GetOrAddComponent<LifeEffect>().LiveTime = delay;

                        // The chain-reaction effect is moved one unit along negative local z.
                        go.transform.localPosition = new Vector3(0f, 0f, -1f);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// A rate of exactly 1 clears any freeze. Any other rate freezes only when the reason is Ice,
    /// so a slowdown for another reason leaves the freeze state unchanged.
    /// </summary>
    protected void CheckRateState(float timeRate, int reason)
    {
        if (timeRate == 1f)
        {
            if (this.isFreezing == true)
            {
                CastFrozenEffect(false);
            }
            return;
        }

        if (reason == (int)EnumFishRateReason.Ice)
        {
            //冰冻
            CastFrozenEffect(true);
        }
    }

    /// <summary>
    /// Applies or removes the frozen look: _Texandice and _Vertex_offset set to 1 or 0, and
    /// animator speed set to 0 or 1. Materials and animators change only when isCast differs from
    /// the current state.
    /// </summary>
    protected virtual void CastFrozenEffect(bool isCast)
    {
        Debug.LogError(isCast + FishID.ToString() + this.name);
        if (this.isFreezing != isCast)
        {
            this.isFreezing = isCast;
            Array.ForEach(materials, m =>
            {
                m.SetFloat("_Texandice", isFreezing == true ? 1 : 0);
                m.SetFloat("_Vertex_offset", isFreezing == true ? 1 : 0);
            }); ;
            Array.ForEach(animators, a => a.speed = (isFreezing == true) ? 0 : 1);
        }
    }

    /// <summary>
    /// Runs 0.2 s after a hit flash. While frozen, it clears _Hit but reapplies the ice values and
    /// sets _xiaosan to 5 instead of doing the base reset.
    /// </summary>
    protected override void ResetMaterialColor()
    {
        if (this.isFreezing == true)
        {
            Array.ForEach(materials, m =>
            {
                m.SetFloat("_Hit", 0f);
                m.SetFloat("_xiaosan", 5f);
                m.SetFloat("_Texandice", isFreezing == true ? 1 : 0);
                m.SetFloat("_Vertex_offset", isFreezing == true ? 1 : 0);
            });
        }
        else
        {
            base.ResetMaterialColor();
        }
    }

    private void checkIdle()
    {
        // If the room has no record for this FishID, it returns without setting isIdlePlayed, so
        // it tries again on the next update.
        var iRoom = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
        ObjDemo cur =iRoom.GetFishById(FishID);
        if (object.ReferenceEquals(cur, null))
        {
            return;
        }

        JArray idleArr = fishConfig.Idle;
        float probability = (float)idleArr[0];
        if (probability <= 0)
        {
            return;
        }

        int idleType = (int)idleArr[1];
        float time = (float)idleArr[2];
        JArray feed = idleArr[3] as JArray;

        // Type 0 rolls once right away. isIdlePlayed is set whether or not the roll succeeds, so
        // there is only one chance per enable.
        if (idleType == 0)
        {
            //直接播放模式
            float rate = UnityEngine.Random.Range(0f, 1);
            if (rate <= probability)
            {
                if (feed.Count > 0)
                {
                    // Picks a random talk id. Example: with 3 ids, a roll of 1.7 floors to index
                    // 1.
                    var index = Mathf.FloorToInt(UnityEngine.Random.Range(0f, feed.Count));
                    var feedId = (int)feed[index];
                    CreateTalk(feedId, time);
                    talkingTime = time;
                }

                if (idleAnimForbid == false)
                {
                    Array.ForEach(animators, a => a.SetTrigger("idle"));
                }
            }
            isIdlePlayed = true;
        }
        else
        {
            // Other types wait for the life fraction. Example: with idlePlayTime 0.5, the single
            // roll happens on the first update after half the life has passed.
            ulong serverTimestamp = TimeController.GetServerTimestamp();
            float passedPercent = cur.GetLifePercent(serverTimestamp);
            if (passedPercent >= idlePlayTime)
            {
                float rate = UnityEngine.Random.Range(0f, 1);
                if (rate <= probability)
                {
                    if (feed.Count > 0)
                    {
                        var index = Mathf.FloorToInt(UnityEngine.Random.Range(0f, feed.Count));
                        var feedId = (int)feed[index];
                        CreateTalk(feedId, time);
                        talkingTime = time;
                    }

                    if (idleAnimForbid == false)
                    {
                        Array.ForEach(animators, a => a.SetTrigger("idle"));
                    }
                }
                isIdlePlayed = true;
            }
        }
    }

    private void checkHit()
    {
        // A talk already running blocks a new hit talk.
        if (talkingTime > 0f)
        {
            return;
        }

        // Read by index: [0] is the probability, [1] the retry seconds, [2] the talk duration and
        // [3] the talk ids.
        JArray hurtArr = fishConfig.Hit;
        float probability = (float)hurtArr[0];
        if (probability <= 0)
        {
            return;
        }

        float retryTime = (float)hurtArr[1];
        float time = (float)hurtArr[2];
        JArray feed = hurtArr[3] as JArray;

        ulong serverTimestamp = TimeController.GetServerTimestamp();
        // Timestamps are compared in milliseconds. Example: with retryTime 3, a new hit talk needs
        // more than 3000 ms since the last one.
        if (serverTimestamp - lastHitTalkTime > (retryTime) * 1000f)
        {
            var rate = UnityEngine.Random.Range(0f, 1);
            if (rate <= probability && feed.Count > 0)
            {
                var index = Mathf.FloorToInt(UnityEngine.Random.Range(0f, feed.Count));
                var feedId = (int)feed[index];
                CreateTalk(feedId, time);
                talkingTime = time;

                // Only a talk that actually starts resets the window, so a failed roll allows
                // another try on the next hit.
                lastHitTalkTime = serverTimestamp;
            }
        }
    }
}
