/*
 * Checks AngleLimits through its static and instance calls alone. GetAngleVector turns an angle,
 * measured from forward toward side, into a unit vector in their plane. ConstrainVector clamps a
 * vector's angle in that plane into min..max, keeps its length there and its part along up, and
 * returns true only when it moves the vector.
 */
using EVRILIA;
using UnityEngine;
using Xunit;

public class AngleLimitsTests
{
    static readonly Vector3 side = new Vector3(1f, 0f, 0f);
    static readonly Vector3 up = new Vector3(0f, 1f, 0f);

    /// <summary>
    /// Compares each axis to four decimal places, because the vectors come from rotations and
    /// differ from exact values by rounding.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
    }

    [Fact]
    public void LimitsTheAngleBetweenSideAndForward()
    {
        Near(Vector3.forward, AngleLimits.GetAngleVector(side, Vector3.forward, 0f));
        Near(side, AngleLimits.GetAngleVector(side, Vector3.forward, 90f));

        AngleLimits limits = new AngleLimits { active = true, min = -30f, max = 30f };
        // Worked case: 60 degrees at length 2 plus 0.5 along up lies outside plus or minus 30. It
        // is pulled to the 30-degree edge with the length 2 and the 0.5 up part kept, and the call
        // reports true.
        Vector3 vector = AngleLimits.GetAngleVector(side, Vector3.forward, 60f) * 2f + up * 0.5f;
        Assert.True(limits.ConstrainVector(side, up, Vector3.forward, 0f, 0.02f, ref vector));
        Near(AngleLimits.GetAngleVector(side, Vector3.forward, 30f) * 2f + up * 0.5f, vector);

        // Inside the limits and with no spring, the vector stays and nothing is reported.
        Vector3 inside = AngleLimits.GetAngleVector(side, Vector3.forward, 20f) * 2f;
        Assert.False(limits.ConstrainVector(side, up, Vector3.forward, 0f, 0.02f, ref inside));
        Near(AngleLimits.GetAngleVector(side, Vector3.forward, 20f) * 2f, inside);

        // Behind forward, within limits past 90 degrees, the vector stays behind; one along up stays.
        AngleLimits largos = new AngleLimits { active = true, min = -180f, max = 180f };
        Vector3 atras = AngleLimits.GetAngleVector(side, Vector3.forward, 135f);
        Assert.False(largos.ConstrainVector(side, up, Vector3.forward, 0f, 0.02f, ref atras));
        Near(AngleLimits.GetAngleVector(side, Vector3.forward, 135f), atras);
        Vector3 acima = up * 2f;
        Assert.False(limits.ConstrainVector(side, up, Vector3.forward, 0f, 0.02f, ref acima));
        Near(up * 2f, acima);
    }
}
