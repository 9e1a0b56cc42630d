/*
 * Declares no members, so it behaves exactly like ZhiYuShu.
 */
using UnityEngine;

public class shenshengzhanjiashu : ZhiYuShu {


    
}
