/*
 * Adds no members, so it behaves exactly like OnclikMove.
 */
using UnityEngine;
using WW;
using DG.Tweening;

public class ZS_OnclikMove : OnclikMove
{

}
