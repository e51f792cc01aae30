/*
 * Checks per-name pool reuse of removed objects and touch-manager pointer events on a freshly
 * launched game.
 */
using System.Collections.Generic;
using BraraNex;
using BraraNex.TouchManager;
using UnityEngine;
using Xunit;

public class OwnClassesTests
{
    [Fact]
    public void PoolGivesBackARemovedObjectBeforeMakingANewOneAndKeepsPoolsApart()
    {
        TestGame.Launch();
        PoolManager pool = PoolManager.Pool;

        GameObject popup = pool.Spawn("JumpScore");
        pool.Remove(popup);
        Assert.False(popup.activeSelf);

        // A spawn from another pool must not take the inactive JumpScore object.
        GameObject part = pool.Spawn("30");
        Assert.NotSame(popup, part);
        Assert.NotNull(part.GetComponent<PlatPart>());

        GameObject again = pool.Spawn("JumpScore");
        Assert.Same(popup, again);
        Assert.True(again.activeSelf);
        // The one removed popup has been handed back, so the next JumpScore spawn makes a new
        // object.
        Assert.NotSame(popup, pool.Spawn("JumpScore"));
    }

    [Fact]
    public void PointerPressMoveAndReleaseReachTheTouchListeners()
    {
        TestGame.Launch();
        var events = new List<string>();
        TouchManager touch = TouchManager.instance;
        touch.onTouchDown2D.AddListener((collider, id) => events.Add("down " + (collider == null) + " " + id));
        touch.onTouchMove.AddListener((offset, id) => events.Add("move " + offset.x + "," + offset.y));
        touch.onTouchUp.AddListener(id => events.Add("up " + id));

        foreach (var (x, y, pressed) in new[] { (100f, 200f, true), (130f, 210f, true), (150f, 200f, true), (150f, 200f, false) })
        {
            Input.SetPointer(new Vector2(x, y), pressed);
            EngineLoop.Step();
        }

        // Move offsets run from where the press began: (130,210) gives 30,10 and (150,200) gives
        // 50,0, not the per-frame 20,−10; nothing lies under the pointer, so the collider is null.
        Assert.Equal(new[] { "down True 0", "move 30,10", "move 50,0", "up 0" }, events);
    }
}
