/*
 * Drives the game scripts through EngineLoop on a scene built by Sahne, presses gamepad keys and
 * touches triggers, then checks bars, menus, labels, saved prefs, ad counts and analytics events.
 * Time, prefs, ad counts, events and the fighter's flags are static, so the constructor resets
 * them and the tests run one after another. Step counts turn into time at 0.02 s each, so 101
 * steps are 2.02 s.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using GameToolkit.Localization;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state (time, prefs, the fighter's flags), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game scripts, each on the example's scene and the stand-in's player loop,
/// then the rules they rest on. Each starts from empty prefs and time at 1.
/// </summary>
public class OyunTestleri
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test.
    /// </summary>
    public OyunTestleri() => Temizle();

    static void Temizle()
    {
        string dosya = Path.Combine(Path.GetTempPath(), "oyun-testleri-prefs.txt");
        // File.Delete does not throw when the file is absent; setting File then finds no file and
        // leaves the prefs empty.
        File.Delete(dosya);
        ObscuredPrefs.File = dosya;
        // Game over and the level menu both leave time at 0.
        Time.timeScale = 1;
        ReklamScript.Interstitials = ReklamScript.Banners = 0;
        Analytics.Sent.Clear();
    }

    /// <summary>
    /// One step runs Start on each behaviour and moves time on by 0.02 s.
    /// </summary>
    static Sahne Basla(string sahneAdi = "Level1")
    {
        Sahne s = new Sahne(sahneAdi);
        EngineLoop.Step();
        return s;
    }

    /// <summary>
    /// The press has to come before the step, because the step clears it at its end.
    /// </summary>
    static void Bas(KeyCode tus)
    {
        EngineLoop.Press(tus);
        EngineLoop.Step();
    }

    /// <summary>
    /// The bar's horizontal scale is the share it shows, from 0 to 1.
    /// </summary>
    static float En(Image bar) => bar.rectTransform.localScale.x;

    [Fact]
    public void HudBarsFollowHealthAndKillsAndTheExperienceBarNeverDrawsWiderThanFull()
    {
        Sahne s = Basla();
        s.figher.heal = 30;
        EngineLoop.Step();
        // A heal of 30 out of healBase 100 gives 0.3.
        Assert.Equal(0.3, En(s.canBari.canbar), 3);

        s.yakinDusman.health = 10;
        Bas(KeyCode.Joystick1Button0);
        // The strike lands during the press step; this extra step lets Mob.FixedUpdate credit the
        // enemy's 25 experience, and 25 of 100 is 0.25.
        EngineLoop.Step();
        Assert.Equal(0.25, En(s.canBari.exbar), 3);

        // The nearer enemy is now inactive, so the bow's 8 at reach 10 hits the one at distance 8
        // and brings it to 0.
        s.uzakDusman.health = 8;
        s.uzakDusman.experience = 150;
        s.envanter.YaySec();
        Bas(KeyCode.Joystick1Button0);
        EngineLoop.Step();
        // 25 + 150 = 175 experience against a base of 100 would be 1.75, yet the bar shows 1.
        Assert.Equal(1f, En(s.canBari.exbar));
    }

    [Fact]
    public void GameOverOpensOnceWithAdsAndStopsTimeOnFootAndMounted()
    {
        foreach (bool atli in new[] { false, true })
        {
            // Statics are reset on each pass, so the mounted pass starts afresh.
            Temizle();
            Sahne s = Basla();
            if (atli)
                s.figher.AtaBin();
            EngineLoop.Step();
            Assert.False(s.canBari.OverMenu.activeSelf);

            s.figher.heal = 0;
            EngineLoop.Step();
            Assert.True(s.canBari.OverMenu.activeSelf);
            Assert.Equal(0f, Time.timeScale);

            Time.timeScale = 1;
            EngineLoop.Step(3);
            // Three more steps at time scale 1 add no second ad, so the menu opened once.
            Assert.Equal((1, 1), (ReklamScript.Interstitials, ReklamScript.Banners));
        }
    }

    [Fact]
    public void GamepadButtonsStrikeByMountAndWeaponAndRefuseAnAttackDuringItsCooldown()
    {
        Sahne s = Basla();
        Mob dusman = s.yakinDusman;
        dusman.health = 200;
        foreach (KeyCode tus in new[] { KeyCode.Joystick1Button0, KeyCode.Joystick1Button1, KeyCode.Joystick1Button2,
                                        KeyCode.Joystick1Button3, KeyCode.Joystick1Button2 })
            Bas(tus);
        // The second press of Button2 falls inside its 3 s cooldown and does nothing, leaving 115.
        Assert.Equal(200 - 10 - 25 - 20 - 30, dusman.health);
        EngineLoop.Step(151);
        // 151 more steps take over 3 s, so Button2 strikes again for 20: 115 - 20 = 95.
        Bas(KeyCode.Joystick1Button2);
        Assert.Equal(95, dusman.health);

        // Out of the sword's reach only the bow strikes.
        dusman.transform.position = new Vector3(5, 0, 0);
        // At distance 5 the sword's reach of 2 misses, but the bow's 10 reaches: 95 - 8 = 87.
        Bas(KeyCode.Joystick1Button0);
        s.envanter.YaySec();
        Bas(KeyCode.Joystick1Button0);
        Assert.Equal(87, dusman.health);

        // On the horse with the bow: a horse attack, then an arrow at the new aim; then one more arrow.
        dusman.transform.position = new Vector3(1, 0, 0);
        s.figher.AtaBin();
        Bas(KeyCode.Joystick1Button1);
        Bas(KeyCode.Joystick1Button0);
        Bas(KeyCode.Joystick1Button2);
        // A horse attack of 15 and two arrows of 10 each take 87 down to 52, and the quiver goes
        // from 10 to 8.
        Assert.Equal((87 - 15 - 10 - 10, 8), (dusman.health, s.arrowManager.okSayisi));
        s.arrowManager.okSayisi = 0;
        Bas(KeyCode.Joystick1Button0);
        // With no arrows, HorseAddArrow returns before doing any damage.
        Assert.Equal((52, 0), (dusman.health, s.arrowManager.okSayisi));

        s.envanter.KilicSec();
        Bas(KeyCode.Joystick1Button0);
        // Mounted with the sword, the press is a horse attack of 15: 52 - 15 = 37.
        Assert.Equal(37, dusman.health);

        // Presses are read every frame, also while time is frozen.
        Time.timeScale = 0;
        // At time scale 0 the loop skips FixedUpdate but still runs Update, so the press still
        // takes 15.
        Bas(KeyCode.Joystick1Button0);
        Assert.Equal(22, dusman.health);
    }

    [Fact]
    public void HealButtonSpendsAHealingItemAndSprintMovesFasterUntilReleased()
    {
        Sahne s = Basla();
        s.figher.heal = 50;
        // With no items the heal button leaves health at 50.
        s.canBari.CaniFulle();
        Assert.Equal(50f, s.figher.heal);
        s.canManager.AddCan(1);
        s.canBari.CaniFulle();
        Assert.Equal((100f, 0), (s.figher.heal, ObscuredPrefs.GetInt("CurrentHeal")));

        // Ten steps are 0.2 s, which gives about 0.4 units of travel at walking speed 2 and 1.2 at
        // sprint speed 6.
        float Yuru()
        {
            float z = s.karakter.transform.position.z;
            EngineLoop.Step(10);
            return s.karakter.transform.position.z - z;
        }
        EngineLoop.SetAxis("Vertical", 1);
        float yuruyus = Yuru();
        s.canBari.SprintDown();
        float kosu = Yuru();
        s.canBari.SprintUp();
        float sonra = Yuru();
        EngineLoop.SetAxis("Vertical", 0);
        Assert.True(yuruyus > 0 && kosu > 1.5f * yuruyus);
        // After SprintUp the character walks at walking speed again.
        Assert.Equal(yuruyus, sonra, 3);
    }

    [Fact]
    public void HealingItemsLoadIntoTheLabelAndEveryChangeIsShownAndSaved()
    {
        // Saved before Basla so the Start calls read 3.
        ObscuredPrefs.SetInt("CurrentHeal", 3);
        Sahne s = Basla();
        Assert.Equal("3", s.canManager.canText.text);
        s.canManager.AddCan(2);
        Assert.Equal(("5", 5), (s.canManager.canText.text, ObscuredPrefs.GetInt("CurrentHeal")));
        s.canManager.ReduceCan(1);
        Assert.Equal(("4", 4), (s.canManager.canText.text, ObscuredPrefs.GetInt("CurrentHeal")));
    }

    [Fact]
    public void LanguageComesFromTheSavedChoiceElseTheSystemAndEachButtonLeavesOneFlag()
    {
        CultureInfo onceki = CultureInfo.CurrentUICulture;
        // A Turkish UI culture makes Application.systemLanguage Turkish; the finally block
        // restores the culture for later tests.
        CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
        try
        {
            // Localization.Instance is shared, so the language is set back to English first.
            Localization.Instance.CurrentLanguage = SystemLanguage.English;
            Basla();
            Assert.Equal(SystemLanguage.Turkish, Localization.Instance.CurrentLanguage);

            ObscuredPrefs.SetInt("Rusca", 1);
            Dil dil = Basla().dil;
            // A saved Rusca flag takes precedence over the Turkish system language.
            Assert.Equal(SystemLanguage.Russian, Localization.Instance.CurrentLanguage);

            string[] bayraklar = { "Turkce", "English", "Arapca", "Rusca" };
            var butonlar = new (Action buton, SystemLanguage dil, string bayrak)[]
            {
                (dil.Turkce, SystemLanguage.Turkish, "Turkce"), (dil.ingilizce, SystemLanguage.English, "English"),
                (dil.Arapca, SystemLanguage.Arabic, "Arapca"), (dil.Rusca, SystemLanguage.Russian, "Rusca"),
            };
            foreach (var b in butonlar)
            {
                b.buton();
                Assert.Equal(b.dil, Localization.Instance.CurrentLanguage);
                // After each button, exactly one of the four flags reads 1.
                Assert.Equal(new[] { b.bayrak }, bayraklar.Where(k => ObscuredPrefs.GetInt(k) == 1));
            }
        }
        finally
        {
            CultureInfo.CurrentUICulture = onceki;
        }
    }

    [Fact]
    public void BloodToggleStoresItsInverseAndTheOffButtonOpensTheSettingsWithTheToggleOff()
    {
        Dil dil = Basla().dil;
        dil.MyToggle.isOn = false;
        // The stored value is the toggle's inverse: off stores 1.
        dil.KanEfektiAcik();
        Assert.Equal(1, ObscuredPrefs.GetInt("KanEfektiKapali"));
        dil.MyToggle.isOn = true;
        dil.KanEfektiAcik();
        Assert.Equal(0, ObscuredPrefs.GetInt("KanEfektiKapali"));

        dil.KanEfektiKapali();
        Assert.Equal(1, ObscuredPrefs.GetInt("KanEfektiKapali"));
        // A freshly loaded scene reads the saved 1 and turns the toggle off, although Sahne sets
        // it on.
        Assert.False(Basla().dil.MyToggle.isOn);
    }

    [Fact]
    public void QuestGiverFacesThePlayerOffersTheItemAndTakingItUnlocksTheNextLevelAndOpensTheLevelMenu()
    {
        Sahne s = Basla();
        Emanetci e = s.emanetci;
        Assert.Equal(-1, e.transform.forward.z, 3);
        // Karakter's touch opens nothing; only Player's touch does.
        EngineLoop.Touch(e.gameObject, s.karakter);
        Assert.False(e.EmanetMenu.activeSelf);
        EngineLoop.Touch(e.gameObject, s.player);
        Assert.True(e.EmanetMenu.activeSelf);
        // At z 20 Karakter is 17 from the quest giver, beyond its range of 5, so one step closes
        // the offer.
        s.karakter.transform.position = new Vector3(0, 0, 20);
        EngineLoop.Step();
        Assert.False(e.EmanetMenu.activeSelf);

        s.karakter.transform.position = new Vector3(0, 0, 0);
        EngineLoop.Touch(e.gameObject, s.player);
        e.EmanetAl();
        Assert.Equal(1, ObscuredPrefs.GetInt("Level2"));
        Assert.Equal(new[] { "Level1Completed" }, Analytics.Sent);
        // After 99 steps (1.98 s) the offer is still open; 101 steps (2.02 s) close it.
        EngineLoop.Step(99);
        Assert.True(e.EmanetMenu.activeSelf);
        EngineLoop.Step(2);
        Assert.False(e.EmanetMenu.activeSelf);
        Assert.True(e.EmanetAlindi.activeSelf && !e.EmanetAlButton.activeSelf);

        // 349 steps in total are just under 7 s, and 351 are just over it.
        EngineLoop.Step(248);
        Assert.False(e.LeveMenu.activeSelf);
        EngineLoop.Step(2);
        Assert.True(e.LeveMenu.activeSelf);
        // One interstitial of the two is the HUD's own, 3 s after the start.
        Assert.Equal((0f, 2, 1, "1"), (Time.timeScale, ReklamScript.Interstitials, ReklamScript.Banners,
            s.moneyManager.moneyText.text));
    }

    [Fact]
    public void EnemyBarShowsTheStruckEnemysHealthDuringCombatOnlyAlsoForAFighterSpawnedLater()
    {
        Sahne s = Basla();
        Assert.False(s.enemyCan.Enemmi.activeSelf);
        Bas(KeyCode.Joystick1Button0);
        EngineLoop.Step(2);
        Assert.True(s.enemyCan.Enemmi.activeSelf);
        Assert.Equal(0.75, En(s.enemyCan.canbar), 3);
        EngineLoop.Step(260);
        Assert.False(s.enemyCan.Enemmi.activeSelf);

        // A fighter spawned after the start: no step throws, and the lookups 0.1 s later find it.
        s = new Sahne("Level1");
        // An inactive object's behaviours get no Start, so the fighter first starts when it is
        // active again.
        s.karakter.SetActive(false);
        EngineLoop.Step();
        s.karakter.SetActive(true);
        EngineLoop.Step(6);
        s.figher.AtaBin();
        s.envanter.YaySec();
        Bas(KeyCode.Joystick1Button1);
        EngineLoop.Step(2);
        Assert.True(s.enemyCan.Enemmi.activeSelf);
    }

    [Fact]
    public void TheGoalCompletesTheStageOnceTwoSecondsAfterTheCharacterOrAHostageReachesIt()
    {
        Sahne s = Basla();
        EngineLoop.Touch(s.level.gameObject, s.karakter);
        EngineLoop.Step(99);
        Assert.False(s.level.LevelMenu.activeSelf);
        EngineLoop.Step(2);
        // The menu opens between 1.98 s and 2.02 s after the touch, with time stopped and one coin
        // paid.
        Assert.True(s.level.LevelMenu.activeSelf);
        Assert.Equal((0f, 1, 1, "1"), (Time.timeScale, ReklamScript.Interstitials, ReklamScript.Banners,
            s.moneyManager.moneyText.text));
        Assert.Equal(1, ObscuredPrefs.GetInt("Level2"));
        Assert.Equal(new[] { "Level1Completed" }, Analytics.Sent);

        EngineLoop.Touch(s.level.gameObject, s.karakter);
        Time.timeScale = 1;
        EngineLoop.Step(101);
        // A second touch pays no second coin and sends no second event.
        Assert.Equal(("1", 1), (s.moneyManager.moneyText.text, Analytics.Sent.Count));

        s = Basla();
        GameObject rehine = new GameObject("Rehine1") { tag = "Rehine" };
        rehine.AddComponent<Collider>();
        // Player alone does not complete the stage; a Rehine-tagged object does.
        EngineLoop.Touch(s.level.gameObject, s.player);
        EngineLoop.Step(101);
        Assert.False(s.level.LevelMenu.activeSelf);
        EngineLoop.Touch(s.level.gameObject, rehine);
        EngineLoop.Step(101);
        // Prefs survive the reload, so this completion brings the coins from 1 to 2.
        Assert.Equal((true, "2"), (s.level.LevelMenu.activeSelf, s.moneyManager.moneyText.text));
    }

    [Fact]
    public void LevelAtlaMapsLevel1ToLevel60ToTheNextLevelAndNothingElseInBothScripts()
    {
        // Each stage name is paired with the level that should be unlocked, or null when none
        // should be.
        foreach (var (sahneAdi, acilan) in new[] { ("Level10", "Level11"), ("Level60", "Level61"), ("Level61", null) })
        {
            foreach (Func<Sahne, Action> levelAtla in new Func<Sahne, Action>[] { s => s.level.LevelAtla, s => s.emanetci.LevelAtla })
            {
                Temizle();
                // The scene is never stepped, so no Start runs and LevelAtla runs directly on the
                // loaded scene.
                levelAtla(new Sahne(sahneAdi))();
                // Prefs are written only by SetInt, so a call that saves nothing leaves no file.
                Assert.Equal(acilan != null, File.Exists(ObscuredPrefs.File));
                Assert.Equal(acilan == null ? new string[0] : new[] { sahneAdi + "Completed" }, Analytics.Sent);
                if (acilan != null)
                    Assert.Equal(new[] { acilan + "=1" }, File.ReadAllLines(ObscuredPrefs.File));
            }
        }
    }

    [Fact]
    public void CoinsAndHealingItemsSurviveASceneReload()
    {
        Sahne s = Basla();
        s.moneyManager.AddMoney(2);
        s.canManager.AddCan(3);
        // Loading again keeps the prefs, and Start reads 2 coins and 3 items back.
        s = Basla();
        Assert.Equal(("2", "3"), (s.moneyManager.moneyText.text, s.canManager.canText.text));
    }
}
