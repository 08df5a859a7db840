using UnityEngine;

/// <summary>
/// Rigidbody movement that sets velocity directly from the input axes.
/// </summary>
public class Player : MonoBehaviour
{
    public Animator anim;
    public Rigidbody rbody;
    private float inputH;
    private float inputV;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        rbody = GetComponent<Rigidbody>();
    }

    void Update()
    {
        inputH = Input.GetAxis("Horizontal");
        inputV = Input.GetAxis("Vertical");

        anim.SetFloat("inputH", inputH);
        anim.SetFloat("inputV", inputV);

        // Speed is 1.6 times the axis value; velocity is per second and the Rigidbody applies the
        // frame time itself, so the speed does not depend on frame rate.
        float moveX = inputH * 1.6f;
        float moveZ = inputV * 1.6f;

        // Sideways movement only applies while moving forward; with no input or backward input,
        // strafing is cancelled.
        if (moveZ <= 0)
        {
            moveX = 0f;
        }

        // Both axes are negated, so positive input moves along the negative world X and Z; the
        // vertical velocity is kept, so gravity still acts.
        rbody.velocity = new Vector3(-moveX, rbody.velocity.y, -moveZ);
    }
}
