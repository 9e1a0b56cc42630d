/*
 * Derives from OnclikMove, adding nothing, so its behaviour matches the base.
 */
using UnityEngine;
using DragonU3DSDK;



public class FS_OnclikMove : OnclikMove
{


}
