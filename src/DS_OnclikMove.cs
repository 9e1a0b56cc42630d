/*
 * Subclasses OnclikMove with an empty body, keeping its behaviour unchanged.
 */
using UnityEngine;
using DragonU3DSDK;



public class DS_OnclikMove : OnclikMove
{


}
