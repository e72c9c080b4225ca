using UnityEngine;

/// <summary>
/// Moves the character along the input axes, faster while Sprint is held, until the fighter it
/// carries has died.
/// </summary>
public class ThirdPersonController : MonoBehaviour
{
    public static bool Sprint;
    /// <summary>Set once the fighter has died; CanBari opens the game-over menu on foot with it.</summary>
    public static bool dead;

    public float walkSpeed = 2f;
    public float sprintSpeed = 6f;
    public Figher fighter;

    void Start()
    {
        dead = false;
        fighter = GetComponent<Figher>();
    }

    void FixedUpdate()
    {
        if (fighter.heal <= 0)
        {
            dead = true;
        }
        if (dead)
            return;

        float hiz = Sprint ? sprintSpeed : walkSpeed;
        Vector3 yon = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        transform.position = transform.position + yon * hiz * Time.fixedDeltaTime;
    }
}
