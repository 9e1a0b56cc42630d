/*
 * Subclass of OtherPlayer that adds only a private GameObject field, texiao.
 */
using UnityEngine;
using DG.Tweening;
using PELSANEX.GNet;
using PELSANEX;


public class FS_OtherPlayer : OtherPlayer
{ 
    GameObject texiao;
}
