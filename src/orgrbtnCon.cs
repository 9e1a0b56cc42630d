/*
 * Component with empty Start and Update stubs that adds no behaviour to its GameObject.
 */
using UnityEngine;

public class orgrbtnCon : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
