/*
 * A component with no behaviour of its own that requires a UITexture on its GameObject.
 */
using UnityEngine;

namespace WW
{
    [RequireComponent(typeof(UITexture))]
    public class ChangeTexture : MonoBehaviour
    {
    }
}
