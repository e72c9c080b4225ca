/*
 * Loads the named stage and then builds its objects by hand: the character with its fighter and
 * mover, a separate Player collider, a HUD holding the bar, label, inventory and arrow scripts, a
 * settings object, two enemies, the quest giver and the goal. Menus start hidden, and the quest
 * giver and the goal share one level menu. No Start runs before the host's first EngineLoop.Step,
 * so the fields set here are in place when it does.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loads a stage scene on the engine stand-in and creates the objects that the scene file would
/// hold, with the game's scripts on them and their scene fields set. The example and the tests
/// build the same scene through it.
/// </summary>
public class Sahne
{
    public GameObject karakter, player;
    public Figher figher;
    public CanBari canBari;
    public EnemyCan enemyCan;
    public CanManager canManager;
    public MoneyManager moneyManager;
    public Envanter envanter;
    public ArrowManager arrowManager;
    public Dil dil;
    public Mob yakinDusman, uzakDusman;
    public Emanetci emanetci;
    public Level level;

    public Sahne(string sahneAdi)
    {
        // This must come first: loading empties the object list that every new GameObject joins,
        // so objects built earlier would be dropped.
        SceneManager.LoadScene(sahneAdi);

        karakter = new GameObject("Karakter");
        figher = karakter.AddComponent<Figher>();
        figher.heal = figher.healBase = 100;
        karakter.AddComponent<ThirdPersonController>();
        karakter.AddComponent<Collider>();
        player = new GameObject("Player");
        player.AddComponent<Collider>();

        GameObject hud = new GameObject("HUD");
        canBari = hud.AddComponent<CanBari>();
        canBari.canbar = new GameObject("CanBar").AddComponent<Image>();
        canBari.exbar = new GameObject("ExBar").AddComponent<Image>();
        canBari.experienceBase = 100;
        canBari.OverMenu = Menu("OverMenu");
        enemyCan = hud.AddComponent<EnemyCan>();
        enemyCan.canbar = new GameObject("EnemyBar").AddComponent<Image>();
        enemyCan.Enemmi = Menu("EnemyPanel");
        canManager = hud.AddComponent<CanManager>();
        canManager.canText = new GameObject("CanText").AddComponent<Text>();
        moneyManager = hud.AddComponent<MoneyManager>();
        moneyManager.moneyText = new GameObject("MoneyText").AddComponent<Text>();
        envanter = hud.AddComponent<Envanter>();
        arrowManager = hud.AddComponent<ArrowManager>();

        dil = new GameObject("Ayarlar").AddComponent<Dil>();
        dil.MyToggle = new GameObject("KanEfekti").AddComponent<Toggle>();
        dil.MyToggle.isOn = true;

        // With the character at the origin, the enemy at 1 is the closest and inside the sword's
        // reach of 2, while the one at 8 is reached only by the bow's 10.
        yakinDusman = Dusman("Dusman1", new Vector3(1, 0, 0));
        uzakDusman = Dusman("Dusman2", new Vector3(8, 0, 0));

        GameObject levelMenu = Menu("LevelMenu");
        GameObject emanetciNesne = new GameObject("Emanetci");
        // With the character at the origin, the quest giver at z 3 ends up facing forward (0, 0,
        // -1) in the tests and stands within its range of 5.
        emanetciNesne.transform.position = new Vector3(0, 0, 3);
        emanetciNesne.AddComponent<Animation>();
        emanetci = emanetciNesne.AddComponent<Emanetci>();
        emanetci.range = 5;
        emanetci.idle = new AnimationClip { name = "idle" };
        emanetci.EmanetMenu = Menu("EmanetMenu");
        emanetci.EmanetAlButton = new GameObject("EmanetAlButton");
        emanetci.EmanetAlindi = Menu("EmanetAlindi");
        emanetci.LeveMenu = levelMenu;

        level = new GameObject("Hedef").AddComponent<Level>();
        level.LevelMenu = levelMenu;
    }

    static GameObject Menu(string ad)
    {
        GameObject menu = new GameObject(ad);
        menu.SetActive(false);
        return menu;
    }

    static Mob Dusman(string ad, Vector3 yer)
    {
        GameObject nesne = new GameObject(ad);
        nesne.transform.position = yer;
        Mob mob = nesne.AddComponent<Mob>();
        mob.health = mob.maxHealth = 40;
        mob.experience = 25;
        return mob;
    }
}
