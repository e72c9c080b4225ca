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
        canBari.canbar = Nesne("CanBar").AddComponent<Image>();
        canBari.exbar = Nesne("ExBar").AddComponent<Image>();
        canBari.experienceBase = 100;
        canBari.OverMenu = Menu("OverMenu");
        enemyCan = hud.AddComponent<EnemyCan>();
        enemyCan.canbar = Nesne("EnemyBar").AddComponent<Image>();
        enemyCan.Enemmi = Menu("EnemyPanel");
        canManager = hud.AddComponent<CanManager>();
        canManager.canText = Nesne("CanText").AddComponent<Text>();
        moneyManager = hud.AddComponent<MoneyManager>();
        moneyManager.moneyText = Nesne("MoneyText").AddComponent<Text>();
        envanter = hud.AddComponent<Envanter>();
        arrowManager = hud.AddComponent<ArrowManager>();

        dil = Nesne("Ayarlar").AddComponent<Dil>();
        dil.MyToggle = Nesne("KanEfekti").AddComponent<Toggle>();
        dil.MyToggle.isOn = true;

        yakinDusman = Dusman("Dusman1", new Vector3(1, 0, 0));
        uzakDusman = Dusman("Dusman2", new Vector3(8, 0, 0));

        GameObject levelMenu = Menu("LevelMenu");
        GameObject emanetciNesne = Nesne("Emanetci");
        emanetciNesne.transform.position = new Vector3(0, 0, 3);
        emanetciNesne.AddComponent<Animation>();
        emanetci = emanetciNesne.AddComponent<Emanetci>();
        emanetci.range = 5;
        emanetci.idle = new AnimationClip { name = "idle" };
        emanetci.EmanetMenu = Menu("EmanetMenu");
        emanetci.EmanetAlButton = Nesne("EmanetAlButton");
        emanetci.EmanetAlindi = Menu("EmanetAlindi");
        emanetci.LeveMenu = levelMenu;

        level = Nesne("Hedef").AddComponent<Level>();
        level.LevelMenu = levelMenu;
    }

    static GameObject Nesne(string ad) => new GameObject(ad);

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
