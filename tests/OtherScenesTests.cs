using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Scenery;

public class OtherScenesTests : GameTest
{
    [Fact]
    public void J22_Loading_loads_scene_3_after_5_to_10_seconds_while_the_bar_turns()
    {
        Add<Loading>(Obj("Loading"));
        var bar = Add<LoadingBar>(Obj("Loading Bar"));
        Frames(0.5f);
        Assert.Equal(250, bar.transform.eulerAngles.z, 0.5);
        Frames(4.45f);
        Assert.Equal(0, Application.loadedLevel);
        Frames(5.1f);
        Assert.Equal(3, Application.loadedLevel);
    }
}
