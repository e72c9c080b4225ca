/*
 * Runs a level's hand-over point: it faces the player while within range, offers a menu when the
 * object named "Player" touches its trigger, and, once the offer is accepted, unlocks the next
 * level and later opens the level menu. EmanetAl is the entry point. It sets EmanetAcik, which
 * FixedUpdate reads every physics step to swap the offer button for the received indicator. It
 * then calls LevelAtla at once and schedules EmanetciKapat and LevelMenuAc by name with Invoke.
 * The player reference is looked up in Start and again 0.1 seconds later, and FixedUpdate, the
 * menu methods and LevelMenuAc share the scene objects assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

/// <summary>
/// OnTriggerEnter only fires if the colliders involved meet Unity's trigger rules: one collider
/// marked as trigger and a Rigidbody on one of the two objects. CrossFade needs an Animation
/// component on this same object.
/// </summary>
public class Emanetci : MonoBehaviour
{

    /// <summary>
    /// Distance in world units, compared with a strict less-than. With range 3, a player exactly 3
    /// units away counts as outside, so the menu is closed.
    /// </summary>
    public float range;
    /// <summary>
    /// Only the clip's name is used. CrossFade looks the clip up by that name in this object's
    /// Animation component, so the clip must be added there under the same name.
    /// </summary>
    public AnimationClip idle;
    /// <summary>
    /// Stays null until a Figher exists in the scene. FixedUpdate checks it for null before
    /// measuring distance.
    /// </summary>
    public Figher player;
    /// <summary>
    /// All four must be assigned in the inspector, because FixedUpdate and the menu methods call
    /// SetActive on them with no null checks.
    /// </summary>
    public GameObject EmanetMenu, EmanetAlButton, EmanetAlindi, LeveMenu;

    /// <summary>
    /// Only Start resets this to false, so after EmanetAl sets it, it stays true for the rest of
    /// this object's life and the offer cannot be reopened by touch.
    /// </summary>
    public bool EmanetAcik;
    /// <summary>
    /// LevelMenuAc opens the level menu only while this is false. In this class it is only ever set
    /// to false, so it blocks the menu only if other code sets it true before the seven-second
    /// delay runs out.
    /// </summary>
    public bool Atlama;

    /// <summary>
    /// Used by LevelMenuAc without a null check, so a MoneyManager must exist in the scene when
    /// Start runs.
    /// </summary>
    public MoneyManager theMM;
    void Start()
    {
        Atlama = false;

        EmanetAcik = false;
        player = FindObjectOfType<Figher>();

        theMM = FindObjectOfType<MoneyManager>();
        // The second lookup, 0.1 seconds later, picks up a Figher spawned after this Start ran and
        // replaces any reference found earlier.
        Invoke("Takip", 0.1f);
    }
    /// <summary>
    /// Runs once, through the string-based Invoke in Start. If no Figher exists by then, player
    /// stays null, and every step takes the branch that closes the menu.
    /// </summary>
    void Takip()
    {
        player = FindObjectOfType<Figher>();
    }
    void FixedUpdate()
    {
        // These states are applied again on every physics step, so a SetActive done elsewhere on
        // these two buttons is overwritten on the next step. EmanetAlindi is never switched off
        // here, so once shown it stays visible.
        if (EmanetAcik)
        {
            EmanetAlButton.SetActive(false);
            EmanetAlindi.SetActive(true);
        }
        else
        {
            EmanetAlButton.SetActive(true);

        }
        // Requested on every physics step, so any other clip started on this Animation is faded
        // back to idle. GetComponent is also called each step.
        this.GetComponent<Animation>().CrossFade(idle.name);
        // Inside range the giver keeps turning toward the player. Outside it, or before the player
        // is found, the offer menu is closed every step, so walking away hides it.
        if (player != null && Vector3.Distance(transform.position, player.transform.position) < this.range)
        {
            // LookAt points the forward axis at the player's exact position, height included, so a
            // player standing higher or lower tilts this object.
            this.transform.LookAt(player.transform.position);
        }
        else
        {
            // If the trigger area reaches beyond range, a menu opened by OnTriggerEnter outside
            // range is closed again on the next physics step.
            EmanetMenu.SetActive(false);
        }
    }

    /// <summary>
    /// Matches the GameObject's exact name, not its tag. A player instantiated from a prefab gets
    /// the "(Clone)" suffix and would not match.
    /// </summary>
    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.name == "Player")
        {
            Debug.Log("değdi");
            // After EmanetAl has run, further touches no longer reopen the offer.
            if (!EmanetAcik)
            {
                EmanetMenu.SetActive(true);

            }

        }

    }
    /// <summary>
    /// Also reached from EmanetAl through Invoke by name, so renaming this method silently stops
    /// the delayed close.
    /// </summary>
    public void EmanetciKapat()
    {
        EmanetMenu.SetActive(false);
    }
    /// <summary>
    /// Public and not called in this class. It opens the menu without checking EmanetAcik or range,
    /// and FixedUpdate closes it again if the player is out of range.
    /// </summary>
    public void EmanetciAc()
    {
        EmanetMenu.SetActive(true);

    }
    /// <summary>
    /// Each call schedules its own pair of Invokes, so calling this twice runs LevelMenuAc twice
    /// and adds money twice unless Atlama is set in between. Progress is written right away, before
    /// any delay.
    /// </summary>
    public void EmanetAl()
    {
        EmanetAcik = true;
        LevelAtla();
        // Invoke counts scaled time. If timeScale reaches 0 before these delays end, they wait
        // until time resumes.
        Invoke("EmanetciKapat", 2f);
        // Taking the offer at time t closes the menu at t+2 and opens the level menu at t+7, in
        // scaled seconds. Like EmanetciKapat, it is called by its string name.
        Invoke("LevelMenuAc", 7f);

    }

    /// <summary>
    /// Runs only as the delayed Invoke from EmanetAl, so any change to its name must be made in
    /// that string too.
    /// </summary>
    public void LevelMenuAc()
    {
        if (!Atlama)
        {
            // A timeScale of 0 also stops FixedUpdate and any pending scaled Invokes on this
            // object. Code outside this class must restore it.
            Time.timeScale = 0;
            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();

            LeveMenu.SetActive(true);
            // Adds exactly one unit per call. The only guard against repeats is Atlama.
            theMM.AddMoney(1);
        }
    }
    /// <summary>
    /// Maps a scene named "LevelN", for N from 1 to 60, to the key "Level" followed by N+1, sets
    /// that key to 1, and sends a custom analytics event named after the scene plus "Completed".
    /// For example, in "Level7" it sets "Level8" to 1 and sends "Level7Completed". A scene with any
    /// other name, "Level61" included, writes nothing and sends nothing.
    /// </summary>
    public void LevelAtla()
    {
        // Each test is exact string equality, so at most one branch can match. Even so, all sixty
        // comparisons run, each one fetching the active scene again.
        if ((SceneManager.GetActiveScene().name) == "Level1")
        {
            ObscuredPrefs.SetInt("Level2", 1);
            // Sent after the key is written, with only an event name and no parameters.
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");


        }
        if ((SceneManager.GetActiveScene().name) == "Level2")
        {
            ObscuredPrefs.SetInt("Level3", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");

        }
        if ((SceneManager.GetActiveScene().name) == "Level3")
        {
            ObscuredPrefs.SetInt("Level4", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");

        }
        if ((SceneManager.GetActiveScene().name) == "Level4")
        {
            ObscuredPrefs.SetInt("Level5", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");

        }
        if ((SceneManager.GetActiveScene().name) == "Level5")
        {
            ObscuredPrefs.SetInt("Level6", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");

        }
        if ((SceneManager.GetActiveScene().name) == "Level6")
        {
            ObscuredPrefs.SetInt("Level7", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");

        }
        if ((SceneManager.GetActiveScene().name) == "Level7")
        {
            ObscuredPrefs.SetInt("Level8", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");

        }
        if ((SceneManager.GetActiveScene().name) == "Level8")
        {
            ObscuredPrefs.SetInt("Level9", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level9")
        {
            ObscuredPrefs.SetInt("Level10", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        // Exact equality keeps "Level10" from matching the "Level1" branch, so scene Level10
        // unlocks only Level11.
        if ((SceneManager.GetActiveScene().name) == "Level10")
        {
            ObscuredPrefs.SetInt("Level11", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level11")
        {
            ObscuredPrefs.SetInt("Level12", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level12")
        {
            ObscuredPrefs.SetInt("Level13", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level13")
        {
            ObscuredPrefs.SetInt("Level14", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level14")
        {
            ObscuredPrefs.SetInt("Level15", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level15")
        {
            ObscuredPrefs.SetInt("Level16", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level16")
        {
            ObscuredPrefs.SetInt("Level17", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level17")
        {
            ObscuredPrefs.SetInt("Level18", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level18")
        {
            ObscuredPrefs.SetInt("Level19", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level19")
        {
            ObscuredPrefs.SetInt("Level20", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level20")
        {
            ObscuredPrefs.SetInt("Level21", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level21")
        {
            ObscuredPrefs.SetInt("Level22", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level22")
        {
            ObscuredPrefs.SetInt("Level23", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level23")
        {
            ObscuredPrefs.SetInt("Level24", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level24")
        {
            ObscuredPrefs.SetInt("Level25", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level25")
        {
            ObscuredPrefs.SetInt("Level26", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level26")
        {
            ObscuredPrefs.SetInt("Level27", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level27")
        {
            ObscuredPrefs.SetInt("Level28", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level28")
        {
            ObscuredPrefs.SetInt("Level29", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level29")
        {
            ObscuredPrefs.SetInt("Level30", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level30")
        {
            ObscuredPrefs.SetInt("Level31", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level31")
        {
            ObscuredPrefs.SetInt("Level32", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level32")
        {
            ObscuredPrefs.SetInt("Level33", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level33")
        {
            ObscuredPrefs.SetInt("Level34", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level34")
        {
            ObscuredPrefs.SetInt("Level35", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level35")
        {
            ObscuredPrefs.SetInt("Level36", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level36")
        {
            ObscuredPrefs.SetInt("Level37", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level37")
        {
            ObscuredPrefs.SetInt("Level38", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level38")
        {
            ObscuredPrefs.SetInt("Level39", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level39")
        {
            ObscuredPrefs.SetInt("Level40", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level40")
        {
            ObscuredPrefs.SetInt("Level41", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level41")
        {
            ObscuredPrefs.SetInt("Level42", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level42")
        {
            ObscuredPrefs.SetInt("Level43", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level43")
        {
            ObscuredPrefs.SetInt("Level44", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level44")
        {
            ObscuredPrefs.SetInt("Level45", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level45")
        {
            ObscuredPrefs.SetInt("Level46", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level46")
        {
            ObscuredPrefs.SetInt("Level47", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level47")
        {
            ObscuredPrefs.SetInt("Level48", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level48")
        {
            ObscuredPrefs.SetInt("Level49", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level49")
        {
            ObscuredPrefs.SetInt("Level50", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level50")
        {
            ObscuredPrefs.SetInt("Level51", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level51")
        {
            ObscuredPrefs.SetInt("Level52", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level52")
        {
            ObscuredPrefs.SetInt("Level53", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level53")
        {
            ObscuredPrefs.SetInt("Level54", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level54")
        {
            ObscuredPrefs.SetInt("Level55", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level55")
        {
            ObscuredPrefs.SetInt("Level56", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level56")
        {
            ObscuredPrefs.SetInt("Level57", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level57")
        {
            ObscuredPrefs.SetInt("Level58", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level58")
        {
            ObscuredPrefs.SetInt("Level59", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        if ((SceneManager.GetActiveScene().name) == "Level59")
        {
            ObscuredPrefs.SetInt("Level60", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }
        // This is the last branch. Scene Level60 unlocks the key "Level61", and nothing here
        // handles a scene with that name.
        if ((SceneManager.GetActiveScene().name) == "Level60")
        {
            ObscuredPrefs.SetInt("Level61", 1);
            UnityEngine.Analytics.Analytics.CustomEvent((SceneManager.GetActiveScene().name) + "Completed");
        }

    }

    


}
