/*
 * Shows one of six expression sprites by giving its renderer sorting order 10 in the "over" layer
 * and setting the other five to 0. Start caches each expression GameObject's SpriteRenderer into
 * the sprite fields. The six public expression methods read those fields, so they must not be
 * called before Start has run. Each method writes all six renderers, so the calls can come in any
 * order and the most recent one decides which face is drawn on top.
 */
using UnityEngine;

public class AlissonEmo : MonoBehaviour
{
    /// <summary>
    /// Expression objects; Start reads a SpriteRenderer from each one, so every slot must be
    /// assigned in the Inspector.
    /// </summary>
    public GameObject AlissonNormal;
    public GameObject AlissonSorrindo;
    public GameObject AlissonBraba;
    public GameObject AlissonConfusa;
    public GameObject AlissonFeliz;
    public GameObject AlissonDor;
    
    /// <summary>
    /// Start overwrites these fields. sprite comes from AlissonSorrindo and sprite2 from
    /// AlissonNormal, while sprite3 to sprite6 follow Braba, Confusa, Feliz and Dor.
    /// </summary>
    public SpriteRenderer sprite;
    public SpriteRenderer sprite2;
    public SpriteRenderer sprite3;
    public SpriteRenderer sprite4;
    public SpriteRenderer sprite5;
    public SpriteRenderer sprite6;
    // Start is called before the first frame update
    void Start()
    {   
        // sprite takes the smiling object's renderer, not the normal one, and the methods below
        // depend on this pairing.
        sprite = AlissonSorrindo.GetComponent<SpriteRenderer>();
        sprite2 = AlissonNormal.GetComponent<SpriteRenderer>();
        sprite3 = AlissonBraba.GetComponent<SpriteRenderer>();
        sprite4 = AlissonConfusa.GetComponent<SpriteRenderer>();
        sprite5 = AlissonFeliz.GetComponent<SpriteRenderer>();
        sprite6 = AlissonDor.GetComponent<SpriteRenderer>();
    }
    /// <summary>
    /// Raises sprite (AlissonSorrindo) to order 10 and sets every other renderer to 0. Because all
    /// six share the "over" layer, the smiling face draws over the others wherever they overlap.
    /// </summary>
    public void AlissonSmile()
    {
        sprite.sortingOrder = 10;
        sprite.sortingLayerName = "over";
        sprite2.sortingOrder     = 0;
        sprite2.sortingLayerName = "over";
        sprite3.sortingOrder     = 0;
        sprite3.sortingLayerName = "over";
        sprite4.sortingOrder     = 0;
        sprite4.sortingLayerName = "over";
        sprite5.sortingOrder     = 0;
        sprite5.sortingLayerName = "over";
        sprite6.sortingOrder     = 0;
        sprite6.sortingLayerName = "over";
    }
    /// <summary>
    /// Puts sprite2 (AlissonNormal) on top. For example, after AlissonSmile then AlissonNorm,
    /// sprite falls back to 0 and sprite2 holds 10.
    /// </summary>
    public void AlissonNorm()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";
        sprite2.sortingOrder     = 10;
        sprite2.sortingLayerName = "over";
        sprite3.sortingOrder     = 0;
        sprite3.sortingLayerName = "over";
        sprite4.sortingOrder     = 0;
        sprite4.sortingLayerName = "over";
        sprite5.sortingOrder     = 0;
        sprite5.sortingLayerName = "over";
        sprite6.sortingOrder     = 0;
        sprite6.sortingLayerName = "over";
    }
    /// <summary>
    /// Puts sprite3 (AlissonBraba) on top and sets the other five to 0.
    /// </summary>
    public void AlissonGrr()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";
        sprite2.sortingOrder     = 0;
        sprite2.sortingLayerName = "over";
        sprite3.sortingOrder     = 10;
        sprite3.sortingLayerName = "over";
        sprite4.sortingOrder     = 0;
        sprite4.sortingLayerName = "over";
        sprite5.sortingOrder     = 0;
        sprite5.sortingLayerName = "over";
        sprite6.sortingOrder     = 0;
        sprite6.sortingLayerName = "over";
    }
    /// <summary>
    /// Puts sprite4 (AlissonConfusa) on top and sets the other five to 0.
    /// </summary>
    public void Alissonconf()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";
        sprite2.sortingOrder     = 0;
        sprite2.sortingLayerName = "over";
        sprite3.sortingOrder     = 0;
        sprite3.sortingLayerName = "over";
        sprite4.sortingOrder     = 10;
        sprite4.sortingLayerName = "over";
        sprite5.sortingOrder     = 0;
        sprite5.sortingLayerName = "over";
        sprite6.sortingOrder     = 0;
        sprite6.sortingLayerName = "over";
    }
    /// <summary>
    /// Puts sprite5 (AlissonFeliz) on top and sets the other five to 0.
    /// </summary>
    public void AlissonHappy()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";
        sprite2.sortingOrder     = 0;
        sprite2.sortingLayerName = "over";
        sprite3.sortingOrder     = 0;
        sprite3.sortingLayerName = "over";
        sprite4.sortingOrder     = 0;
        sprite4.sortingLayerName = "over";
        sprite5.sortingOrder     = 10;
        sprite5.sortingLayerName = "over";
        sprite6.sortingOrder     = 0;
        sprite6.sortingLayerName = "over";
    }
    /// <summary>
    /// Puts sprite6 (AlissonDor) on top and sets the other five to 0.
    /// </summary>
    public void AlissonPain()
    {
        sprite.sortingOrder = 0;
        sprite.sortingLayerName = "over";
        sprite2.sortingOrder     = 0;
        sprite2.sortingLayerName = "over";
        sprite3.sortingOrder     = 0;
        sprite3.sortingLayerName = "over";
        sprite4.sortingOrder     = 0;
        sprite4.sortingLayerName = "over";
        sprite5.sortingOrder     = 0;
        sprite5.sortingLayerName = "over";
        sprite6.sortingOrder     = 10;
        sprite6.sortingLayerName = "over";

    }
}
