/*
 * An empty component with no fields or behaviour of its own.
 */
using UnityEngine;

namespace MireTia
{
    public class DynamicsNull : MonoBehaviour
    {
    }
}
