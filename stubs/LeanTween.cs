// Small replacement of the LeanTween tween library, which no registry serves. Only the calls the
// scripts make. A punch ends where it began, so this plain stand-in leaves the scale as it was and
// runs no tween.
using UnityEngine;

public class LeanTween
{
    public static void cancel(GameObject gameObject) { }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return new LTDescr();
    }
}

public class LTDescr
{
    public LTDescr setEasePunch()
    {
        return this;
    }
}
