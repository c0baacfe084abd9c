/*
 * xUnit tests that drive the game through Program's Load, Frame and Click, then check the visible
 * texts, spawned shapes, saved highscores and scene objects. Helpers wait a bounded number of
 * frames for a shape to appear or be destroyed, so a stalled game fails an assertion instead of
 * hanging. State lives in statics: Load resets the scene objects, and tests that read the
 * highscore clear PlayerPrefs first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GameTests
{
    static string[] Texts() => Live<Text>().Select(t => t.text).ToArray();
    static spawn Spawner() => GameObject.Find("spawn").GetComponent<spawn>();
    static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }
    /// <summary>
    /// Waits up to 30 frames (three seconds) for the first shape to spawn.
    /// </summary>
    static move Shape() { for (int i = 0; i < 30 && Live<move>().Count == 0; i++) Frame(); return Live<move>()[0]; }
    /// <summary>
    /// Waits up to 80 frames for the shape's object to leave the live list.
    /// </summary>
    static move Gone(move s) { for (int i = 0; i < 80 && GameObject.live.Contains(s.gameObject); i++) Frame(); return s; }
    /// <summary>
    /// For a mismatch, a kor shape gets the negy button and any other shape gets kor; then the
    /// shape is waited out.
    /// </summary>
    static void Reach(bool own) { var s = Shape(); Click(own ? s.tag : s.tag == "kor" ? "negy" : "kor"); Gone(s); }

    [Fact]
    public void MenuShowsHighscore()
    {
        PlayerPrefs.saved.Clear();
        Load("menu"); Frame();
        Assert.Equal(new[] { "Highscore: 0" }, Texts());
    }

    [Fact]
    public void RestartLoadsTheGame()
    {
        Load("menu"); Click("restart"); Frame();
        Assert.NotNull(GameObject.Find("selector"));
    }

    [Fact]
    public void ShapesSpawnEachInterval()
    {
        // 19 frames are 1.9 s, just short of the 2 s interval.
        Load("SampleScene"); Run(19);
        Assert.Empty(Live<move>());
        Frame();
        var s = Assert.Single(Live<move>());
        Assert.Contains(s.tag, Tags);
        Run(20);
        Assert.Equal(2, Live<move>().Count);
    }

    [Theory]
    [InlineData(60, 1.3f)]
    [InlineData(100, 2f)]
    [InlineData(150, 2f)]
    [InlineData(160, 1.1f)]
    public void IntervalFollowsScore(float pontok, float interval)
    {
        // One frame lets the spawner recompute its interval from the preset score.
        Load("SampleScene"); Spawner().pontok = pontok; Frame();
        Assert.Equal(interval, Spawner().timebtwspawn);
    }

    [Fact]
    public void ShapesShrinkFasterWithScoreAndGo()
    {
        Load("SampleScene");
        Spawner().pontok = 50;
        var s = Shape(); Run(2);
        float x = s.transform.localScale.x; Frame();
        Assert.Equal(x - 0.15f, s.transform.localScale.x, 3);
        // A width far past zero on the negative side must remove the shape within one frame.
        s.transform.localScale = new Vector3(-5.9f, 1); Frame();
        Assert.Empty(Live<move>());
        Shape(); Click("gameover");
        Assert.Empty(Live<move>());
    }

    [Fact]
    public void ButtonsShowOneSelector()
    {
        Load("SampleScene"); Click("negy");
        Assert.Equal(new[] { "negy" }, Tags.Where(t => GameObject.Find(t) != null));
    }

    [Fact]
    public void OwnShapeScores()
    {
        PlayerPrefs.saved.Clear();
        Load("SampleScene"); Reach(true);
        Assert.Equal("1", Spawner().score.text);
        Assert.Equal(1, PlayerPrefs.GetFloat("high"));
        Assert.True(Spawner().AudioSource.played);
        Assert.NotNull(GameObject.Find("effect"));
    }

    [Fact]
    public void OtherShapeEndsTheGameAndMenuShowsHighscore()
    {
        PlayerPrefs.saved.Clear(); PlayerPrefs.SetFloat("high", 5);
        // One point, then a wrong shape; the extra frame lets the new scene's behaviours run once
        // before its texts are read.
        Load("SampleScene"); Reach(true); Reach(false); Frame();
        Assert.Equal(new[] { "Score: 1", "Highscore: 5" }, Texts());
        Click("restart"); Reach(false); Frame();
        Assert.Equal("Score: 0", Texts()[0]);
        Click("main"); Run(2);
        Assert.Equal(new[] { "Highscore: 5" }, Texts());
        Click("exit");
        Assert.True(Application.quit);
    }

    [Fact]
    public void InviteOpensAddress()
    {
        var output = new StringWriter(); Console.SetOut(output);
        Load("menu"); Click("discordinv");
        Assert.Contains("open https://discord.gg/", output.ToString());
    }

    [Fact]
    public void MenuRemovesShapesLeavingTheCentre()
    {
        Load("menu");
        var s = Gone(Shape());
        Assert.False(GameObject.live.Contains(s.gameObject));
        // The shape leaves only after shrinking through zero and back out past -1.
        Assert.InRange(s.transform.localScale.x, -1.2f, -1);
    }
}
