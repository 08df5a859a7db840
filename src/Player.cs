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

        // Speed is 80 times the axis value times the frame time, for example 1 × 80 × 0.02 = 1.6
        // at 50 fps; because velocity is set directly, the result still depends on frame rate.
        float moveX = inputH * 80f * Time.deltaTime;
        float moveZ = inputV * 80f * Time.deltaTime;

        // Sideways movement only applies while moving forward; with no input or backward input,
        // strafing is cancelled.
        if (moveZ <= 0)
        {
            moveX = 0f;
        }

        // Both axes are negated, so positive input moves along the negative world X and Z.
        rbody.velocity = new Vector3(-moveX, 0f, -moveZ);
    }
}
