/*
 * Drives the cutting scene, scene 5, where each cut unlocks only after enough line segments have
 * touched the marker's collider. The tests check those counts, the GameManager flags for each
 * stage, and where objects end up after timed moves. Game.Touch returns the index after the last
 * segment, so the walk-through carries that value from the shape to the tail and then the middle.
 */
using UnityEngine;
using Xunit;

public class CuttingShapesTests
{
    static GameManager Manager => GameManager.Instance;

    [Fact]
    public void ShapeTailAndMiddleAreTracedAndCut()
    {
        Game.Load(5, shape: 3);
        Assert.True(Game.Named("shape (3)").activeSelf);

        Engine.MouseDown(Game.Named("marker"));
        Assert.True(Game.Named("drag").GetComponent<AudioSource>().isPlaying);
        Engine.MouseMove(new Vector3(1, 1));
        Assert.Equal(new Vector3(1, 1).ToString(), Game.At("marker").ToString());
        Engine.MouseUp();
        Assert.Equal(Vector3.zero.ToString(), Game.At("marker").ToString());

        // Touches line (1) to line (95) and returns 96. Once all 95 are touched, the shape cut
        // unlocks, tracedShape takes 3 and shape drops to -1.
        int line = Game.Touch("MarkerCollider", 1, 95);
        Assert.True(Game.ColliderOn("shape3 cutting"));
        Assert.True(Game.Sprite("hand").enabled);
        Assert.Equal((3, -1), (Manager.tracedShape, Manager.shape));
        Engine.Wait(3);
        Assert.Equal(new Vector3(1, -5).ToString(), Game.At("marker").ToString());

        Engine.Click(Game.Named("shape3 cutting"));
        Engine.Wait(36.6f);
        Assert.Equal(new Vector3(6.78f, 4).ToString(), Game.At("2").ToString());
        Assert.Equal(new Vector3(-7.78f, 1.05f).ToString(), Game.At("1").ToString());
        Assert.True(Game.Named("tailshape").activeSelf);
        Assert.True(Manager.tailDone);
        Engine.Wait(2);
        Assert.Equal(7, Game.At("cloth (1)").y, 2);
        Assert.True(Game.ColliderOn("MarkerCollider") && Game.ColliderOn("marker"));

        line = Game.Touch("MarkerCollider", line, 106);
        Assert.True(Game.ColliderOn("tail cutting"));
        Engine.Click(Game.Named("tail cutting"));
        Engine.Click(Game.Named("tail cutting"));
        Engine.Wait(22.6f);
        // Exactly one log entry is allowed, so the second click must not remove the parts again.
        Assert.Single(Engine.Log, "tail  Parts are removing");
        Assert.True(Game.Named("middleshape").activeSelf);
        Assert.Equal((false, true), (Manager.tailDone, Manager.middleShape));
        Engine.Wait(4);

        Game.Touch("MarkerCollider", line, 110);
        Assert.True(Game.ColliderOn("middle cutting"));
        Engine.Click(Game.Named("middle cutting"));
        Engine.Wait(47.2f);
        Assert.False(Manager.middleShape);
        Assert.Equal(3, Manager.shape);
        Engine.Wait(4);
        Assert.Equal(3.15f, Game.At("nextScene").x, 2);
    }

    [Fact]
    public void EachShapeNeedsItsOwnCountOfSegmentsEachCountedOnce()
    {
        // Indexed by shape number; entry 0 is unused, since the loop runs from 1 to 10.
        int[] need = { 0, 78, 101, 95, 131, 106, 91, 104, 146, 97, 94 };
        for (int shape = 1; shape <= 10; shape++)
        {
            Game.Load(5, shape);
            Game.Touch("MarkerCollider", 1, need[shape] - 1);
            // Touching line (1) a second time must not count, so the cut stays locked until line
            // (need) is touched.
            Game.Touch("MarkerCollider", 1, 1);
            Assert.False(Game.ColliderOn("shape" + shape + " cutting"));
            Game.Touch("MarkerCollider", need[shape], 1);
            Assert.True(Game.ColliderOn("shape" + shape + " cutting"));
            Assert.Equal((shape, -1), (Manager.tracedShape, Manager.shape));
        }
    }

    [Fact]
    public void TailNeeds106SegmentsAndMiddle110()
    {
        foreach (var (tail, need, cutting) in new[] { (true, 106, "tail cutting"), (false, 110, "middle cutting") })
        {
            Game.Load(5);
            // Flags are set directly after loading, with exactly one of tailDone and middleShape
            // true, so the first pass traces the tail and the second the middle.
            Manager.shape = -1;
            Manager.tailDone = tail;
            Manager.middleShape = !tail;
            Game.Touch("MarkerCollider", 1, need - 1);
            Assert.False(Game.ColliderOn(cutting));
            Game.Touch("MarkerCollider", need, 1);
            Assert.True(Game.ColliderOn(cutting));
            // Reaching the count also turns off the marker's own collider.
            Assert.False(Game.ColliderOn("MarkerCollider"));
        }
    }
}
