using UnityEngine;

/// <summary>
/// Holds the Animator found on this object.
/// </summary>
public class MisakiNpc : MonoBehaviour
{
    public Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any Animator assigned in the inspector with the one on this object.
        anim = GetComponent<Animator>();
    }

}
