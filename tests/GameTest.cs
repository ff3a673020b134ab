using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays through the example's scenes from a fresh engine and an empty save folder. The
/// scripts' statics outlive a scene, so they are set back as a new start of the game finds them.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
        player_behaviour.nouv = new data_class();
        player_behaviour.speed = -0.25f;
        player_behaviour.score_lvl1 = player_behaviour.score_lvl2 = player_behaviour.Highscore_value = 0;
        audio_don_t.once = 0;
        Tutorial.run = false;
    }

    protected static string Play(params string[] commands)
    {
        return string.Concat(commands.Select(Program.Run));
    }

    protected static string Play(int scene, params string[] commands)
    {
        Program.Start(scene);
        return Play(commands);
    }

    protected static GameObject Find(string name)
    {
        return Scenes.Find(name);
    }

    protected static data_class Saved()
    {
        return JsonUtility.FromJson<data_class>(player_behaviour.deserialize());
    }

    protected static void Save(data_class data)
    {
        player_behaviour.serialize(JsonUtility.ToJson(data));
    }

    /// <summary>Runs the game's frames as a player would: once past a row, q and d into the next row's free lane, or into a wall.</summary>
    protected static string Steer(int frames, bool dodge = true)
    {
        var output = new StringBuilder();
        var player = Find("player").transform;
        for (int i = 0; i < frames; i++)
        {
            var walls = Engine.objects.Where(o => o.CompareTag("Cube") && o.transform.position.x < player.position.x + 1)
                .Select(o => o.transform.position).ToList();
            float z = player.position.z;
            string command = "frames 1";
            if (walls.Count > 0 && Math.Abs(z - Math.Round(z / 2) * 2) < 0.01)
            {
                float row = walls.Max(w => w.x);
                int lane = new[] { -4, -2, 0, 2, 4 }.First(l => walls.Any(w => w.x == row && w.z == l) != dodge);
                command = lane > z + 1 ? "key d" : lane < z - 1 ? "key q" : command;
            }
            output.Append(Program.Run(command));
        }
        return output.ToString();
    }
}
