/*
 * Provides the shared lifecycle of a spawned monster. Awake caches its transform, a child named
 * "rotate", child animators, per-renderer materials and colliders, and OnEnable resets scale,
 * animator speed and material values. While IsValid holds, OnUpdate calls the subclass's
 * RefreshPosition and resizes the box colliders whenever local z changes. RemoveFish marks the
 * monster dead and suspended, can replay its DOTween animations, and hands it back to
 * ObjSpawnManager after the delay. InitFish clears those flags so the object can be used again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;

public abstract class GopherBase: MonoBehaviour
{
    #region 基本属性
    public int FishID { get; set; }
    public int ConfigID { get; set; }
    public EnumFishScriptType FishScriptType { get; set; }
	#endregion
    
    #region 组件
    protected Transform thisT;
    protected Transform rotateT;

    protected Animator[] animators;
    protected Material[] materials;
    protected Collider[] colliders;
    public FColliderbase[] binders;
    #endregion
    
    #region 状态
	protected bool isDead;
	protected bool isSuspended;  // 怪物死亡后处于销毁流程中的状态
    #endregion
    
    #region 对象
    protected RoomPlayModule roomModule;
    /// <summary>
    /// Fetched from MsgModlManager on first use and cached afterwards.
    /// </summary>
    protected RoomPlayModule RoomModule
    {
        get
        {
            if (ReferenceEquals(roomModule, null))
            {
                roomModule = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
            }
            return roomModule;
        }
    }
    #endregion

    /// <summary>
    /// 刷新鱼的位置
    /// </summary>
    public abstract void RefreshPosition ();

    /// <summary>
    /// 遭受打击
    /// </summary>
	public abstract void Hit (bool isPlayer);

    #region 系统函数

    protected virtual void Awake ()   
	{
        thisT = transform;

        rotateT = thisT.Find("rotate");

        animators = thisT.GetComponentsInChildren<Animator>();

        // 这其中有粒子系统的Renderer 
        var rs = thisT.GetComponentsInChildren<Renderer>();
        materials = new Material[rs.Length];
        for (int i = 0; i < rs.Length; i++)
        {
            // Renderer.material returns this renderer's own material instance, so shader values
            // set later affect only this object.
            materials[i] = rs[i].material;
        }

        colliders = thisT.GetComponentsInChildren<Collider>();
	}

    protected virtual void OnEnable()
    {
        thisT.localScale = Vector3.one;

        Array.ForEach<Animator>(animators, (a) => {
            a.speed = 1;
        });

        ResetMaterialColor();

        // The sentinel makes the first valid update after enabling resize the colliders.
        lastZ = -1000.0f;
    }

	private float lastZ;
	public virtual void OnUpdate ()
	{
        if (IsValid()) { 
			RefreshPosition ();

				// 根据距离调整碰撞盒大小
				if(lastZ != this.transform.localPosition.z)
				{
				lastZ = this.transform.localPosition.z;
				ResetColliderSize ();
				}
		}
	}
	#endregion
   
    #region 方法
    /// <summary>
    /// 是否处于有效状态
    /// </summary>
    public virtual bool IsValid()
    {
        // Also false once the cached transform has been destroyed, because Unity objects test as
        // false then.
        return !isDead && !isSuspended && thisT;
    }

    /// <summary>
    /// 移除怪物
    /// </summary>
    public virtual void RemoveFish(bool isPlayAnim, float delay, int reason)
    {
        if (isSuspended)
        {
            return;
        }

        // Both flags are set before the delay starts, so IsValid fails immediately and a second
        // call returns early.
        isSuspended = true;
        isDead = true;

        if (isPlayAnim)
        {
            DOTweenAnimation[] tweens = transform.GetComponents<DOTweenAnimation>();
            if (!ReferenceEquals(tweens, null) && tweens.Length > 0)
            {
                Array.ForEach<DOTweenAnimation>(tweens, (d) =>
                {
                    // Loops of -1 repeat indefinitely, and rewinding first makes every tween play
                    // again from its start.
                    d.loops = -1;
                    d.DORewind();
                    d.DOPlay();
                });
            }
        }

        StartCoroutine("UnspawnFish", delay);
    }

    /// <summary>
    /// 检查是否在屏幕安全区域内
    /// </summary>
    public virtual bool CheckInScreen()
    {
        if (!IsValid())
        {
            return false;
        }

        Vector3 screenPos = SingleLeon<GameMainController>.Instance.MainCamera.WorldToScreenPoint(thisT.position);
        // Rect.Contains with a Vector3 tests only x and y, so depth is ignored.
        return Screen.safeArea.Contains(screenPos);
    }

    /// <summary>
    /// 设置动画速度
    /// </summary>
    public virtual void SetAnimatorSpeed(float speed)
    {
        Array.ForEach<Animator>(animators, (a) => {
            a.speed = speed;
        });
    }

    /// <summary>
    /// 重置材质颜色
    /// </summary>
    protected virtual void ResetMaterialColor()  {
        if (!ReferenceEquals(materials, null))
        {
            Array.ForEach<Material>(materials, (m) =>
            {
                m.SetFloat("_Hit", 0);
            });
            Array.ForEach<Material>(materials, (m) =>
            {
                m.SetFloat("_xiaosan", 5);

            });
			Array.ForEach<Material>(materials, (m) =>
			{
				m.SetFloat("_Texandice", 0);
			});
			Array.ForEach<Material>(materials, (m) =>
			{
				m.SetFloat("_Vertex_offset", 0);
			});
        }
    }

    /// <summary>
    /// 重置怪物碰撞盒大小和位置
    /// </summary>
    protected void ResetColliderSize() {

        float zDis = thisT.localPosition.z;

		Array.ForEach<Collider> (colliders, (c) => {
            // Every child collider is expected to be a BoxCollider.
            BoxCollider bc = c as BoxCollider;

			Vector3 boxCenter = bc.center;
			// The box is pushed along z relative to the monster's depth; a local z of 30 gives a
			// center z of -130.
			boxCenter.z = (-100 - zDis);
			bc.center = boxCenter;

			Vector3 boxSize = bc.size;
			// The box is 20 deep for a world boss and 10 deep otherwise.
			boxSize.z = (FishScriptType == EnumFishScriptType.WorldBoss) ? 20:10;
			bc.size = boxSize;


		});
    }

    protected virtual IEnumerator UnspawnFish(float delay)
    {
        yield return new WaitForSeconds (delay);
        SingleLeon<ObjSpawnManager>.Instance.Unspawn (gameObject);
    }

    /// <summary>
    /// 怪物初始化方法
    /// </summary>
    public virtual void InitFish ()
    {
        isDead = false;
        isSuspended = false;
    }

    /// <summary>
    /// 创建说话
    /// </summary>
    protected virtual void CreateTalk(int languageId, float time)
    {
        // Looks up the first entry whose key is "FishTalk_" plus the id; an id of 7 matches
        // "FishTalk_7".
        var data = TLagConfigHelper.DataMap.Values.ToList().Find((a) => { return a.key == "FishTalk_"+languageId; });
        string cellText = data.CN;// 暂时使用中文文本
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_FISH_TALK", this, null, new Dictionary<string, System.Object>()
        {
            { "Fish", thisT},
            { "Talk", cellText },
            { "Time", time}
        });
    }
    #endregion
}
