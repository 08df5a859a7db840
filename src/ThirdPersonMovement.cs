/*
 * Moves the character relative to the camera's facing with a CharacterController, turning it
 * smoothly toward travel.
 */
using UnityEngine;

public class ThirdPersonMovement : MonoBehaviour
{
    public CharacterController controller;
    public Transform cam;

    public Animator anim;

    public float speed = 0.1f;
    public float turnSmoothTime = 0.1f;

    float turnSmoothVelocity;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        float horizontal = Input.GetAxisRaw("Horizontal");
        float vertical = Input.GetAxisRaw("Vertical");

        anim.SetFloat("inputV", vertical);
        anim.SetFloat("inputH", horizontal);
        

        // Normalizing keeps diagonal input as fast as straight input; no input stays zero and
        // fails the 0.1 check below.
        Vector3 direction = new Vector3(horizontal, 0f, vertical).normalized;

        if (direction.magnitude >= 0.1f)
        {
            // Heading of the input plus camera yaw: input right (1, 0) gives 90 degrees, and with
            // the camera at 30 the target is 120.
            float targetAngle = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg + cam.eulerAngles.y;
            // turnSmoothVelocity carries the damping state between frames; the move below uses the
            // target angle, not this eased one.
            float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, targetAngle, ref turnSmoothVelocity, turnSmoothTime);
            transform.rotation = Quaternion.Euler(0f, angle, 0f);

            Vector3 moveDir = Quaternion.Euler(0f, targetAngle, 0f) * Vector3.forward;
            // The move ignores gravity, moving speed units per second along moveDir.
            controller.Move(moveDir.normalized * speed * Time.deltaTime);

            anim.Play("WALK00_F");
        }
    }
}
