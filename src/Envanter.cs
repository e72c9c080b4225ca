using UnityEngine;

/// <summary>
/// The inventory's weapon choice: the sword is in hand until the bow is chosen.
/// </summary>
public class Envanter : MonoBehaviour
{
    public static bool KilicSecildi;

    void Start()
    {
        KilicSecildi = true;
    }

    public void KilicSec()
    {
        KilicSecildi = true;
    }

    public void YaySec()
    {
        KilicSecildi = false;
    }
}
