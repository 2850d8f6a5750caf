// Plays Unity's part for the scripts in src/: builds their scene, starts it and plays the lines typed.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        var scene = Scene();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Handle(scene, line.Trim());
        }
    }

    public static MonoBehaviour[] Scene()
    {
        MonoBehaviour[] scene = { new Explosion(), new Gamemanager(), new InstersitalAds(), new ChartboostAds() };
        foreach (var script in scene)
        {
            foreach (var field in script.GetType().GetFields())
            {
                field.SetValue(script, field.Name switch
                {
                    "exploed" => new[] { new GameObject("exploed[0]", false), new GameObject("exploed[1]", false) },
                    "animation" => new AnimationClip(2.5f),
                    "aud" => new AudioSource(),
                    _ => new GameObject(field.Name, field.Name is "cam1" or "robersDilogue" || field.Name.StartsWith("destroy"))
                });
            }
        }
        // The game starts at time 0, with an interstitial ready.
        Time.time = 0;
        Heyzap.HZInterstitialAd.Fetch();
        Handle(scene, "Start");
        return scene;
    }

    // A number plays seconds in frames of 0.1 s; a word other than a target's name is a button.
    public static void Handle(MonoBehaviour[] scene, string line)
    {
        if (float.TryParse(line, out var seconds))
        {
            for (var frame = 0; frame < Math.Round(seconds * 10); frame++)
            {
                Time.time += 0.1f * Time.timeScale;
                foreach (var script in scene)
                {
                    script.SendMessage("Update");
                    script.RunCoroutines();
                }
            }
        }
        else if (line.StartsWith("destroy"))
        {
            (typeof(Gamemanager).GetField(line)?.GetValue(scene[1]) as GameObject)?.SetActive(false);
        }
        else
        {
            foreach (var script in scene)
            {
                script.SendMessage(line);
            }
        }
    }
}
