using UnityEngine;

/// <summary>
/// Holds no state and does nothing; its init is empty.
/// </summary>
public class init_7_Backpack_Data : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init()
    {

    }
}
