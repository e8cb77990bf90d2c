/*
 * Pooled timed effect: assigning LiveTime starts or restarts a countdown in scaled time, and
 * Update unspawns the object when it reaches zero.
 */
using UnityEngine;

// 限时特效：LiveTime 秒后收回
public class LifeEffect : MonoBehaviour
{
    private float left;
    private bool counting;

    public float LiveTime
    {
        get
        {
            return left;
        }
        set
        {
            left = value;
            counting = true;
        }
    }

    void Update()
    {
        if (!counting)
        {
            return;
        }
        left -= Time.deltaTime;
        if (left <= 0)
        {
            // Cleared first so Unspawn runs once; the getter reports the time still left, not the
            // value that was set.
            counting = false;
            SingleLeon<ObjSpawnManager>.Instance.Unspawn(gameObject);
        }
    }
}
