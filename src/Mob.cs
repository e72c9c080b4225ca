using UnityEngine;

/// <summary>
/// An enemy. Once its health reaches 0 it drops out of the scene and its experience goes to the
/// experience bar.
/// </summary>
public class Mob : MonoBehaviour
{
    public int health;
    public int maxHealth;
    public float experience;

    void FixedUpdate()
    {
        if (health <= 0)
        {
            CanBari.experience += experience;
            gameObject.SetActive(false);
        }
    }
}
