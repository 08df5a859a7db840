using UnityEngine;

/// <summary>
/// Holds references to the dialog box and the options panel.
/// </summary>
public class UIMov : MonoBehaviour
{

    public GameObject dialogbox;
    public GameObject options;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
