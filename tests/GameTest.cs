using System;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Engine state is global, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and fails if any script threw.</summary>
public abstract class GameTest : IDisposable
{
    protected GameTest() => Host.Reset();

    public void Dispose() => Assert.Empty(Host.Errors);

    protected static void Frames(float seconds) => Host.Frames(seconds);

    protected static Vector3 Pixel(GameObject target) => Host.PixelOf(target.transform.position);

    /// <summary>Presses a button over a pixel for one frame and lets go the next.</summary>
    protected static void Click(Vector3 pixel, int button = 0)
    {
        Host.Mouse(pixel, button);
        Host.Frame();
        Host.Mouse(pixel);
        Host.Frame();
    }

    /// <summary>Clicks a target, which must be on screen for the pointer to reach it.</summary>
    protected static void Click(GameObject target, int button = 0)
    {
        var pixel = Pixel(target);
        Assert.True(pixel.x >= 0 && pixel.x <= Screen.width && pixel.y >= 0 && pixel.y <= Screen.height, target.name + " is off screen");
        Click(pixel, button);
    }

    /// <summary>Drags with the left button over each point in turn, a frame each, then lets go.</summary>
    protected static void Drag(params GameObject[] points)
    {
        foreach (var p in points)
        {
            Host.Mouse(Pixel(p), 0);
            Host.Frame();
        }
        Host.Mouse(Input.mousePosition);
        Host.Frame();
    }

    protected static void Press(params KeyCode[] keys)
    {
        Host.Keys(keys);
        Host.Frame();
        Host.Keys();
        Host.Frame();
    }

    /// <summary>A camera as the scenes have it, looking at the origin from z -10.</summary>
    protected static Camera MainCamera() =>
        Scenery.Add<Camera>(Scenery.Obj("Main Camera", position: new Vector3(0, 0, -10), tag: "MainCamera"));
}
