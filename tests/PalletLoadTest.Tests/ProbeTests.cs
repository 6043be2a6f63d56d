using Xunit;
public class ProbeTests
{
    [Fact] public void One() { using var g = new GameDriver(); g.Frames(3); Assert.Equal("GSMenu", g.State); g.Press("DPadDown"); Assert.Equal(2, g.Game.MenuChoice); }
    [Fact] public void Two() { using var g = new GameDriver(); g.Frames(3); Assert.Equal("GSMenu", g.State); g.Press("DPadDown"); g.Press("DPadDown"); Assert.Equal(3, g.Game.MenuChoice); }
}
