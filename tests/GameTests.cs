/*
 * Plays the game through Game.Run commands as a player would, and checks scene names, label texts,
 * PlayerPrefs, statics and console output. Host, Time, PlayerPrefs and Console are static, so each
 * test's constructor redirects output to its own writer, clears the prefs, resets timeScale and
 * restarts at the Menu. Litter and Drop advance frames until a piece exists, then drag it onto a
 * bin chosen by comparing its tag with the bins' nameTag.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The jobs of ../shared/JOBS.md, played through the host program's commands.</summary>
public class GameTests
{
    /// <summary>
    /// Captures every printed line, including the "sound:" and error lines that the assertions
    /// search.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        System.Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        // Start re-registers every scene and reloads the Menu, which clears whatever the previous
        // test left in the scene.
        Game.Start();
    }

    static void Play(params string[] lines)
    {
        // Run's result is ignored, so a "quit" line would not stop the sequence.
        foreach (var line in lines)
            Game.Run(line);
    }

    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Throws if no live object has that name or it has no Text.
    /// </summary>
    static string Shown(string name) => GameObject.Find(name).GetComponent<Text>().text;

    static GameObject Litter()
    {
        Play("frame 9");
        // FindObjectOfType returns the first Gerak in scene order, the oldest live piece; with
        // none it returns null and .gameObject throws.
        return Object.FindObjectOfType<Gerak>().gameObject;
    }

    /// <summary>Drags the oldest litter onto its own bin or onto another one.</summary>
    static GameObject Drop(bool right)
    {
        var litter = Litter();
        // With three distinct tags there is always one matching bin and two others, so First finds
        // one either way.
        var bin = Host.Objects.Select(g => g.GetComponent<DeteksiSamoah>()).First(d => d != null && (d.nameTag == litter.tag) == right);
        // The interpolation uses the current culture, but bin coordinates are whole numbers, so no
        // decimal separator reaches Number.
        Play($"drag {litter.name} {bin.transform.position.x} {bin.transform.position.y}");
        return litter;
    }

    [Fact]
    public void MenuAndMapButtonsLoadTheirScenes()
    {
        // Each pair is a Map button and the scene it is expected to load; OnMenu goes back to
        // Menu.
        var buttons = new[] { ("OnArab", "Story"), ("OnAmrik", "Story_amrik"), ("OnChina", "Story_china"), ("OnAfsel", "Story_afrika"),
            ("OnIndo", "Story_indo"), ("Onleader", "Leaderboard"), ("Ontutor", "tutor"), ("OnSetting", "setting"), ("OnMenu", "Menu") };
        foreach (var (button, scene) in buttons)
        {
            // Restarting puts each round back at the Menu before OnPlay.
            Game.Start();
            Play("click OnPlay");
            Assert.Equal("Map", Scene);
            Play("click " + button);
            Assert.Equal(scene, Scene);
        }
    }

    [Fact]
    public void StoryTypesEachSentenceThenLoadsTheLevel()
    {
        Play("click OnPlay", "click OnChina", "click TriggerDialog");
        var dialog = Object.FindObjectOfType<DialogManager>();
        var sentences = Object.FindObjectOfType<DialogTriger>().dialog.kalimatnya;
        Assert.True(dialog.animator.flags["IsOpen"]);
        Assert.Equal("China", Shown("nama"));
        // One character is shown right after the click and three after two more frames: one
        // character per frame.
        Assert.Equal(sentences[0].Substring(0, 1), Shown("kalimat"));
        Play("frame 2");
        Assert.Equal(sentences[0].Substring(0, 3), Shown("kalimat"));
        // Fifty frames are enough to finish typing a sentence before advancing.
        Play("frame 50", "click DisplayNextSentence", "frame 50");
        Assert.Equal(sentences[1], Shown("kalimat"));
        for (int i = 1; i < sentences.Length; i++)
            Play("click DisplayNextSentence");
        Assert.False(dialog.animator.flags["IsOpen"]);
        Assert.Equal("main_china", Scene);
    }

    [Fact]
    public void LitterAndWavesSpawnAndDrift()
    {
        Host.Load("main_indo");
        Play("frame 7");
        // Seven frames into a fresh level there is no litter yet.
        Assert.Null(Object.FindObjectOfType<Gerak>());
        var litter = Litter().transform;
        float x = litter.position.x;
        Play("frame 10");
        // Ten frames of 0.1 s move the piece 3 units left, which is 3 units per second.
        Assert.Equal(x - 3f, litter.position.x, 3);
        Assert.NotNull(litter.gameObject.GetComponent<SpriteRenderer>().sprite);
        Assert.NotEqual(1f, litter.rotation.w);
        Assert.True(Object.FindObjectOfType<kekanan>().transform.position.x < 2f);
        Assert.True(Object.FindObjectOfType<kekiri>().transform.position.x > -2f);
        Play("frame 20");
        // The wave prefab is not in Host.Objects, so both objects counted are clones.
        Assert.Equal(2, Host.Objects.Count(g => g.GetComponent<kekanan>() != null));
    }

    [Fact]
    public void DropsScoreOnTheRightBinCostALifeOnAWrongOneAndReturnElsewhere()
    {
        Host.Load("main_afrika");
        var litter = Drop(true);
        // The dropped piece is destroyed and removed at the end of the drag's frame.
        Assert.DoesNotContain(litter, Host.Objects);
        Assert.Equal("1", Shown("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("highscore"));
        Assert.Contains("sound: benar", output.ToString());

        Drop(false);
        Assert.Equal("2", Shown("lives"));
        Assert.Contains("sound: salah", output.ToString());
        Assert.Equal("main_afrika", PlayerPrefs.GetString("lastloaded"));

        litter = Litter();
        // (2, 1.5) misses both the bin at x = 0 and the bin at x = 4, since twice each gap is not
        // under 3. The piece is expected back on the lane at y = 0 and then moved 0.3 left by that
        // frame's Update: 3 units a second for 0.1 s.
        Play($"drag {litter.name} 2 1.5");
        Assert.Equal(0f, litter.transform.position.y);
        Assert.Equal(2f - 0.3f, litter.transform.position.x, 3);
    }

    [Fact]
    public void TheEdgeCostsALifeForLitterAndOnlyRemovesWaves()
    {
        Host.Load("main_amerika");
        Play("frame 60");
        Assert.Equal("3", Shown("lives"));
        // Waves are expected to stay between -9 and 9 after 60 frames, with no life lost yet.
        Assert.All(Host.Objects.Where(g => g.tag.StartsWith("ombak")), g => Assert.InRange(g.transform.position.x, -9f, 9f));
        Play("frame 5");
        Assert.Equal("2", Shown("lives"));
        Assert.Contains("sound: salah", output.ToString());

        // A 3D box on the right edge should be removed within one frame.
        var box = new GameObject("box");
        box.AddComponent<Collider>();
        box.transform.position = GameObject.Find("batas_kanan").transform.position;
        Play("frame");
        Assert.Null(GameObject.Find("box"));
        Play("frame 20");
        Assert.Equal("gameover", Scene);
    }

    [Fact]
    public void GameOverThenBackReloadsTheLevelFresh()
    {
        Host.Load("main_china");
        Drop(true);
        // One right drop and three wrong ones take lives from 3 to 0 and load gameover.
        Drop(false);
        Drop(false);
        Drop(false);
        Assert.Equal("gameover", Scene);
        Play("click OnBack");
        Assert.Equal("main_china", Scene);
        // One frame lets the fresh level's Start methods reset the labels.
        Play("frame");
        Assert.Equal(("0", "3"), (Shown("score"), Shown("lives")));
        Assert.Equal((0, 3), (DeteksiSamoah.scoree, DataSementara.lives));
    }

    [Fact]
    public void LeaderboardShowsEachLevelsHighScoreAfterAScoredGame()
    {
        Host.Load("main_arab");
        Drop(true);
        Drop(false);
        Drop(false);
        Drop(false);
        Play("frame");
        Assert.Equal(("Highscore = 0", "Your score = 1"), (Shown("sementara_highscore"), Shown("sementara_your")));
        Play("click OnMenu", "click Onleader", "frame");
        Assert.Equal(("Highscore = 1", "Your score = 1"), (Shown("arab_highscore"), Shown("arab_your")));
        Assert.Equal("Highscore = 0", Shown("indo_highscore"));
    }

    [Fact]
    public void TheSliderSetsTheVolumeAndConfirmAppliesIt()
    {
        Play("click OnSetting", "slider 0.25");
        Assert.Equal(0.25f, AudioListener.volume);
        // The field is set directly, without OnSlider, so only OnConfirm can apply 0.5.
        GameObject.Find("Slider_musik").GetComponent<Slider>().value = 0.5f;
        Play("click OnConfirm");
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void OnePressPausesTheGameAndTheNextResumesIt()
    {
        Host.Load("main_indo");
        var litter = Litter().transform;
        Play("click Onpause");
        Assert.Equal(0f, Time.timeScale);
        float x = litter.position.x;
        int count = Host.Objects.Count;
        // With timeScale 0, deltaTime is 0, so over 30 frames nothing moves and the object count
        // stays the same.
        Play("frame 30");
        Assert.Equal((x, count), (litter.position.x, Host.Objects.Count));
        Play("click Onpause", "frame");
        Assert.Equal(1f, Time.timeScale);
        Assert.NotEqual(x, litter.position.x);
    }

    [Fact]
    public void HighScoresKeepTheFirstAndTheBestScoreUnderEachLevelsKey()
    {
        DataArab.SaveHighScorearab(1);
        Dataamerika.SaveHighScoreamerika(2);
        Datachina.SaveHighScorechina(3);
        Dataindo.SaveHighScoreindo(4);
        DataSementara.SaveHighScore(5);
        // Saving 0 after 1 is expected to keep 1.
        DataArab.SaveHighScorearab(0);
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { DataArab.LoadHighScorearab(), Dataamerika.LoadHighScoreamerika(),
            Datachina.LoadHighScorechina(), Dataindo.LoadHighScoreindo(), DataAfsel.LoadHighScoreAfsel() });

        PlayerPrefs.DeleteAll();
        DataAfsel.SaveHighScoreAfsel(6);
        // The test expects DataAfsel and DataSementara to read and write the same stored score.
        Assert.Equal(6, DataSementara.LoadHighScore());
    }

    [Fact]
    public void TextImportSplitsTheTutorFileAndKeepsLinesWithoutOne()
    {
        Play("click Ontutor", "frame");
        var lines = Object.FindObjectOfType<TextImporter>().textLines;
        Assert.StartsWith("Litter drifts along the lane", lines[0]);
        Assert.Equal(5, lines.Count(line => line.Length > 0));
        Assert.Equal(lines, Object.FindObjectOfType<TextBoxManager>().textLines);

        var empty = new GameObject("no file").AddComponent<TextImporter>();
        // A TextImporter with no textFile is expected to keep the lines it was given.
        empty.textLines = new[] { "kept" };
        Play("frame");
        Assert.Equal(new[] { "kept" }, empty.textLines);
    }

    [Fact]
    public void UnknownCommandsAndNamesChangeNothing()
    {
        Play("click OnPlay", "jump", "click OnFly", "drag nothing 0 0", "slider 1", "frame x");
        Assert.Equal("Map", Scene);
        // Skip(2) drops "scene: Menu" and "scene: Map". "slider 1" fails because Map has no
        // Slider_musik, and "frame x" fails to parse.
        Assert.Equal(new[] { "unknown command: jump", "no button calls OnFly", "no object nothing", "no slider here", "unknown command: frame x" },
            output.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Skip(2));
    }
}
