/*
 * Animates a lightning line through a list of points. Play stores the points and the per-segment
 * duration. Update moves to the next segment every eachDuration seconds and rebuilds the
 * LineRenderer each frame, drawing finished segments in full and growing the current one toward
 * its end. CollectLinPos jitters every drawn segment by recursive midpoint displacement. After the
 * last segment, close stops the animation and unspawns the object one frame later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LightniChainTool : MonoBehaviour
{

    private UnityEngine.LineRenderer lineRenderer;

    /// <summary>
    /// Subdivision stops once displace falls below this. With both values at 3, each segment is
    /// split once, which adds its start point and one jittered midpoint.
    /// </summary>
    private float detail = 3.0f;

    float displacement = 3.0f;

    private Vector3[] positions;
    private float eachDuration;

    private bool isActive = false;
    private int curIndex = 0;
    private float curTime = 0;

    void Awake()
    {
        lineRenderer = GetComponent<LineRenderer>();
    }


    public void Play(Vector3[] _positions, float _eachDuration)
    {
        positions = _positions;
        eachDuration = _eachDuration;
        isActive = true;
        // Index 1 means the segment from positions[0] to positions[1] is drawing, so Play needs at
        // least two positions.
        curIndex = 1;
        curTime = 0;
    }

    void Update()
    {
        if (isActive)
        {
            curTime += Time.deltaTime;
        }

        // Leftover time carries into the next segment instead of being dropped.
        if (curTime > eachDuration)
        {
            curTime -= eachDuration;
            if (isActive)
            {
                curIndex++;
            }

            if (curIndex > positions.Length - 1 && isActive)
            {
                StartCoroutine(close());
            }
        }

        //如果最后一段
        int anyIndex = curIndex >= positions.Length ? curIndex - 1 : curIndex;
        // Past the last point, the final segment is held fully drawn until close unspawns the
        // object.
        curTime = curIndex >= positions.Length ? eachDuration : curTime;

        // Example: with 3 points, curIndex 2 and half of eachDuration elapsed, the line runs in
        // full from p0 to p1, then halfway from p1 toward p2.
        var destPos = Vector3.Lerp(positions[curIndex - 1], positions[anyIndex], curTime / eachDuration);
        List<Vector3> posList = new List<Vector3>();
        posList.Add(positions[0]);
        for (int a = 1; a < positions.Length; a++)
        {
            if (a > anyIndex)
            {
                break;
            }

            Vector3 target;
            if (a < anyIndex)
            {
                target = positions[a];
            }
            else
            {
                target = destPos;
            }

            // The shared buffer is cleared for each segment, so only that segment's jitter points
            // are appended.
            _linePosList.Clear();

            CollectLinPos(positions[a - 1], target, displacement);
            posList.AddRange(_linePosList);
            posList.Add(target);
        }

        lineRenderer.positionCount = posList.Count;
        lineRenderer.SetPositions(posList.ToArray());
    }

    IEnumerator close()
    {
        isActive = false;
        yield return null;
        ObjSpawnManager.Instance.Unspawn(this.gameObject);
    }

    private List<Vector3> _linePosList = new List<Vector3>();

    /// <summary>
    /// Adds points from startPos up to, but not including, destPos. Each level moves the midpoint
    /// by up to ±displace/2 on each axis and halves displace for its two halves.
    /// </summary>
    private void CollectLinPos(Vector3 startPos, Vector3 destPos, float displace)
    {
        if (displace < detail)
        {
            _linePosList.Add(startPos);
        }
        else
        {
            float midX = (startPos.x + destPos.x) / 2;
            float midY = (startPos.y + destPos.y) / 2;
            float midZ = (startPos.z + destPos.z) / 2;
            midX += (float)(UnityEngine.Random.value - 0.5) * displace;
            midY += (float)(UnityEngine.Random.value - 0.5) * displace;
            midZ += (float)(UnityEngine.Random.value - 0.5) * displace;
            var midPos = new Vector3(midX, midY, midZ);
            CollectLinPos(startPos, midPos, displace / 2);
            CollectLinPos(midPos, destPos, displace / 2);
        }
    }
}
