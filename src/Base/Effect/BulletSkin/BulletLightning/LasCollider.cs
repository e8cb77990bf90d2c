/*
 * Gathers the creatures touched by a short-lived trigger volume. AddCallback opens a 0.1 s window;
 * during it, every valid target staying in the trigger is hit and its id recorded. After the
 * window, the coroutine passes the list to the callback and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class LasCollider : MonoBehaviour
{
    private Action<List<int>> callback = null;
    private bool active = false;
    private List<int> fishIdList = null;

    public void AddCallback(Action<List<int>> callback)
    {
        this.callback = callback;

        // Until AddCallback runs, active is false and every trigger event is ignored.
        fishIdList = new List<int>();
        active = true;
        StartCoroutine(collect());
    }

    private void OnTriggerStay(Collider other)
    {
        if (active == false)
        {
            return;
        }

        if (other.CompareTag("fish"))
        {
            FColliderbase fColliderbase = other.GetComponent<FColliderbase>();
            if (fColliderbase)
            {
                bObjBase targetFish = fColliderbase.GetTarget();

                // Hit(true) runs on every stay event for every valid creature, but the ids are
                // deduplicated and capped at 30.
                if (object.ReferenceEquals(targetFish, null) == false && targetFish.IsValid() && targetFish.FishID > 0)
                {
                    targetFish.Hit(true);

                    if (fishIdList.Count < 30)
                    {
                        if (fishIdList.Contains(targetFish.FishID) == false)
                        {
                            fishIdList.Add(targetFish.FishID);
                        }
                    }
                }
            }
        }
    }

    private IEnumerator collect()
    {
        yield return new WaitForSeconds(0.1f);
        // active is cleared before the callback, so no ids are added once the list has been handed
        // over.
        active = false;
        callback(fishIdList);
        Destroy(this.gameObject);
    }
}
