/*
 * Checks where a bolt ends: Strike puts a cloud 20 units up at a given x with a LineRenderer and a
 * lightning component, runs one FixedUpdate and returns the line.
 */
using UnityEngine;
using Xunit;

public class LightningTests
{
    static LineRenderer Strike(float x, out lightning bolt)
    {
        GameObject cloud = new GameObject();
        cloud.transform.position = new Vector3(x, 20, 0);
        LineRenderer line = cloud.AddComponent<LineRenderer>();
        bolt = cloud.AddComponent<lightning>();
        bolt.FixedUpdate();
        return line;
    }

    [Fact]
    public void BoltRunsFromLowerHalfOfCloudToTopOfGround()
    {
        GameObject ground = new GameObject();
        // Physics keeps colliders in a static list across tests, so this ground sits at x 1000,
        // clear of the other test's bolt at x 0.
        ground.transform.position = new Vector3(1000, 0, 0);
        ground.transform.localScale = new Vector3(20, 1, 20);
        ground.AddComponent<BoxCollider>();
        LineRenderer line = Strike(1000, out lightning bolt);

        Assert.Equal(bolt.numVertices, line.positionCount);
        Vector3 start = line.GetPosition(0), end = line.GetPosition(bolt.numVertices - 1);
        Assert.InRange(start.y, 19.4f, 20);
        // A box 1 unit tall centred at y 0 has its top face at 0.5.
        Assert.InRange(end.y, 0.499f, 0.501f);
        Assert.InRange(end.x, 990, 1010);
        Assert.InRange(end.z, -10, 10);
    }

    [Fact]
    public void BoltWithNothingBelowEndsFadeOutYBelowCloud()
    {
        LineRenderer line = Strike(0, out lightning bolt);

        Assert.Equal(20 - bolt.fade_out_y, line.GetPosition(bolt.numVertices - 1).y);
    }
}
