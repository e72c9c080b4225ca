using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives a health bar for the enemy nearest the player, shown only while the player's countDown is
/// above zero.
/// </summary>
public class EnemyCan : MonoBehaviour {
    public Image canbar;

    public float healthPercentage;

    public Mob target;
    public Figher player;

    public GameObject Enemmi;

    void Start() {
        player = FindObjectOfType<Figher>();
        // The player is looked up again after 0.1 seconds so that a Figher created after this
        // Start still gets found.
        Invoke("Takip", 0.1f);
    }

    void Takip() {
        player = FindObjectOfType<Figher>();
    }

    void FixedUpdate() {
        // This visibility check uses the target left from the previous step. That is why the bar
        // can lag the target change by one physics step.
        if (target != null && player.countDown > 0) {
            Enemmi.SetActive(true);
        }
        else Enemmi.SetActive(false);



        // FindClosestEnemy is called twice here. The target is cleared whenever the player is not
        // found yet or has no opponent, even if an enemy is near.
        if (player != null && player.opponent != null && player.FindClosestEnemy() != null) {
            target = player.FindClosestEnemy().GetComponent<Mob>();
            // The cast keeps the division fractional. For example, health 30 with maxHealth 120
            // gives 0.25.
            healthPercentage = (float)target.health / target.maxHealth;
        } else {
            healthPercentage = 0;
            target = null;
        }
        // Only the x scale shrinks, so the bar shortens toward its pivot. At 0.25 the bar is a
        // quarter of its full width.
        canbar.rectTransform.localScale = new Vector3(healthPercentage, 1, 1);
    }
}
