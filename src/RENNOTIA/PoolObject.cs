/*
 * Holds a pool name and an isPooled flag, false by default.
 */
using UnityEngine;

namespace RENNOTIA {
    [DisallowMultipleComponent, AddComponentMenu("")]
    public class PoolObject : MonoBehaviour {
        public string poolName;
        public bool isPooled = false;
    }
}
