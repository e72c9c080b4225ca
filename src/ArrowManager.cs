using UnityEngine;

/// <summary>
/// Mounted archery: keeps the quiver's arrow count and the aimed enemy, and shoots arrows at it.
/// </summary>
public class ArrowManager : MonoBehaviour
{
    public int okSayisi = 10;
    public int okHasari = 10;
    public GameObject hedef;

    /// <summary>
    /// Changes the arrow count by the argument; a negative one shoots that many arrows at the aim.
    /// With too few arrows left, no arrow flies.
    /// </summary>
    public void HorseAddArrow(int sayi)
    {
        if (okSayisi + sayi < 0)
            return;
        okSayisi += sayi;
        if (sayi < 0 && hedef != null)
            hedef.GetComponent<Mob>().health += sayi * okHasari;
    }

    public void AimChanger()
    {
        hedef = FindObjectOfType<Figher>().FindClosestEnemy();
    }

    public void AimBut()
    {
        HorseAddArrow(-1);
    }
}
