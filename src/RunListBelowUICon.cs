/*
 * Empty MonoBehaviour; it adds no fields or behavior to its GameObject.
 */
using UnityEngine;
using WW;

public class RunListBelowUICon : MonoBehaviour
{
}
