using UnityEngine;
using Xunit;

public class EffectsTests
{
    [Fact]
    public void RotatorTurnsByItsSpeedOverTime()
    {
        Rotator rotator = null;
        Game.Scene(() => rotator = Levels.Make("Wheel").AddComponent<Rotator>());
        Host.Frames(60);
        Assert.Equal(20f, rotator.transform.eulerAngles.x, 1);
    }
}
