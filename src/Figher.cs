using UnityEngine;

/// <summary>
/// The player's fighter: health, the sword and bow strikes on the closest enemy with the special
/// attacks' cooldowns, mounting the horse, and the healing item.
/// </summary>
public class Figher : MonoBehaviour
{
    public float heal;
    public float healBase;
    /// <summary>
    /// True while the fighter lives, set in Start; goes false once heal reaches 0, which opens
    /// CanBari's game-over menu.
    /// </summary>
    public static bool alive;
    public static bool Mounted;

    /// <summary>
    /// The enemy last struck, and the seconds of combat left since that strike; EnemyCan shows the
    /// enemy bar while countDown is above 0.
    /// </summary>
    public GameObject opponent;
    public float countDown;
    public float savasSuresi = 5f;

    public float kilicMenzil = 2f;
    public float yayMenzil = 10f;
    /// <summary>Seconds of scaled time during which a special attack does nothing after its use.</summary>
    public float bekleme = 3f;
    float hazir1, hazir2, hazir3;

    public CanManager theCM;

    void Start()
    {
        alive = true;
        Mounted = false;
        theCM = FindObjectOfType<CanManager>();
    }

    void FixedUpdate()
    {
        if (countDown > 0)
        {
            countDown -= Time.fixedDeltaTime;
        }
        if (heal <= 0)
        {
            alive = false;
        }
    }

    /// <summary>The nearest active enemy, or null when there is none.</summary>
    public GameObject FindClosestEnemy()
    {
        GameObject closest = null;
        float mesafe = float.MaxValue;
        foreach (Mob mob in FindObjectsOfType<Mob>())
        {
            float d = Vector3.Distance(transform.position, mob.transform.position);
            if (d < mesafe)
            {
                closest = mob.gameObject;
                mesafe = d;
            }
        }
        return closest;
    }

    /// <summary>Strikes the closest enemy if it is within reach; out of reach, nothing happens.</summary>
    void Vur(float menzil, int hasar)
    {
        GameObject dusman = FindClosestEnemy();
        if (dusman != null && Vector3.Distance(transform.position, dusman.transform.position) <= menzil)
        {
            dusman.GetComponent<Mob>().health -= hasar;
            opponent = dusman;
            countDown = savasSuresi;
        }
    }

    public void saldir()
    {
        Vur(kilicMenzil, 10);
    }

    public void saldir2()
    {
        if (Time.time >= hazir1)
            Vur(kilicMenzil, 20);
    }

    public void saldir3()
    {
        if (Time.time >= hazir2)
            Vur(kilicMenzil, 25);
    }

    public void saldir4()
    {
        if (Time.time >= hazir3)
            Vur(kilicMenzil, 30);
    }

    public void HorseAttack()
    {
        Vur(kilicMenzil, 15);
    }

    public void Bow()
    {
        Vur(yayMenzil, 8);
    }

    // Each starts its attack's cooldown; a press during the cooldown does not lengthen it.
    public void zamnanci1()
    {
        if (Time.time >= hazir1)
            hazir1 = Time.time + bekleme;
    }

    public void zamnanci2()
    {
        if (Time.time >= hazir2)
            hazir2 = Time.time + bekleme;
    }

    public void zamnanci3()
    {
        if (Time.time >= hazir3)
            hazir3 = Time.time + bekleme;
    }

    public void hpfull()
    {
        // CanManager lets its count go below zero, so an item is spent only when there is one.
        if (theCM.currentCan > 0)
        {
            theCM.ReduceCan(1);
            heal = healBase;
        }
    }

    public void AtaBin()
    {
        Mounted = true;
    }

    public void AttanIn()
    {
        Mounted = false;
    }
}
