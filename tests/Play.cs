using UnityEngine;
using UnityEngine.UI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game through the player, with its own PlayerPrefs file and console.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string prefs = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new();
    readonly Player player = new();

    protected Play()
    {
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Console.SetOut(output);
        player.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }

    protected void Run(string commands)
    {
        foreach (var line in commands.Split('\n')) player.Run(line);
    }

    // A quit and a new start, the given seconds after the quit.
    protected void Restart(double away = 0)
    {
        Run("quit");
        var exit = "string\tDateOfExit\t";
        File.WriteAllLines(prefs, File.ReadAllLines(prefs)
            .Select(l => l.StartsWith(exit) ? exit + DateTime.Now.AddSeconds(-away) : l));
        player.Start();
    }

    // Frames until a randomly spawned object is there.
    protected void WaitFor(string name)
    {
        for (int i = 0; i < 600 && Count(name) == 0; i++) Run("frames 1");
    }

    // The main screen, or a game opened from its button.
    protected void Open(string button = null) => Run("press Menu.PlayBtn\nframes 1" + (button == null ? "" : $"\npress Buttons.{button}\nframes 1"));

    protected static GameObject Obj(string name) =>
        Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected static string Text(string name) => Get<Text>(name).text;
    protected static bool Active(string name) => Obj(name) is { activeInHierarchy: true };
    protected static int Count(string name) => Engine.Objects.Count(g => g.name == name);
    protected static int Face => Get<Animator>("Radish").GetInteger("radish");
    protected static float Height(string bar) => Get<RectTransform>(bar).sizeDelta.y;
    protected static string Sound(string name) => Get<AudioSource>(name).lastPlayed?.name;
}
