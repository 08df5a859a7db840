/*
 * Switches between the talk and third-person camera states by playing them directly on this
 * object's Animator.
 */
using UnityEngine;

public class SwitchCamera : MonoBehaviour
{
    private Animator anim;

    private void Awake()
    {
        anim = GetComponent<Animator>();   
    }

    public void Talk()
    {
        anim.Play("Talk Camera");
    }

    public void Player()
    {
        anim.Play("Third Person Camera");
    }
}
