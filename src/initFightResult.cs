using UnityEngine;
using WW;

/// <summary>
/// Behaviour with an empty Start; it performs nothing at runtime.
/// </summary>
public class initFightResult : MonoBehaviour
{

   
    void Start()
    {
        

       
    }
}
