/*
 * Switches the camera view by playing named states on this GameObject's Animator.
 */
using UnityEngine;

public class SwitchCam : MonoBehaviour
{
    Animator anim;

    void Awake(){
        anim = GetComponent<Animator>();
    }

    public void AlissonTalk(){
        anim.Play("Alisson Camera");
    }
    public void Player(){
        anim.Play("Third Person Camera");
    }
}
