// Starts the dice game on the stand-in engine and plays it from standard input, one command a
// line: a key that recordControll reads is pressed for one frame, any other word clicks the button
// wired to the multiplier method of that name. After each command it plays about two seconds and
// prints what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
    static readonly string[] keys = { "space", "q", "a", "s", "o", "p" };

    public static void Main()
    {
        DiceScene scene = DiceScene.Build();
        Console.WriteLine("> start");
        DiceScene.Play(2f);
        Report(scene);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string word = line.Trim();
            if (word.Length == 0) continue;
            Console.WriteLine("> " + word);
            if (keys.Contains(word)) Engine.PressKey(word);
            else Click(scene.multi, word);
            DiceScene.Play(2f);
            Report(scene);
        }
    }

    // A scene's button calls a public method of multiplier that takes nothing.
    static void Click(multiplier multi, string button)
    {
        MethodInfo method = typeof(multiplier).GetMethod(button, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (method == null)
        {
            Console.WriteLine("no button calls " + button);
            return;
        }
        try { method.Invoke(multi, null); }
        catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
    }

    static int soundsReported;

    static void Report(DiceScene scene)
    {
        multiplier multi = scene.multi;
        Console.WriteLine("  dice: " + string.Join(" ", multi.objs.Where(d => d.activeInHierarchy).Select(d => d.GetComponent<NewDiceScript>().currentValue))
            + " | total " + Faded(multi.ScoreTotal, multi.totalSum.text) + " | labels: " + Faded(multi.DicesNumber, multi.adDice.text + " " + multi.adDiceStatic.text)
            + " / " + Faded(multi.DicesTogether, Regex.Replace(multi.diceNum.text, "<.*?>", "")) + " / settings " + multi.diceNumSettings.text);
        Console.WriteLine("  scoreboard: small [" + ScoreDice(multi.scoreObjs) + "] big [" + ScoreDice(multi.bigScoreObjs) + "]");
        Console.WriteLine("  panels: settings " + Open(multi.settings) + ", purchase " + Open(multi.tavern) + (multi.tavern.activeSelf ? " at " + multi.price.text : "")
            + ", rate " + Open(multi.rate) + " | sprites: music " + multi.MusicOnOffImage.sprite?.name + ", animation " + multi.AnimationOnOffImage.sprite?.name
            + ", settings " + multi.SettingsOnOffImage.sprite?.name + ", level " + multi.UnlockImage.sprite?.name);
        List<AudioClip> played = scene.sounds.played;
        Console.WriteLine("  camera " + scene.camera.transform.position + " | volume " + AudioListener.volume + " | sounds: "
            + string.Join(" ", played.Skip(soundsReported).Select(c => c.name)));
        soundsReported = played.Count;
        Console.WriteLine("  ads: banner " + (scene.ads.bannerShown ? "up" : "down") + ", interstitial " + (scene.ads.interstitialLoaded ? "loaded" : "none")
            + ", shown " + scene.ads.interstitialsShown + " | " + (multi.unLocked ? "unlocked" : "locked") + ", level " + multi.level
            + ", scenes " + string.Join(",", SceneManager.loadedBuildIndices));
    }

    // Each score die on screen as its face, and x count where it shows one.
    static string ScoreDice(List<GameObject> dice)
    {
        return string.Join(" ", dice.Where(d => d.activeInHierarchy).Select(d =>
        {
            string count = d.GetComponentInChildren<Text>().text;
            return d.GetComponentInChildren<Image>().sprite.name + (count.Length == 0 ? "" : "x" + count);
        }));
    }

    // Text on a faded-out group is marked as hidden.
    static string Faded(CanvasGroup group, string text) { return text + (group.alpha <= 0f ? " (hidden)" : ""); }

    static string Open(GameObject panel) { return panel.activeSelf ? "open" : "closed"; }
}
