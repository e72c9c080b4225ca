using UnityEngine;

/// <summary>
/// Moves the character along the input axes, faster while Sprint is held, until the fighter it
/// carries has died.
/// </summary>
public class ThirdPersonController : MonoBehaviour
{
    public static bool Sprint;
    /// <summary>Set once the fighter has died; CanBari opens the game-over menu on foot with it.</summary>
    public static bool dyer;

    public float walkSpeed = 2f;
    public float sprintSpeed = 6f;
    public Figher fighter;

    void Start()
    {
        dyer = false;
        fighter = GetComponent<Figher>();
    }

    void FixedUpdate()
    {
        if (fighter.heal <= 0)
        {
            dyer = true;
        }
        if (dyer)
            return;

        float hiz = Sprint ? sprintSpeed : walkSpeed;
        Vector3 yon = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        transform.position = transform.position + yon * hiz * Time.fixedDeltaTime;
    }
}
