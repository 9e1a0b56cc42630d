using UnityEngine;

/// <summary>
/// Returns its object to the pool time seconds after each enable, using _type as the pool key.
/// </summary>
public class ZhanBeiJi : MonoBehaviour {
    public string _type;
    public float time;
    private int _enableCount;
    private void OnEnable()
    {
        int enableId = ++_enableCount;
        DTime.ExecuteAfterSeconds(time, () => {
            // Skips the return if the object was already deactivated before the delay ran out, or enabled again since.
            if (enableId == _enableCount && gameObject.activeSelf) {
                Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
            }

        });
    }
}
