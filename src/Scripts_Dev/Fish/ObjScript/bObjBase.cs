/*
 * Abstract base for fish views; subclasses supply RefreshPosition and Hit. Awake collects the
 * animators, material instances and colliders of the whole hierarchy, and binds each collider to
 * this fish through an FColliderbase with a 1-based index. OnUpdate refreshes the position while
 * the fish is valid and re-fits the box colliders whenever local z changes. RemoveFish suspends
 * the fish and unspawns it after a delay. InitFish clears the dead and suspended flags, and
 * OnEnable resets scale, animator speed and materials and forces a collider refit.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;

public abstract class bObjBase : MonoBehaviour
{
    public int FishID { get; set; }

    public int ConfigID { get; set; }

    public EnumFishScriptType FishScriptType { get; set; }

    protected Transform thisT;
    protected Transform rotateT;
    protected Animator[] animators;
    protected Material[] materials;
    protected Collider[] colliders;
    /// <summary>
    /// Holds one binder per collider, in the same order as colliders.
    /// </summary>
    public FColliderbase[] binders;
    protected bool isDead;
    protected bool isSuspended;
    protected RoomPlayModule roomModule;

    /// <summary>
    /// Records the z the colliders were last fitted for. OnEnable sets it to -1000 so the first
    /// valid OnUpdate always refits.
    /// </summary>
    private float lastZ;

    protected RoomPlayModule RoomModule
    {
        get
        {
            // While the module is still null, each access asks MsgModlManager again. Once one is
            // found, it is cached.
            if (object.ReferenceEquals(this.roomModule, null))
            {
                this.roomModule = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
            }
            return roomModule;
        }
    }

    protected virtual void Awake()
    {
        thisT = this.transform;
        rotateT = thisT.Find("rotate");
        animators = thisT.GetComponentsInChildren<Animator>();

        Renderer[] renderers = transform.GetComponentsInChildren<Renderer>();
        materials = new Material[renderers.Length];
        for (int i = 0; i < renderers.Length; i++)
        {
            materials[i] = renderers[i].material;
        }

        colliders = thisT.GetComponentsInChildren<Collider>();
        binders = new FColliderbase[colliders.Length];
        for (int i = 0; i < colliders.Length; i++)
        {
            binders[i] = colliders[i].GetOrAddComponent<FColliderbase>();
            // Indices start at 1, so the first collider is bound as 1.
            binders[i].Bind(this, i + 1);
        }
    }

    protected virtual void OnEnable()
    {
        this.thisT.localScale = Vector3.one;
        Array.ForEach<Animator>(this.animators, a => a.speed = 1f);
        this.ResetMaterialColor();
        this.lastZ = -1000f;
    }

    protected virtual void ResetMaterialColor()
    {
        if (materials != null)
        {
            Array.ForEach<Material>(materials, m => m.SetFloat("_Hit", 0f));
            Array.ForEach<Material>(materials, m => m.SetFloat("_xiaosan", 5f));
            Array.ForEach<Material>(materials, m => m.SetFloat("_Texandice", 0f));
            Array.ForEach<Material>(materials, m => m.SetFloat("_Vertex_offset", 0f));
        }
    }

    /// <summary>
    /// Assumes every collider is a BoxCollider. The center is set to -100 minus z, so a root
    /// collider with unit scale stays at depth -100 wherever the fish is; for example, z 30 gives
    /// center z -130. Depth is 20 for WorldBoss and 10 otherwise.
    /// </summary>
    protected void ResetColliderSize()
    {
        float z = this.thisT.localPosition.z;

        Array.ForEach<Collider>(this.colliders, c => {
            BoxCollider box = c as BoxCollider;

            Vector3 pivot = box.center;
            pivot.z = -100f - z;
            box.center = pivot;

            Vector3 size = box.size;
            size.z = this.FishScriptType == EnumFishScriptType.WorldBoss ? 20 : 10;
            box.size = size;
        });
    }

    protected virtual IEnumerator UnspawnFish(float delay)
    {
        yield return new WaitForSeconds(delay);
        SingleLeon<ObjSpawnManager>.Instance.Unspawn(this.thisT.gameObject);
    }

    /// <summary>
    /// Only clears the flags; subclasses extend it.
    /// </summary>
    public virtual void InitFish()
    {
        this.isDead = false;
        this.isSuspended = false;
    }

    public virtual void OnUpdate()
    {
        if (IsValid())
        {
            RefreshPosition();
            // The refit runs only on frames where z changed, not on every update.
            if (this.lastZ != this.transform.localPosition.z)
            {
                this.lastZ = this.transform.localPosition.z;
                this.ResetColliderSize();
            }
        }
    }

    public abstract void RefreshPosition();

    public virtual bool IsValid()
    {
        return !this.isDead && !this.isSuspended && this.thisT;
    }

    /// <summary>
    /// Sets both flags, so a second call returns early and OnUpdate stops refreshing the fish.
    /// </summary>
    public virtual void RemoveFish(bool isPlayAnim, float delay, int reason)
    {
        if (this.isSuspended)
        {
            return;
        }
        this.isSuspended = true;
        this.isDead = true;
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
        // Starting the coroutine by name passes delay as its single argument, and the override in
        // a subclass still runs.
        this.StartCoroutine("UnspawnFish", delay);
    }

    public virtual bool CheckInScreen()
    {
        // A dead or suspended fish always counts as off screen.
        if (!IsValid())
        {
            return false;
        }
        Vector3 p = SingleLeon<GameMainController>.Instance.MainCamera.WorldToScreenPoint(this.thisT.position);
        return Screen.safeArea.Contains(p);
    }

    public virtual void SetAnimatorSpeed(float speed)
    {
        Array.ForEach<Animator>(animators, a => a.speed = speed);
    }

    public abstract void Hit(bool isPlayer);

    protected virtual void CreateTalk(int languageId, float time)
    {
        // languageId must have a row keyed "FishTalk_" plus its value, for example "FishTalk_12".
        // The message sends the fish's transform, that text and the display time.
        string msg = TLagConfigHelper.DataMap.Values.ToList().Find(a => a.key == "FishTalk_" + languageId).CN;
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISH_TALK", this, null, new Dictionary<string, object>
                    {
                        {"Fish",thisT },
                        {"Talk",msg },
                        {"Time",time }
                    });
    }
}
