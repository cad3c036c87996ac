// Does Unity's part for one command of the player: runs frames, taps, presses a UI button on the
// scene's script, or has a tagged object touch the end panel; then tells the state in one line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Commands
{
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                Engine.Run(seconds);
                break;
            case "tap":
                Engine.Tap();
                Engine.Frame();
                break;
            case "press" when words.Length == 2:
                if (!Press(words[1])) return "no button calls " + words[1];
                Engine.Frame();
                break;
            case "touch" when words.Length == 2:
                var panel = Find(typeof(GameOver));
                if (panel == null) return "no end panel to touch";
                var toucher = new GameObject(words[1]) { tag = words[1] };
                toucher.transform.position = panel.transform.position;
                toucher.AddComponent<Collider2D>();
                Engine.Frame();
                Object.Destroy(toucher);
                break;
            default:
                return "commands: wait SECONDS, tap, press CLASS.METHOD, touch TAG, quit";
        }
        return State();
    }

    static bool Press(string button)
    {
        var parts = button.Split('.');
        var type = parts.Length == 2 ? typeof(Player_Controller).Assembly.GetType(parts[0]) : null;
        var handler = type?.GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        var target = type == null ? null : Find(type);
        if (handler == null || target == null) return false;
        handler.Invoke(target, null);
        return true;
    }

    static Component Find(Type type) => (Component)Object.FindObjectsOfType(type).FirstOrDefault();

    public static string State()
    {
        var state = SceneManager.GetActiveScene().name;
        var marker = Find(typeof(PingPong));
        var zone = Find(typeof(Safe_Zone));
        if (marker != null)
            state += " | marker " + Height(marker) + " zone " + (zone == null ? "none" : Height(zone) + (Safe_Zone.safe ? " inside" : " outside"));
        var flags = typeof(Player_Controller).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => (bool)f.GetValue(null));
        state += " | flags " + string.Join(" ", flags.Select(f => f.Name));
        var settings = Find(typeof(Endless_Settings)) ?? Find(typeof(Settings_Menu));
        if (settings != null)
        {
            var type = settings.GetType();
            state += " | losses " + ((UnityEngine.UI.Text)type.GetField("lText").GetValue(settings)).text + " | shown " +
                string.Join(" ", Scenes.settingsObjects.Where(o => ((GameObject)type.GetField(o.name).GetValue(settings)).activeSelf).Select(o => o.name));
        }
        return state + " | time " + Time.timeScale + " | volume " + AudioListener.volume;
    }

    static string Height(Component c) => c.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture);
}
