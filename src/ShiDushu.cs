/*
 * Declares no members, so it behaves exactly like linghunhuofu.
 */
using UnityEngine;

public class ShiDushu : linghunhuofu {

   
    
}
