/*
 * Drives one fish view from the room's server-side fish data. Each OnUpdate call, while the fish
 * is neither dead nor suspended, runs RefreshPosition. That method reads the fish's snapshot from
 * RoomPlayModule and sets position, rotation, scale and freeze state, plus a one-time switch to an
 * idle animation. Hit flashes the materials and fires a hit animation limited by a cooldown.
 * RemoveFish and FunctionalRemove end the fish and hand it back to ObjSpawnManager after a delay.
 * OnEnable resets the per-life flags, timers and material values each time the object is enabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;
using Newtonsoft.Json.Linq;

public class NormalObj : MonoBehaviour
{
    public int FishID { get; set; }

    public int ConfigID { get; set; }

    /// <summary>
    /// RefreshPosition reads Rotate and FunctionalRemove reads FishType from this row. InitFish
    /// looks up its own row by ConfigID and never assigns this property, so callers must set it
    /// before those methods run.
    /// </summary>
    public TGopherConfig FishConfig { get; set; }

    protected Transform thisT;
    /// <summary>
    /// Holds the child named "rotate" when one exists, otherwise the root itself (see Awake), so
    /// the rotation code works either way.
    /// </summary>
    protected Transform rotateT;
    private Animator anim;
    /// <summary>
    /// Renderer.material hands back a material instance for each renderer, so shader changes here
    /// affect only this fish.
    /// </summary>
    protected Material[] materials;
    /// <summary>
    /// Hit animation cooldown in seconds. With hitAnimTime starting at 0, a hit at time 5 plays; a
    /// hit at 6.5 does not (1.5 is not over 2); a hit at 7.1 does.
    /// </summary>
    protected float hitAnimCd = 2f;
    protected float hitAnimTime = 0f;
    /// <summary>
    /// Set when the config's AnimControl list contains 2. It blocks the hit trigger, but the
    /// cooldown still restarts.
    /// </summary>
    protected bool hitAnimForbid;
    protected bool isFreezing;
    public bool isDead;
    public bool isSuspended;
    /// <summary>
    /// idleTime is a random threshold from 0.2 to 0.8, drawn on each enable and compared with the
    /// fish's life percent. idled records that the idle trigger has already fired.
    /// </summary>
    protected float idleTime;
    protected bool idled;

    private bool isSpawnTalked;
    private ulong lastHitTalkTime;
    private float talkingTime;


    private void Awake()
    {
        this.thisT = this.transform;
        this.rotateT = this.thisT.Find("rotate");
        this.anim = this.GetComponent<Animator>();
        if (null == this.rotateT)
        {
            this.rotateT = this.thisT;
        }
    }

    /// <summary>
    /// ConfigID must be set first. With no matching row, the materials and hitAnimForbid keep their
    /// previous values.
    /// </summary>
    public void InitFish()
    {
        TGopherConfig configData = TGopherHelper.GetRow(this.ConfigID);
        if (configData != null)
        {
            Renderer[] renderers = transform.GetComponentsInChildren<Renderer>();
            materials = new Material[renderers.Length];
            for (int i = 0; i < renderers.Length; i++)
            {
                materials[i] = renderers[i].material;
            }

            hitAnimForbid = false;
            foreach (JToken data in configData.AnimControl)
            {
                // Each entry is parsed as an int, so a non-numeric entry throws FormatException.
                // Any entry equal to 2 forbids the hit animation.
                if (int.Parse(data.ToString()) == 2)
                {
                    hitAnimForbid = true;
                }
            }
        }
    }

    /// <summary>
    /// Fills the materials lazily, the same way InitFish does, so the freeze effect still works if
    /// InitFish never ran or found no row.
    /// </summary>
    protected Material[] getMaterials()
    {
        if (object.ReferenceEquals(this.materials, null))
        {
            Renderer[] renderers = this.transform.GetComponentsInChildren<Renderer>();
            this.materials = new Material[renderers.Length];
            for (int i = 0; i < renderers.Length; i++)
            {
                this.materials[i] = renderers[i].material;
            }
        }
        return this.materials;
    }

    protected virtual void OnEnable()
    {
        this.isDead = false;
        this.isSuspended = false;
        this.thisT.localScale = Vector3.one;
        if (this.anim)
        {
            this.anim.speed = 1f;
        }
        this.ResetMaterialColor();
        // A new threshold on each enable means fish from the same batch do not all switch to idle
        // together.
        idleTime = UnityEngine.Random.Range(0.2f, 0.8f);
        idled = false;

        this.isSpawnTalked = false;
        this.lastHitTalkTime = 0;
        this.talkingTime = 0f;
    }

    public virtual void RefreshPosition()
    {
        RoomPlayModule roomModule = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
        // With no module or no matching fish the view stays where it was.
        if (null != roomModule)
        {
            ObjDemo fish = roomModule.GetFishById(this.FishID);
            if (null != fish)
            {
                if (!idled)
                {
                    ulong curTime = TimeController.GetServerTimestamp();
                    float lifePercent = fish.GetLifePercent(curTime);
                    // For example, with idleTime 0.5 the "idle" trigger fires on the first refresh
                    // where GetLifePercent returns at least 0.5, and never again in this life.
                    if (lifePercent >= idleTime)
                    {
                        anim.SetTrigger("idle");
                        idled = true;
                    }
                }

                Objshot info = fish.SnapshotInfo;
                CheckRateState(info.timeRate, info.timeRateReason);
                Vector3 pos = GameObjTool.FishConvertToVector3(info.x, info.y, info.z);
                // The direction is the sign of the x movement since the last refresh, taken before
                // the position is overwritten. Standing still or moving left gives -1.
                int directionX = pos.x > thisT.localPosition.x ? 1 : -1;
                thisT.localPosition = pos;
                // Rotation changes only while timeRate is above 0. At rate 0 the fish keeps its
                // last facing, but position and scale still update.
                if (info.timeRate > 0f)
                {
                    // Mode 0 and any unknown value use the snapshot quaternion. Mode 1 turns the
                    // yaw to plus or minus 150 by direction. Mode 2 fixes the yaw at 180. Mode 3
                    // applies a tilt mirrored by direction: moving right gives (35, 110, -45) and
                    // moving left gives (35, -110, 45).
                    switch ((int)this.FishConfig.Rotate)
                    {
                        case 0:
                        default:
                            this.rotateT.localRotation = new Quaternion(info.qX, info.qY, info.qZ, info.qW);
                            break;
                        case 1:
                            this.rotateT.localEulerAngles = new Vector3(0f, directionX * 150, 0f);
                            break;
                        case 2:
                            this.rotateT.localEulerAngles = new Vector3(0f, 180f, 0f);
                            break;
                        case 3:
                            this.rotateT.localEulerAngles = new Vector3(35f, 110 * directionX, -45 * directionX);
                            break;
                    }
                }
                base.transform.localScale = Vector3.one * info.scale;
            }
        }
    }

    /// <summary>
    /// Only player hits flash the materials. Each new flash cancels the pending reset and restarts
    /// the 0.2 s timer. The cooldown check below applies to every hit.
    /// </summary>
    public virtual void Hit(bool isPlayer)
    {
        if (isPlayer)
        {
            if (materials != null)
            {
                Array.ForEach<Material>(materials, m => m.SetFloat("_Hit", 1f));
                this.CancelInvoke("ResetMaterialColor");
                this.Invoke("ResetMaterialColor", 0.2f);
            }
        }
        if (Time.time - this.hitAnimTime > this.hitAnimCd)
        {
            if (!this.hitAnimForbid)
            {
                anim.SetTrigger("hit");
            }
            this.hitAnimTime = Time.time;
        }
        this.checkHitTalk();
    }

    /// <summary>
    /// Called by outside code rather than by Unity's Update. The spawn talk check runs once per
    /// enable, and only after FishConfig has been set.
    /// </summary>
    public void OnUpdate()
    {
        if (IsValid())
        {
            RefreshPosition();
            if (!isSpawnTalked && !object.ReferenceEquals(FishConfig, null))
            {
                checkSpawnTalk();
                isSpawnTalked = true;
            }
        }
    }

    private void checkSpawnTalk()
    {
    }

    protected void checkHitTalk()
    {
        if (talkingTime > 0)
        {
            return;
        }
    }

    /// <summary>
    /// Invoked by name from Hit. It clears "_Hit" and sets "_xiaosan" to 5, the same values
    /// bObjBase uses.
    /// </summary>
    private void ResetMaterialColor()
    {
        if (materials != null)
        {
            Array.ForEach<Material>(materials, m => m.SetFloat("_Hit", 0f));
            Array.ForEach<Material>(materials, m => m.SetFloat("_xiaosan", 5f));
        }
    }

    /// <summary>
    /// A rate of exactly 1 clears an active freeze. Any other rate with reason 1 freezes the fish.
    /// Any other reason leaves the freeze state as it is.
    /// </summary>
    protected void CheckRateState(float timeRate, int reason)
    {
        if (timeRate == 1f)
        {
            if (isFreezing)
            {
                this.CastFrozenEffect(false);
            }
        }
        else
        {
            if (reason != 1)
            {
            }
            else
            {
                this.CastFrozenEffect(true);
            }
        }
    }

    /// <summary>
    /// Acts only when the state actually changes. Freezing sets both shader floats to 1 and the
    /// animator speed to 0; unfreezing sets both floats to 0 and the speed to 1.
    /// </summary>
    protected virtual void CastFrozenEffect(bool isCast)
    {
        if (isFreezing != isCast)
        {
            isFreezing = isCast;
            Array.ForEach<Material>(this.getMaterials(), m => m.SetFloat("_Texandice", isFreezing ? 1f : 0f));
            Array.ForEach<Material>(this.getMaterials(), m => m.SetFloat("_Vertex_offset", isFreezing ? 1f : 0f));
            anim.speed = isFreezing ? 0 : 1;
        }
    }

    public void SetDead()
    {
        if (this.isDead)
        {
            return;
        }
        this.isDead = true;
    }

    public bool IsValid()
    {
        return !isDead && !isSuspended && thisT;
    }

    /// <summary>
    /// Does nothing while FunctionalRemove has the fish suspended. A player kill unspawns after 1.2
    /// s and replays every DOTweenAnimation once from the start. Any other removal is scheduled
    /// through Invoke with 0 delay.
    /// </summary>
    public void RemoveFish(bool isPlayerAtk)
    {
        if (this.isSuspended)
        {
            return;
        }
        // Setting isDead makes IsValid false, so OnUpdate stops moving the fish while it waits to
        // unspawn.
        this.isDead = true;
        float time = isPlayerAtk ? 1.2f : 0;
        this.Invoke("UnspawnFish", time);

        if (isPlayerAtk)
        {
            DOTweenAnimation[] doTweenAns = this.transform.GetComponents<DOTweenAnimation>();
            if (!object.ReferenceEquals(doTweenAns, null) && doTweenAns.Length > 0)
            {
                Array.ForEach<DOTweenAnimation>(doTweenAns, d => { d.loops = 1; d.DORewind(); d.DOPlay(); });
            }
        }
    }

    /// <summary>
    /// Sets isSuspended, which blocks RemoveFish and OnUpdate, but leaves isDead unchanged. It
    /// spawns an effect chosen by reason and fish size that lives for delay seconds, then unspawns
    /// through the coroutine after the same delay.
    /// </summary>
    public void FunctionalRemove(int reason, float delay, bool isPlayAnim)
    {
        this.isSuspended = true;
        if (isPlayAnim)
        {
            DOTweenAnimation[] doTweenAns = this.transform.GetComponents<DOTweenAnimation>();
            if (!object.ReferenceEquals(doTweenAns, null) && doTweenAns.Length > 0)
            {
                // A loops value of -1 makes DOTween repeat each animation indefinitely until the
                // object is unspawned.
                Array.ForEach<DOTweenAnimation>(doTweenAns, d => { d.loops = -1; d.DORewind(); d.DOPlay(); });
            }
        }

        switch ((TGopherType)reason)
        {
            case TGopherType.Eletric:
                {
                    // Tweens "_xiaosan" from its current value to 0 over the same delay the fish
                    // waits before unspawning.
                    Array.ForEach<Material>(this.getMaterials(), m => m.DOFloat(0f, "_xiaosan", delay));

                    string effectPath = string.Empty;
                    // A fish type other than Small, Mid or Big leaves the path empty. No effect
                    // spawns, but the fish is still removed.
                    switch ((TGopherPhaseFishTypeEnum)this.FishConfig.FishType)
                    {
                        case TGopherPhaseFishTypeEnum.Small:
                            effectPath = "Effect/Eff_Littlefishfire";
                            break;
                        case TGopherPhaseFishTypeEnum.Mid:
                            effectPath = "Effect/Eff_Mediumfishfire";
                            break;
                        case TGopherPhaseFishTypeEnum.Big:
                            effectPath = "Effect/Eff_Bigfishfire";
                            break;
                    }
                    if (!string.IsNullOrEmpty(effectPath))
                    {
                        GameObject feffect = SingInstance<ResourceManager>.Instance.LoadPrefab(effectPath);
                        GameObject effect = SingleLeon<ObjSpawnManager>.Instance.Spawn(feffect, this.transform);
                        effect.GetOrAddComponent<LifeEffect>().LiveTime = delay;
                    }
                }
                break;
            case TGopherType.Bolt:
                {
                    string effectPath = string.Empty;
                    switch ((TGopherPhaseFishTypeEnum)this.FishConfig.FishType)
                    {
                        case TGopherPhaseFishTypeEnum.Small:
                            effectPath = "Effect/Eff_Littlefishshandian";
                            break;
                        case TGopherPhaseFishTypeEnum.Mid:
                            effectPath = "Effect/Eff_Mediumfishshandian";
                            break;
                        case TGopherPhaseFishTypeEnum.Big:
                            effectPath = "Effect/Eff_Bigfishshandian";
                            break;
                    }
                    if (!string.IsNullOrEmpty(effectPath))
                    {
                        GameObject feffect = SingInstance<ResourceManager>.Instance.LoadPrefab(effectPath);
                        GameObject effect = SingleLeon<ObjSpawnManager>.Instance.Spawn(feffect, this.transform);
                        effect.GetOrAddComponent<LifeEffect>().LiveTime = delay;
                        // The bolt effect is moved to local z -1 relative to the fish.
                        effect.transform.localPosition = new Vector3(0,0,-1);
                    }
                }
                break;
            default:
                break;
        }
        this.StartCoroutine(functionalRemove(delay));
    }

    private IEnumerator functionalRemove(float delay)
    {
        yield return new WaitForSeconds(delay);
        this.UnspawnFish();
    }

    public void UnspawnFish()
    {
        SingleLeon<ObjSpawnManager>.Instance.Unspawn(this.thisT.gameObject);
    }

    public bool CheckInScreen()
    {
        Vector3 p = SingleLeon<GameMainController>.Instance.MainCamera.WorldToScreenPoint(this.transform.position);
        // WorldToScreenPoint gives pixel coordinates, and Rect.Contains with a Vector3 tests only
        // its x and y.
        return Screen.safeArea.Contains(p);
    }
}
