using System.Collections;
using UnityEngine;

/// <summary>
/// The clear part of an orb: plays the clear, shows the bead effect of the orb's colour and
/// removes the orb.
/// </summary>
public class ClearedSweet : MonoBehaviour
{
    public AnimationClip clearAnimation;

    private bool isClearing;

    public bool IsClearing
    {
        get { return isClearing; }
    }

    protected GameSweet sweet;

    public virtual void Awake()
    {
        sweet = GetComponent<GameSweet>();
    }

    /// <summary>
    /// count is the orb's place in its cleared group; GameManager.setbeadeffects shows the group's
    /// effect once, for place 1.
    /// </summary>
    public virtual void Clear(int count)
    {
        isClearing = true;
        if (sweet != null && sweet.CanColor())
        {
            sweet.gameManager.setbeadeffects((int)sweet.ColoredComponent.Color, sweet.X, sweet.Y, count);
        }
        StartCoroutine(ClearCoroutine());
    }

    private IEnumerator ClearCoroutine()
    {
        Animator animator = GetComponent<Animator>();
        if (animator != null)
        {
            animator.Play(clearAnimation != null ? clearAnimation.name : "clear");
        }
        yield return new WaitForSeconds(clearAnimation != null ? clearAnimation.length : 0.2f);
        Destroy(gameObject);
    }
}
