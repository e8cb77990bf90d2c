/*
 * Keeps the scene's registry of live fish and reacts to room messages. Awake keeps one static
 * Instance, destroying any duplicate, and starts a coroutine that waits for the room UI before
 * sending the ready request. Start subscribes to the create, destroy and remove messages, and
 * OnDestroy unsubscribes them. Handlers spawn prefabs and add fish to fishList, or call RemoveFish
 * and drop them from the list; functional removals also spawn effects from the main fish toward
 * the related ones. Update ticks GopherRoomController and then each fish's OnUpdate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;


public class FiObjpawn : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance in Awake; any later instance destroys itself.
	/// </summary>
	public static FiObjpawn Instance = null;

	[HideInInspector]
	public Transform thisT;

	/// <summary>
	/// Sorted ascending by ConfigID after every add, and ticked in that order by Update.
	/// </summary>
	private List<bObjBase> fishList = new List<bObjBase>();
	public List<bObjBase> FishList
	{
		get { return fishList; }
	}

	private Transform effectRoot;

	private GameObject prefab_lightning;
	private GameObject prefab_fire;
	private GameObject prefab_fishKing;

	Dictionary<int, GameObject> dicFishPrefab = new Dictionary<int, GameObject>();
	public Dictionary<int, GameObject> DicFishPrefab
	{
		get { return dicFishPrefab; }
	}

	Dictionary<string, GameObject> dicBossPrefab = new Dictionary<string, GameObject>();
	public Dictionary<string, GameObject> DicBossPrefab
	{
		get { return dicBossPrefab; }
	}

	public IEnumerable<bObjBase> Fishes { get { return fishList; } }

 
	public void AddFish(bObjBase fish)
	{
		if (fish != null)
		{
			fishList.Add(fish);
			// List.Sort is not stable, so fish with equal ConfigID may change order after each
			// add.
			fishList.Sort((a,b)=> { return a.ConfigID.CompareTo(b.ConfigID); });
		}
	}

	public bObjBase FindFishById(int fishId)
	{
		// Returns null when no fish has that ID.
		return fishList.Find(a => a.FishID == fishId);
	}

	/// <summary>
	/// Returns an empty list when the centre fish is not found.
	/// </summary>
	public List<int> FindFishByRadius(int fishId, float radius)
	{
		List<int> result = new List<int>();
		bObjBase fish = fishList.Find(a => a.FishID == fishId);
		if (!object.ReferenceEquals(fish, null))
		{
			// Distance uses local x and y only. The centre fish is at distance 0, so it is
			// included too.
			Vector2 basePos = new Vector2(fish.transform.localPosition.x, fish.transform.localPosition.y);
			foreach (bObjBase item in fishList)
			{
				var curPos = new Vector2(item.transform.localPosition.x, item.transform.localPosition.y);
				float dic = Vector2.Distance(basePos, curPos);
				// The cap is checked before each add, so at most 30 IDs are returned. Example:
				// with radius 2 and the centre at (0,0), a fish at (1,1) (distance 1.41) is added
				// and one at (3,0) is not.
				if (result.Count >= 30)
				{
					break;
				}
				else if (dic <= radius)
				{
					result.Add(item.FishID);
				}
			}
		}

		return result;
	}

	public Transform EffectRoot
	{
		get
		{
			// Looked up by child name on first access and cached afterwards.
			if (object.ReferenceEquals(null, effectRoot))
			{
				effectRoot = GameObjTool.GetTheChildComponent<Transform>(thisT.gameObject, "EffectRoot");
			}
			return effectRoot;
		}
	}

	void Awake()
	{
		if (null != Instance)
		{
			// A duplicate returns before Instance or thisT are set, so it never starts the ready
			// coroutine.
			GameObject.Destroy(gameObject);
			return;
		};

		Instance = this;
		thisT = transform;
		StartCoroutine(sendReady());
	}

	void Start()
	{
		// A zero scale hides every fish spawned under this root while it stays at zero.
		transform.localScale = Vector3.zero;
		SingInstance<MsgCenter>.Instance.AddListener("ROOM_FISH_CREATE", fishCreate);
		SingInstance<MsgCenter>.Instance.AddListener("ROOM_FISH_DESTROY", fishDestroy);
		SingInstance<MsgCenter>.Instance.AddListener("ROOM_REMOVE_FISH", fishRemove);
		SingInstance<MsgCenter>.Instance.AddListener("ROOM_FUNCTIONAL_REMOVE_FISH", fishFunctionalRemove);
		SingInstance<MsgCenter>.Instance.AddListener("ROOM_BOSS_CREATE", bossCreate);
		SingInstance<MsgCenter>.Instance.AddListener("ROOM_BOSS_DESTROY", bossDestroy);
	}

	void OnDestroy()
	{
		// Removes the same six handler pairs added in Start.
		SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_FISH_CREATE", fishCreate);
		SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_FISH_DESTROY", fishDestroy);
		SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_REMOVE_FISH", fishRemove);
		SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_FUNCTIONAL_REMOVE_FISH", fishFunctionalRemove);
		SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BOSS_CREATE", bossCreate);
		SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_BOSS_DESTROY", bossDestroy);
	}

	void Update()
	{
		// The room controller is updated before the fish each frame.
		GopherRoomController.Update();
		fishList.ForEach(fish => { fish.OnUpdate(); });
	}


	private void fishCreate(Msg msg)
	{
		ObjDemo fish = msg["Fish"] as ObjDemo;

		GameObject prefab;
		// Multiple-group fish load "<Model>_Multiple" from the config row. Others need a prefab
		// already registered in dicFishPrefab under their ConfigID. With no prefab, nothing is
		// spawned.
		if (fish.IsMultipleGroup)
		{
			TGopherConfig fishConfig = TGopherHelper.GetRow(fish.ConfigID);
			prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("Fish/" + fishConfig.Model + "_Multiple");
		}
		else
		{
			dicFishPrefab.TryGetValue(fish.ConfigID, out prefab);
		}

		if (null != prefab)
		{
			GameObject obj = SingleBratador<ObjSpawnManager>.Instance.Spawn(prefab, thisT);
			TGopherConfig fishConfigRow = TGopherHelper.GetRow(fish.ConfigID);

			// IDs are set before InitFish, and RefreshPosition then places the fish at once.
			bObjBase fishBase = MethodManager.GetOrAddComponent<FObjNormalbase>(obj);
			fishBase.FishID = fish.FishID;
			fishBase.ConfigID = fish.ConfigID;
			fishBase.InitFish();
			fishBase.RefreshPosition();
			fishList.Add(fishBase);

			fishList.Sort((a, b) => { return a.ConfigID.CompareTo(b.ConfigID); });
		}
	}

	private void fishDestroy(Msg msg)
	{
		ObjDemo demo = msg["Fish"] as ObjDemo;
		bObjBase fishBase = fishList.Find(a => a.FishID == demo.FishID);
		if (object.ReferenceEquals(fishBase, null))
		{
			Debug.LogWarningFormat("FiObjpawn: 没找到地鼠的实例，ID: {0}", demo.FishID);
			return;
		}

		RoomPlayer player = msg["Player"] as RoomPlayer;
		// A kill by a player gets a 1.2 delay; any other removal uses 0.
		bool isPlayer = !object.ReferenceEquals(player, null);
		fishBase.RemoveFish(isPlayer, isPlayer ? 1.2f : 0, 0);

		fishList.Remove(fishBase);
	}

	private void fishRemove(Msg msg)
	{
		var player = msg["Player"] as RoomPlayer;
		// Without a player the whole message is ignored.
		if (object.ReferenceEquals(player, null))
		{
			return;
		}

		// IDs with no matching fish are skipped.
		var fishIDList = msg["FishID"] as IEnumerable<int>;
		if (!object.ReferenceEquals(fishIDList, null))
		{
			foreach (int fishID in fishIDList)
			{
				var fish = fishList.Find(a => a.FishID == fishID);
				if (!object.ReferenceEquals(fish, null))
				{
					fish.RemoveFish(true, 1.2f, 0);
					fishList.Remove(fish);
				}
			}
		}
	}

	private void fishFunctionalRemove(Msg msg)
	{
		var functionalFish = msg.Content as FunctionalFish;
		// Reasons not listed here are ignored; only Bomb also plays a sound.
		switch (functionalFish.Reason)
		{
			case EnumFishRemoveReason.Bomb:
				processFireFish(functionalFish);
				SingleBratador<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/firefish");
				break;
			case EnumFishRemoveReason.Lightning:
				processLightningFish(functionalFish);
				break;
			case EnumFishRemoveReason.BlackHole:
				processBlackHoleFish(functionalFish);
				break;
			case EnumFishRemoveReason.FishKingRemove:
				processFishKing(functionalFish);
				break;
		}
	}

	private void bossCreate(Msg msg)
	{
	}

	private void bossDestroy(Msg msg)
	{
		// The boss is looked up under FishID -1. The Unity bool check skips RemoveFish when it is
		// absent.
		var fish = FindFishById(-1);
		if (fish)
		{
			fish.RemoveFish(false, 0, 0);
		}
		fishList.Remove(fish);
	}

	private void processBlackHoleFish(FunctionalFish funcFish)
	{

	}

	private void processLightningFish(FunctionalFish funcFish)
	{
		// Each related fish gets a lightning effect from the main fish's world position to its
		// own, played over DelayTime. Positions are read after RemoveFish and list removal.
		bObjBase mainFish = fishList.Find(a => a.FishID == funcFish.FuncFish.FishID);
		mainFish.RemoveFish(false, funcFish.DelayTime, funcFish.Reason);
		fishList.Remove(mainFish);
		Vector3 mainPos = mainFish.transform.position;

		// Loaded on first use and reused for later strikes.
		if (object.ReferenceEquals(prefab_lightning, null))
		{
			prefab_lightning = SingInstance<ResourceManager>.Instance.LoadPrefab("Effect/Eff_Lightning");
		}

		List<ObjDemo> relatedFishes = funcFish.RelatedFish;
		foreach (var item in relatedFishes)
		{
			var otherFish = fishList.Find(a => a.FishID == item.FishID);
			otherFish.RemoveFish(false, funcFish.DelayTime, funcFish.Reason);
			fishList.Remove(otherFish);

			Vector3 otherPos = otherFish.transform.position;

			var lightning = SingleBratador<ObjSpawnManager>.Instance.Spawn(prefab_lightning, EffectRoot);
			Vector3[] path = new Vector3[] { mainPos, otherPos };
			MethodManager.GetOrAddComponent<LightniChainTool>(lightning).Play(path, funcFish.DelayTime);
		}

	}

	private void processFireFish(FunctionalFish funcFish)
	{
		bObjBase mainFish = fishList.Find(a => a.FishID == funcFish.FuncFish.FishID);
		mainFish.RemoveFish(true, funcFish.DelayTime, funcFish.Reason);
		fishList.Remove(mainFish);
		if (ReferenceEquals(prefab_fire, null))
		{
			prefab_fire = SingInstance<ResourceManager>.Instance.LoadPrefab("Effect/Eff_FireFish_die");
		}
		GameObject fire = SingleBratador<ObjSpawnManager>.Instance.Spawn(prefab_fire, EffectRoot);
		Vector3 mainPos = mainFish.transform.localPosition;
		// The fire effect takes the main fish's local x and y with z 0, and the main fish is then
		// deactivated.
		fire.transform.localPosition = new Vector3(mainPos.x, mainPos.y, 0);

		mainFish.gameObject.SetActive(false);

		List<ObjDemo> relatedFishes = funcFish.RelatedFish;
		foreach (var item in relatedFishes)
		{
			var otherFish = fishList.Find(a => a.FishID == item.FishID);
			otherFish.RemoveFish(true, funcFish.DelayTime, funcFish.Reason);
			fishList.Remove(otherFish);
		}
	}

	private void processFishKing(FunctionalFish funcFish)
	{
		bObjBase mainFish = fishList.Find(a => a.FishID == funcFish.FuncFish.FishID);
		mainFish.RemoveFish(true, funcFish.DelayTime, funcFish.Reason);
		fishList.Remove(mainFish);

		if (ReferenceEquals(prefab_fishKing, null))
		{
			prefab_fishKing = SingInstance<ResourceManager>.Instance.LoadPrefab("Effect/Eff_FishKing");
		}

		List<ObjDemo> relatedFishes = funcFish.RelatedFish;
		Vector3 mainPos = mainFish.transform.position;
		foreach (var item in relatedFishes)
		{
			var otherFish = fishList.Find(a => a.FishID == item.FishID);
			otherFish.RemoveFish(true, funcFish.DelayTime, funcFish.Reason);
			fishList.Remove(otherFish);

			var fishKing = SingleBratador<ObjSpawnManager>.Instance.Spawn(prefab_fishKing, EffectRoot);
			Vector3 otherPos = otherFish.transform.position;
			// Each effect starts at the main fish and tweens to a related fish over DelayTime.
			// LiveTime is set to the same duration.
			fishKing.transform.position = mainPos;
			fishKing.transform.DOMove(otherPos, funcFish.DelayTime);

			LifeEffect life = MethodManager.GetOrAddComponent<LifeEffect>(fishKing);
			life.LiveTime = funcFish.DelayTime;
		}
	}

	private System.Collections.IEnumerator sendReady()
	{
		// Runs the nested wait to completion, so the ready request is sent only after the room UI
		// is found.
		yield return getCurrentUI();

		SingleBratador<NetWorkcCon>.Instance.SendGetReadyReq();
	}

	private System.Collections.IEnumerator getCurrentUI()
	{
		while (true)
		{
			// Polled once per frame until the room play module's UI type is found.
			bool isRoomUI = SingInstance<PanelManager>.Instance.FindUIByUIType(SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>().UiType);
			if (isRoomUI)
			{
				break;
			}
			yield return null;
		}
	}
}
