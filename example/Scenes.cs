// The example's build list: the scenes in build order and the objects each holds, with the
// inspector values that Unity's scene files would set.
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static readonly Type[] passes =
    {
        typeof(L1_Pass), typeof(L2_Pass), typeof(L3_Pass), typeof(L10P), typeof(L11P), typeof(L12P), typeof(L13P),
        typeof(L14P), typeof(L15P), typeof(L16P), typeof(L17P), typeof(L18P), typeof(L19P), typeof(L20P), typeof(L21P),
        typeof(L22P), typeof(L23P), typeof(L24P), typeof(L25P), typeof(L26P), typeof(L27P), typeof(L28P), typeof(L29P),
        typeof(L30P), typeof(L31P), typeof(L32P), typeof(L33P), typeof(L34P), typeof(L100P),
    };

    // The settings objects, and whether each is shown when a scene opens.
    public static readonly (string name, bool shown)[] settingsObjects =
    {
        ("volumeOn", true), ("volumeOff", false), ("settingsBox", false), ("loseTextOn", false), ("loseTextOff", true),
        ("loseText", false), ("Menu", true), ("htpPanel", false), ("CloseHtp", false),
    };

    public static void Register()
    {
        Engine.Scenes.Clear();
        Engine.Scenes.Add(("Intro", () => new GameObject("Intro").AddComponent<Timer_NoAd>().timer = 3));
        Engine.Scenes.Add(("Menu", () =>
        {
            var play = new GameObject("Play");
            play.AddComponent<Animator>();
            play.AddComponent<Play_Animation>();
        }));
        for (int i = 0; i < passes.Length; i++)
        {
            Type pass = passes[i];
            int level = i;
            // Levels are named by the key that their pass script saves: L1, L2, L3, L10, ...
            Engine.Scenes.Add((Regex.Match(pass.Name, @"L\d+").Value, () => Level(level, typeof(Player_Controller), typeof(Settings_Menu), pass)));
            if (pass == typeof(L3_Pass))
                Engine.Scenes.Add(("AdBreak", () => new GameObject("AdBreak").AddComponent<Timer>().timer = 5));
        }
        Engine.Scenes.Add(("Endless", () => Level(0, typeof(Endless_Controller), typeof(Endless_Settings), null)));
        Engine.Scenes.Add(("Reset", () => new GameObject("Reset").AddComponent<playerprefsdelete>()));
    }

    static void Level(int level, Type player, Type settings, Type pass)
    {
        var marker = new GameObject("Marker") { tag = "Player" };
        marker.transform.position = new Vector3(0, -0.675f, 0);
        marker.AddComponent<Collider2D>().size = new Vector2(0.3f, 0.3f);
        var pingPong = marker.AddComponent<PingPong>();
        pingPong.timer = 1.5f;
        pingPong.speed = 1.5f + 0.05f * level;
        ((Player_Controller)marker.AddComponent(player)).hitsToPass = 3 + level / 5;

        var zone = GameObject.Prefab("Safe_Zone");
        zone.AddComponent<Collider2D>().size = new Vector2(1, 0.8f);
        zone.AddComponent<Animator>();
        zone.AddComponent<Safe_Zone>().correct = zone.AddComponent<AudioSource>();
        new GameObject("Safe_Spawn").AddComponent<Safe_Spawn>().safeZone = zone;

        var panel = new GameObject("EndPanel");
        panel.transform.position = new Vector3(10, 0, 0);
        panel.AddComponent<Animator>();
        panel.AddComponent<Collider2D>();
        panel.AddComponent<GameOver>();

        var box = new GameObject("Settings");
        var script = box.AddComponent(settings);
        foreach (var (name, shown) in settingsObjects)
        {
            var part = new GameObject(name);
            part.transform.parent = box.transform;
            part.SetActive(shown);
            settings.GetField(name).SetValue(script, part);
        }
        var loseText = (GameObject)settings.GetField("loseText").GetValue(script);
        settings.GetField("lText").SetValue(script, loseText.AddComponent<Text>());

        if (pass != null)
            new GameObject(pass.Name).AddComponent(pass);
    }
}
