/*
 * Switches Misaki's shown facial expression by sprite order: each public method puts one renderer
 * at sorting order 10 and the other five at 0, all on the "over" layer, so the chosen face draws
 * above the rest. Start must run first, as it fills the six renderer fields from the expression
 * GameObjects. Options calls MisakiSmile, MisakiConf and MisakiNorm when its phrases are
 * recognized.
 */
using UnityEngine;

public class MisakiEmo : MonoBehaviour
{


    /// <summary>
    /// Each expression object must carry a SpriteRenderer, read in Start.
    /// </summary>
    public GameObject MisakiNormal;
    public GameObject MisakiSorrindo;
    public GameObject MisakiBraba;
    public GameObject MisakiConfusa;
    public GameObject MisakiTriste;
    public GameObject MisakiDor;

    /// <summary>
    /// Renderer of MisakiSorrindo; public, but overwritten in Start like sprite2 to sprite6.
    /// </summary>
    public SpriteRenderer sprite;

    /// <summary>
    /// Field order follows Start, not the GameObjects above: sprite2 is Normal, sprite3 Braba,
    /// sprite4 Confusa, sprite5 Triste, sprite6 Dor.
    /// </summary>
    public SpriteRenderer sprite2;
    public SpriteRenderer sprite3;
    public SpriteRenderer sprite4;
    public SpriteRenderer sprite5;
    public SpriteRenderer sprite6;

    // Start is called before the first frame update
    void Start()
    {
        // GetComponent here replaces any renderers set in the Inspector.
        sprite = MisakiSorrindo.GetComponent<SpriteRenderer>();
        sprite2 = MisakiNormal.GetComponent<SpriteRenderer>();
        sprite3 = MisakiBraba.GetComponent<SpriteRenderer>();
        sprite4 = MisakiConfusa.GetComponent<SpriteRenderer>();
        sprite5 = MisakiTriste.GetComponent<SpriteRenderer>();
        sprite6 = MisakiDor.GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// Raises sprite, the MisakiSorrindo renderer; every method also sets the layer on all six, so
    /// none is left on another layer.
    /// </summary>
    public void MisakiSmile()
    {
        // Ten is simply higher than the others' zero; within one sorting layer the larger order
        // draws in front.
        sprite.sortingOrder = 10;
        sprite.sortingLayerName = "over";

        sprite2.sortingOrder = 0;
        sprite2.sortingLayerName = "over";

        sprite3.sortingOrder = 0;
        sprite3.sortingLayerName = "over";

        sprite4.sortingOrder = 0;
        sprite4.sortingLayerName = "over";

        sprite5.sortingOrder = 0;
        sprite5.sortingLayerName = "over";

        sprite6.sortingOrder = 0;

        sprite6.sortingLayerName = "over";
    }

    /// <summary>
    /// Raises sprite2, the MisakiNormal renderer.
    /// </summary>
    public void MisakiNorm()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";

        sprite2.sortingOrder = 10;
        sprite2.sortingLayerName = "over";

        sprite3.sortingOrder = 0;
        sprite3.sortingLayerName = "over";

        sprite4.sortingOrder = 0;
        sprite4.sortingLayerName = "over";

        sprite5.sortingOrder = 0;
        sprite5.sortingLayerName = "over";

        sprite6.sortingOrder = 0;

        sprite6.sortingLayerName = "over";
    }

    /// <summary>
    /// Raises sprite3, from MisakiBraba.
    /// </summary>
    public void MisakiGrr()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";

        sprite2.sortingOrder = 0;
        sprite2.sortingLayerName = "over";

        sprite3.sortingOrder = 10;
        sprite3.sortingLayerName = "over";

        sprite4.sortingOrder = 0;
        sprite4.sortingLayerName = "over";

        sprite5.sortingOrder = 0;
        sprite5.sortingLayerName = "over";

        sprite6.sortingOrder = 0;

        sprite6.sortingLayerName = "over";
    }

    /// <summary>
    /// Raises sprite4, from MisakiConfusa.
    /// </summary>
    public void MisakiConf()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";

        sprite2.sortingOrder = 0;
        sprite2.sortingLayerName = "over";

        sprite3.sortingOrder = 0;
        sprite3.sortingLayerName = "over";

        sprite4.sortingOrder = 10;
        sprite4.sortingLayerName = "over";

        sprite5.sortingOrder = 0;
        sprite5.sortingLayerName = "over";

        sprite6.sortingOrder = 0;

        sprite6.sortingLayerName = "over";
    }

    /// <summary>
    /// Raises sprite5, from MisakiTriste.
    /// </summary>
    public void MisakiSad()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";

        sprite2.sortingOrder = 0;
        sprite2.sortingLayerName = "over";

        sprite3.sortingOrder = 0;
        sprite3.sortingLayerName = "over";

        sprite4.sortingOrder = 0;
        sprite4.sortingLayerName = "over";

        sprite5.sortingOrder = 10;
        sprite5.sortingLayerName = "over";

        sprite6.sortingOrder = 0;

        sprite6.sortingLayerName = "over";
    }

    /// <summary>
    /// Raises sprite6, from MisakiDor.
    /// </summary>
    public void MisakiPain()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";

        sprite2.sortingOrder = 0;
        sprite2.sortingLayerName = "over";

        sprite3.sortingOrder = 0;
        sprite3.sortingLayerName = "over";

        sprite4.sortingOrder = 0;
        sprite4.sortingLayerName = "over";

        sprite5.sortingOrder = 0;
        sprite5.sortingLayerName = "over";

        sprite6.sortingOrder = 10;

        sprite6.sortingLayerName = "over";
    }


}
