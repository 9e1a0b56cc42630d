/*
 * MonoBehaviour whose Start and Update callbacks have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;


public class ViewpointSwitch : MonoBehaviour
{
    void Start()
    {

        
    }

    void Update()
    {
    }
}
