using UnityEngine;
using Xunit;

public class EngineSmokeTests
{
    [Fact]
    public void BuildsAndRuns()
    {
        Host.NewScene();
        var t = Host.Text();
        Engine.Frame();
        Assert.True(t);
    }
}
