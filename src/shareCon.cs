/*
 * Empty MonoBehaviour with no fields or methods; attaching it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.Networking;
using LitJson;
using UnityEngine.UI;

public class shareCon : MonoBehaviour
{
}
