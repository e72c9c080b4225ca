/*
 * Detects when the player object or a tagged object enters this trigger, and after a two-second
 * delay runs a one-time level completion sequence. OnTriggerEnter only records the contact and
 * schedules dieMethod. dieMethod checks two flags so that the sequence runs once per scene
 * instance. It then pauses the game, calls LevelAtla to save progress and send an analytics event,
 * calls the ReklamScript statics, shows the menu and adds money through the MoneyManager it found
 * at start. LevelAtla picks its save key from the active scene's name, so progress depends on
 * scenes being named "Level1" through "Level60".
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// For OnTriggerEnter to fire, this object needs a collider set as a trigger, and Unity also needs
/// a Rigidbody on one of the two colliding objects. LevelMenu must be assigned in the Inspector,
/// because dieMethod activates it without a null check.
/// </summary>
public class Level : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject LevelMenu;
    /// <summary>
    /// Cleared by a qualifying contact and set back by dieMethod. On its own it does not block a
    /// second completion; notYetCompleted does that.
    /// </summary>
    private bool awaitingContact;
    /// <summary>
    /// True from Start until the first successful dieMethod call. Nothing in this class sets it
    /// back to true, so completion can happen only once until the scene reloads and Start runs
    /// again.
    /// </summary>
    private bool notYetCompleted;
    /// <summary>
    /// Public, but Start overwrites it with a scene lookup, so any Inspector assignment is
    /// replaced.
    /// </summary>
    public MoneyManager theMM;
    /// <summary>
    /// Both flags are set here, not in their declarations, so their state is only defined from the
    /// first frame onward.
    /// </summary>
    void Start()
    {
        awaitingContact = true;
        notYetCompleted = true;
        // Returns the first active MoneyManager found, or null if the scene has none. In that case
        // the AddMoney call in dieMethod throws, after the menu has already been shown.
        theMM = FindObjectOfType<MoneyManager>();

        

    }

    // Update is called once per frame
    void Update()
    {
       
    }
    /// <summary>
    /// Runs for every collider that enters. Only the check below decides whether the contact
    /// counts.
    /// </summary>
    void OnTriggerEnter(Collider temas)
    {
        // A contact counts if the object's name is exactly "Karakter" or its tag is exactly
        // "Rehine". Both comparisons are ordinal string equality, so a renamed instance such as
        // "Karakter (1)" does not match.
        if (temas.gameObject.name == "Karakter" || temas.gameObject.tag == "Rehine")
        {
            // Marks that a contact happened. dieMethod requires this to be false before it will
            // run the sequence.
            awaitingContact = false;
            Debug.Log("LevelUp");
            // Each qualifying contact queues its own call, so three contacts within two seconds
            // queue three calls. The string must match the method name exactly, because Invoke
            // finds the method by name at run time.
            Invoke("dieMethod", 2f);
            Debug.Log("LevelUp");

        }


    }
    void dieMethod()
    {


        // Runs the completion sequence once per scene instance. Every qualifying contact queues
        // its own call, but only the first call finds notYetCompleted still true, and it then
        // clears it for good. Later calls, including ones queued after completion, fall through.
        if (!awaitingContact && notYetCompleted)
        {
            // Setting this back to true means a call that is still queued fails the gate even
            // before notYetCompleted is checked, unless a new contact clears it again.
            awaitingContact = true;
            notYetCompleted = false;
            // Sets the time scale to zero, which stops scaled-time movement and physics. Invoke
            // delays also run on scaled time, so calls queued after this point do not fire until
            // something raises the time scale again.
            Time.timeScale = 0f;
            // Progress and analytics are written before the ad calls, the menu and the money, so
            // the save and event are already done if a later step throws.
            LevelAtla();


            // Both are static calls, so no ReklamScript instance has to be found in the scene.
            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();


            // The menu is shown while time is paused, so it works at a time scale of zero.
            LevelMenu.SetActive(true);
            // Adds exactly 1 per completion. The gate above keeps repeated contacts from adding
            // more.
            theMM.AddMoney(1);




        }



    }

    /// <summary>
    /// Public, so other code can call it without going through the gate in dieMethod, and each call
    /// writes and reports again. It reads the active scene's name and, if that name is "LevelN" for
    /// N from 1 to 60, writes 1 under the key for level N+1 and sends the custom event
    /// "LevelNCompleted". For example, in scene "Level7" it writes "Level8" = 1 and sends
    /// "Level7Completed".
    /// </summary>
    public void LevelAtla()

    {
        // The branches are separate ifs, not else-ifs, so every check runs. Scene names are
        // compared for exact equality and each branch tests a different name, so at most one
        // branch can match.
        if (SceneManager.GetActiveScene().name == "Level1")
        {
            // ObscuredPrefs stores the value through the anti-cheat library instead of plain
            // PlayerPrefs. Code that reads this key has to use ObscuredPrefs as well. 1 is the
            // only value this method ever writes.
            ObscuredPrefs.SetInt("Level2", 1);
            // The event name is the scene name with "Completed" added, here "Level1Completed". It
            // is sent with no parameters.
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
            
        }
        if (SceneManager.GetActiveScene().name == "Level2")
        {
            ObscuredPrefs.SetInt("Level3", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level3")
        {
            ObscuredPrefs.SetInt("Level4", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level4")
        {
            ObscuredPrefs.SetInt("Level5", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level5")
        {
            ObscuredPrefs.SetInt("Level6", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level6")
        {
            ObscuredPrefs.SetInt("Level7", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level7")
        {
            ObscuredPrefs.SetInt("Level8", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level8")
        {
            ObscuredPrefs.SetInt("Level9", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level9")
        {
            ObscuredPrefs.SetInt("Level10", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name+ "Completed");
           
        }
        // Comparison is by the whole string, so "Level1" does not match "Level10"; this branch is
        // reached only for a scene named exactly "Level10".
        if (SceneManager.GetActiveScene().name == "Level10")
        {
            ObscuredPrefs.SetInt("Level11", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");




        }
        if (SceneManager.GetActiveScene().name == "Level11")
        {
            ObscuredPrefs.SetInt("Level12", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level12")
        {
            ObscuredPrefs.SetInt("Level13", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level13")
        {
            ObscuredPrefs.SetInt("Level14", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level14")
        {
            ObscuredPrefs.SetInt("Level15", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level15")
        {
            ObscuredPrefs.SetInt("Level16", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level16")
        {
            ObscuredPrefs.SetInt("Level17", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level17")
        {
            ObscuredPrefs.SetInt("Level18", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level18")
        {
            ObscuredPrefs.SetInt("Level19", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level19")
        {
            ObscuredPrefs.SetInt("Level20", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");

        }
        // Writing is idempotent: replaying Level20 writes the same 1 to "Level21" again, while the
        // analytics event is sent again on every completion.
        if (SceneManager.GetActiveScene().name == "Level20")
        {
            ObscuredPrefs.SetInt("Level21", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");




        }
        if (SceneManager.GetActiveScene().name == "Level21")
        {
            ObscuredPrefs.SetInt("Level22", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level22")
        {
            ObscuredPrefs.SetInt("Level23", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level23")
        {
            ObscuredPrefs.SetInt("Level24", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level24")
        {
            ObscuredPrefs.SetInt("Level25", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level25")
        {
            ObscuredPrefs.SetInt("Level26", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level26")
        {
            ObscuredPrefs.SetInt("Level27", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level27")
        {
            ObscuredPrefs.SetInt("Level28", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level28")
        {
            ObscuredPrefs.SetInt("Level29", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level29")
        {
            ObscuredPrefs.SetInt("Level30", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");

        }
        if (SceneManager.GetActiveScene().name == "Level30")
        {
            ObscuredPrefs.SetInt("Level31", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");




        }
        if (SceneManager.GetActiveScene().name == "Level31")
        {
            ObscuredPrefs.SetInt("Level32", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level32")
        {
            ObscuredPrefs.SetInt("Level33", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level33")
        {
            ObscuredPrefs.SetInt("Level34", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level34")
        {
            ObscuredPrefs.SetInt("Level35", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level35")
        {
            ObscuredPrefs.SetInt("Level36", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level36")
        {
            ObscuredPrefs.SetInt("Level37", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level37")
        {
            ObscuredPrefs.SetInt("Level38", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level38")
        {
            ObscuredPrefs.SetInt("Level39", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level39")
        {
            ObscuredPrefs.SetInt("Level40", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level40")
        {
            ObscuredPrefs.SetInt("Level41", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");

        }
        if (SceneManager.GetActiveScene().name == "Level41")
        {
            ObscuredPrefs.SetInt("Level42", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");




        }
        if (SceneManager.GetActiveScene().name == "Level42")
        {
            ObscuredPrefs.SetInt("Level43", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level43")
        {
            ObscuredPrefs.SetInt("Level44", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level44")
        {
            ObscuredPrefs.SetInt("Level45", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level45")
        {
            ObscuredPrefs.SetInt("Level46", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level46")
        {
            ObscuredPrefs.SetInt("Level47", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level47")
        {
            ObscuredPrefs.SetInt("Level48", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level48")
        {
            ObscuredPrefs.SetInt("Level49", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level49")
        {
            ObscuredPrefs.SetInt("Level50", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }



        // From here on the pattern is the same: the scene number plus one gives the key written.
        if (SceneManager.GetActiveScene().name == "Level50")
        {
            ObscuredPrefs.SetInt("Level51", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");


        }
        if (SceneManager.GetActiveScene().name == "Level51")
        {
            ObscuredPrefs.SetInt("Level52", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");

        }
        if (SceneManager.GetActiveScene().name == "Level52")
        {
            ObscuredPrefs.SetInt("Level53", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level53")
        {
            ObscuredPrefs.SetInt("Level54", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level54")
        {
            ObscuredPrefs.SetInt("Level55", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level55")
        {
            ObscuredPrefs.SetInt("Level56", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level56")
        {
            ObscuredPrefs.SetInt("Level57", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level57")
        {
            ObscuredPrefs.SetInt("Level58", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level58")
        {
            ObscuredPrefs.SetInt("Level59", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        if (SceneManager.GetActiveScene().name == "Level59")
        {
            ObscuredPrefs.SetInt("Level60", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }
        // Last branch. A scene named "Level61" or higher, or any name outside this pattern,
        // matches nothing, so no key is written and no event is sent, while dieMethod still
        // pauses, shows the menu and adds money.
        if (SceneManager.GetActiveScene().name == "Level60")
        {
            // Writes "Level61" = 1. No branch in this method handles a scene of that name.
            ObscuredPrefs.SetInt("Level61", 1);
            Analytics.CustomEvent(SceneManager.GetActiveScene().name + "Completed");
        }



    }
}
