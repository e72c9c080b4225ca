// The start: does the engine's part for one stage. It builds the scene (Sahne) on the engine
// stand-in, runs its player loop, and stands in for the player's buttons, printing after each part
// what a player would see. Usage: dotnet run --project example [-- LevelN]
using System;
using System.Globalization;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using GameToolkit.Localization;
using UnityEngine;
using UnityEngine.Analytics;

// Takes "Level1" unless the first argument names another stage.
string sahneAdi = args.Length > 0 ? args[0] : "Level1";
// The prefs file sits beside the built program and is read as soon as it is set, so coins and
// healing items from an earlier run show up in the labels.
ObscuredPrefs.File = Path.Combine(AppContext.BaseDirectory, "prefs.txt");
Sahne s = new Sahne(sahneAdi);
EngineLoop.Step(5);
Goster("scene " + sahneAdi + " started");

// A press counts only during the next step, because each step clears the pressed keys at its end,
// so every Press needs a Step after it.
EngineLoop.Press(KeyCode.Joystick1Button0);
EngineLoop.Step();
EngineLoop.Press(KeyCode.Joystick1Button2);
EngineLoop.Step(2);
// With healBase 100, a heal of 40 shows as a health bar of 0.4 after the next step.
s.figher.heal = 40;
EngineLoop.Step();
Goster("two sword strikes on the nearer enemy, then a blow taken (heal 40)");
s.canManager.AddCan(2);
s.canBari.CaniFulle();
EngineLoop.Step();
Goster("two healing items picked up, then the heal button");

EngineLoop.Touch(s.emanetci.gameObject, s.player);
Goster("the quest giver touched");
s.emanetci.EmanetAl();
// 101 steps of 0.02 s make 2.02 s, just past the 2 s after which the tests expect the offer to
// close.
EngineLoop.Step(101);
Goster("2 s after taking the item");
EngineLoop.Step(250);
Goster("7 s after taking the item");

// The level menu stops time, and time scale survives a load; at 0 the loop would skip every
// FixedUpdate and Invoke.
Time.timeScale = 1;
s = new Sahne(sahneAdi);
EngineLoop.Step(5);
EngineLoop.Touch(s.level.gameObject, s.karakter);
EngineLoop.Step(101);
Goster("continue: the scene again, and 2 s after Karakter reached the goal");

void Goster(string baslik)
{
    Console.WriteLine("== " + baslik);
    Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
        "health bar {0:0.##}, experience bar {1:0.##}, enemy bar {2:0.##} (shown: {3}), enemies' health {4} and {5}",
        s.canBari.canbar.rectTransform.localScale.x, s.canBari.exbar.rectTransform.localScale.x,
        s.enemyCan.canbar.rectTransform.localScale.x, s.enemyCan.Enemmi.activeSelf,
        s.yakinDusman.health, s.uzakDusman.health));
    Console.WriteLine($"menus open: game over {s.canBari.OverMenu.activeSelf}, offer {s.emanetci.EmanetMenu.activeSelf}, " +
        $"item taken {s.emanetci.EmanetAlindi.activeSelf}, level menu {s.level.LevelMenu.activeSelf}; time scale {Time.timeScale}");
    Console.WriteLine($"labels: healing items {s.canManager.canText.text}, coins {s.moneyManager.moneyText.text}; " +
        $"language {Localization.Instance.CurrentLanguage}");
    Console.WriteLine($"ads shown: {ReklamScript.Interstitials} interstitial, {ReklamScript.Banners} banner; " +
        $"events sent: [{string.Join(", ", Analytics.Sent)}]");
    // Before anything is saved there is no prefs file, so an empty list is printed.
    Console.WriteLine("saved: " + string.Join(", ", File.Exists(ObscuredPrefs.File) ? File.ReadAllLines(ObscuredPrefs.File) : []));
}
