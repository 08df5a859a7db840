using System;
using UnityEngine;
/// <summary>
/// Class to allow the constraint of an angle between two axes
/// </summary>
namespace EVRILIA
{
	/// <summary>
	/// Limits a vector's angle within the side/forward plane to the range min..max degrees.
	/// </summary>
	[System.Serializable]
	public class AngleLimits
	{
		public bool active;
		/// <summary>
		/// min stays at or below zero and max at or above zero, so zero degrees is always inside
		/// the range.
		/// </summary>
		[Range(-180.0f, 0.0f)]
		public float min;
		[Range(0.0f, 180.0f)]
		public float max;

		/// <summary>
		/// Builds the direction at the given angle from forward toward side: 0 gives forward and 90
		/// gives side.
		/// </summary>
		public static Vector3 GetAngleVector(Vector3 sideVector, Vector3 forwardVector, float degrees)
		{
			float radians = Mathf.Deg2Rad * degrees;
			return Mathf.Sin(radians) * sideVector + Mathf.Cos(radians) * forwardVector;
		}

		/// <summary>
		/// Copies all three fields into the target, which must not be null.
		/// </summary>
		public void CopyTo(AngleLimits target)
		{
			target.active = this.active;
			target.min = this.min;
			target.max = this.max;
		}

		/// <summary>
		/// Returns the ratio value/range clamped to 0..1, and returns 0 when range is near zero to
		/// avoid dividing by zero. Because min(r, √r) is always r in that interval, the result is
		/// the same as the plain ratio.
		/// </summary>
		private static float ComputeFalloff(float value, float range)
		{
			if (Mathf.Abs(range) <= 0.0001f)
			{
				return 0f;
			}
			float ratio = Mathf.Clamp01(value / range);
			return Mathf.Min(ratio, Mathf.Sqrt(ratio));
		}

		public bool ConstrainVector(Vector3 basisSide, Vector3 basisUp, Vector3 basisForward, float springStrength, float deltaTime, ref Vector3 vector)
		{
			// Splits off the up part so only the in-plane direction is limited; the up part is
			// added back unchanged at the end.
			Vector3 upComponent = Vector3.Project(vector, basisUp);
			Vector3 planeVector = vector - upComponent;
			float magnitude = planeVector.magnitude;
			// A vector parallel to up has no in-plane direction to limit, so it is left as it is.
			if (magnitude == 0f)
			{
				return false;
			}
			float sideSine = Vector3.Dot(planeVector / magnitude, basisSide);
			// The clamp keeps the sine within -1..1 despite rounding error.
			sideSine = Mathf.Clamp(sideSine, -1f, 1f);
			// Converts to degrees; the forward part tells a backward vector from its forward
			// mirror, so the angle spans -180 to 180.
			float angle = Mathf.Rad2Deg * Mathf.Atan2(sideSine, Vector3.Dot(planeVector / magnitude, basisForward));
			float springForce = -angle * springStrength;
			// The spring pulls toward zero: for an angle of 30, a strength of 100 and a dt of
			// 0.02, the change is −30 × 100 × 0.0004 = −1.2 degrees.
			angle += springForce * deltaTime * deltaTime;
			float unclampedAngle = angle;
			angle = Mathf.Clamp(angle, min, max);
			// Picks the limit on the same side as the angle, so the falloff ratio is always
			// between 0 and 1.
			float limit = (angle >= 0f) ? max : min;
			angle = ComputeFalloff(angle, limit) * limit;
			float radians = Mathf.Deg2Rad * angle;
			// Rebuilds the vector from the limited angle, keeping its in-plane length.
			Vector3 newVector = Mathf.Sin(radians) * basisSide + Mathf.Cos(radians) * basisForward;
			newVector *= magnitude;
			vector = newVector + upComponent;
			// Returns true when limiting changed the angle at all.
			return angle != unclampedAngle;
		}
	}
}
