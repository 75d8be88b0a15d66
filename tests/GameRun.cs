using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game in this process through the start program's commands. The save folder is one
/// for the whole run (the game keeps its paths in statics), emptied for each new game.
/// </summary>
public static class GameRun
{
    public static readonly string Dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

    /// <summary>Starts the app as a new process would: fresh statics, the save folder kept or emptied.</summary>
    public static GamePlayer Start(string strScene = "MainScene", bool bKeepData = false, bool bPastGuide = true)
    {
        if (!bKeepData && Directory.Exists(Dir)) Directory.Delete(Dir, true);
        Directory.CreateDirectory(Dir);
        if (bPastGuide) File.WriteAllText(Path.Combine(Dir, "hasGuide.data"), "");
        foreach (Type type in new[] { typeof(SceneParam), typeof(TempVal) })
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public))
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        Runtime.Exceptions.Clear();
        return new GamePlayer(strScene, Dir, Output = new StringWriter());
    }

    public static StringWriter Output;

    /// <summary>Runs commands, one a line, and returns what they printed.</summary>
    public static string Run(this GamePlayer player, string strCommands)
    {
        Output.GetStringBuilder().Clear();
        foreach (string line in strCommands.Split('\n'))
            if (!player.Execute(line)) break;
        Assert.Empty(Runtime.Exceptions);
        return Output.ToString();
    }

    public static string Show(string strPath) => GamePlayer.Show(strPath);

    public static string SavePath => Path.Combine(Dir, "saveFile.json");

    /// <summary>A new game saved at once by the back key, its save edited, and started again.</summary>
    public static GamePlayer StartFromSave(Action<LitJson.JsonData> edit)
    {
        Start().Run("wait 0.6\nkey escape");
        EditSave(edit);
        return Start(bKeepData: true);
    }

    /// <summary>Edits the saved game as a file, as a player's device would keep it.</summary>
    public static void EditSave(Action<LitJson.JsonData> edit)
    {
        var data = LitJson.JsonMapper.ToObject(File.ReadAllText(SavePath));
        edit(data);
        File.WriteAllText(SavePath, data.ToJson());
    }
}
