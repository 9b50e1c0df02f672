using UnityEngine;
using Xunit;

public class MendTests
{
    [Fact]
    public void OnePressPausesAndTheNextResumes()
    {
        var pause = new GameObject("pause").AddComponent<pauseplay>();
        Host.Frame(0.1f);
        Host.Frame(0.1f, pause.Onpause);
        Assert.Equal(0f, Time.timeScale);
        Host.Frame(0.1f, pause.Onpause);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HighScoresKeepTheFirstAndTheBestScoreUnderEachLevelsKey()
    {
        PlayerPrefs.DeleteAll();
        DataArab.SaveHighScorearab(1);
        Dataamerika.SaveHighScoreamerika(2);
        Datachina.SaveHighScorechina(3);
        Dataindo.SaveHighScoreindo(4);
        DataSementara.SaveHighScore(5);
        DataArab.SaveHighScorearab(0);
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { DataArab.LoadHighScorearab(), Dataamerika.LoadHighScoreamerika(),
            Datachina.LoadHighScorechina(), Dataindo.LoadHighScoreindo(), DataAfsel.LoadHighScoreAfsel() });

        PlayerPrefs.DeleteAll();
        DataAfsel.SaveHighScoreAfsel(6);
        Assert.Equal(6, DataSementara.LoadHighScore());
    }
}
