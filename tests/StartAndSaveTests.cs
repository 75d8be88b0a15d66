/*
 * Checks the start-up path through Loading and Logo into MainScene, the periodic primary and
 * backup saves with the fallback when the primary is unusable, and the money formatter
 * Comm.ConvertToUnit. Save tests edit or truncate the primary file between kept-data restarts and
 * read debugLog.txt to see which file was loaded.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Start, new game, saving and restoring.</summary>
public class StartAndSaveTests
{
    [Fact]
    public void NewGameStartsFromLoadingAndLoadsEveryCity()
    {
        var game = GameRun.Start("Loading");
        game.Run("wait 0.3");
        string first = GameRun.Show("TxtProgress");
        game.Run("wait 0.4");
        // The progress text must change while loading.
        Assert.NotEqual(first, GameRun.Show("TxtProgress"));
        game.Run("wait 2");
        Assert.Equal("MainScene", Runtime.ActiveScene);
        // A new game starts with 10k money.
        Assert.Contains("text=\"10k\"", GameRun.Show("Titlebar/TotalMoney"));
        Assert.Equal(12f, Camera.main.orthographicSize, 2);
        game.Run("wait 60");
        // After a further 60 seconds, cities 3 to 10 have all been loaded.
        for (int i = 3; i <= 10; i++) Assert.NotNull(GameObject.Find("city" + i + "/CityManager"));

        GameRun.Start("Logo").Run("wait 1");
        Assert.Equal("MainScene", Runtime.ActiveScene);
    }

    [Fact]
    public void SavesEvery20sAndRestoresFromTheBackupWhenThePrimaryIsBroken()
    {
        var game = GameRun.Start();
        // After 90 seconds both the primary save and saveFile2.json exist.
        game.Run("wait 90");
        Assert.True(File.Exists(GameRun.SavePath));
        Assert.True(File.Exists(Path.Combine(GameRun.Dir, "saveFile2.json")));
        GameRun.EditSave(d => d["strTotalMoney"] = "1234567");

        GameRun.Start(bKeepData: true).Run("wait 0.04");
        Assert.Equal(1234567ul, GameManager._Instance.m_ulTotalMoney);
        Assert.Contains("使用主存档", File.ReadAllText(Path.Combine(GameRun.Dir, "debugLog.txt")));

        // With bSaveFinish false, the primary is rejected and the backup's money is loaded
        // instead.
        GameRun.EditSave(d => d["bSaveFinish"] = false);
        GameRun.Start(bKeepData: true).Run("wait 0.1");
        Assert.NotEqual(1234567ul, GameManager._Instance.m_ulTotalMoney);
        Assert.EndsWith("[ 使用备用存档 ]", File.ReadAllText(Path.Combine(GameRun.Dir, "debugLog.txt")).TrimEnd());

        string strSave = File.ReadAllText(GameRun.SavePath);
        // Half of the file is not valid JSON, so the loader again falls back to the backup.
        File.WriteAllText(GameRun.SavePath, strSave.Substring(0, strSave.Length / 2));
        GameRun.Start(bKeepData: true).Run("wait 0.1");
        Assert.EndsWith("[ 使用备用存档 ]", File.ReadAllText(Path.Combine(GameRun.Dir, "debugLog.txt")).TrimEnd());
    }

    [Theory]
    [InlineData(999, "999")]
    [InlineData(1500, "1.5k")]
    [InlineData(1234567, "1.235m")]
    [InlineData(5000000000000, "5t")]
    public void MoneyIsShownWithUnitLetters(double dMoney, string strShown)
    {
        Assert.Equal(strShown, Comm.ConvertToUnit(dMoney));
    }
}
