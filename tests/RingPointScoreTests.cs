/*
 * Builds an archery target of eleven flat mesh colliders at x = 10 and aims a shot from the bow
 * along x at height 0.25. It then runs one frame and reads the score RingPointScore writes to the
 * log.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// RingPointScore scores a ray hit on the archery target from 1000 (centre) down to 0 (outer ring).
public class RingPointScoreTests
{
    /// <summary>
    /// Each ring is a mesh with zero depth in x, sized by scale from ring1's 1.2 by 1.6.
    /// </summary>
    static MeshCollider Ring(string name, float scale)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(10f, 0f, 0f);
        var ring = go.AddComponent<MeshCollider>();
        // The target faces the shooter along x: the outermost ring is 1.2 high and 1.6 wide (radius 1).
        ring.sharedMesh = new Mesh { bounds = new Bounds(Vector3.zero, new Vector3(0f, 1.2f, 1.6f) * scale) };
        return ring;
    }

    [Fact]
    public void ScoresTheHitByItsDistanceFromTheCentre()
    {
        EngineHost.Reset();
        var script = new GameObject("Target").AddComponent<RingPointScore>();
        script.targetCenter = new GameObject("TargetCenter").transform;
        script.targetCenter.position = new Vector3(10f, 0f, 0f);
        script.ringX10 = Ring("X10", 0.05f);
        script.ring10 = Ring("10", 0.1f); script.ring9 = Ring("9", 0.2f); script.ring8 = Ring("8", 0.3f);
        script.ring7 = Ring("7", 0.4f); script.ring6 = Ring("6", 0.5f); script.ring5 = Ring("5", 0.6f);
        script.ring4 = Ring("4", 0.7f); script.ring3 = Ring("3", 0.8f); script.ring2 = Ring("2", 0.9f);
        script.ring1 = Ring("1", 1f);
        script.startTrans = new GameObject("Bow").transform;
        script.startTrans.position = new Vector3(0f, 0.25f, 0f);
        script.endTtrans = new GameObject("Aim").transform;
        script.endTtrans.position = new Vector3(5f, 0.25f, 0f);

        EngineHost.Step();

        // The marker sits at half of ring1's height and width, 0.6 and 0.8.
        Assert.Equal(new Vector3(0f, 0.6f, 0.8f), GameObject.Find("Center/1_Y").transform.localPosition);
        string line = EngineHost.Log.Last(l => l.Contains("score: "));
        // Parsed with the invariant culture so the decimal point reads the same under any locale.
        float score = float.Parse(Regex.Match(line, @"score: (\S+)").Groups[1].Value, CultureInfo.InvariantCulture);
        // The hit lies 0.25 from the centre, a quarter of ring1's radius 1, and 750 is a quarter
        // of the way down from 1000.
        Assert.InRange(score, 749.9f, 750.1f);
    }
}
