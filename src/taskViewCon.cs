/*
 * Slides a collapsible menu in and out with a position tween and swaps which of two toggle buttons
 * is visible. Start puts it in the closed state, showing only shutDownButton.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class taskViewCon : MonoBehaviour
{
    public GameObject shrinkMenu;
    public Button anButton;
    public Button shutDownButton;
    private TweenPosition itTween;
    // Use this for initialization
    void Start()
    {
        setUpShrink(false, true);
    }

    public void setAnButton()
    {
    }
    public void setShutDownButton()
    {
    }

    public void setShouUuoUp(bool isOpen)
    {
        // The tween is added on first use and reused after that.
        if(shrinkMenu.GetComponent<TweenPosition>() == null)
        {
            itTween = shrinkMenu.AddComponent<TweenPosition>();
        }
        else if (shrinkMenu.GetComponent<TweenPosition>() != null)
        {
            itTween = shrinkMenu.GetComponent<TweenPosition>();
        }
        if (itTween != null)
        {
            if (isOpen)
            {
                // Reset before from/to are changed so each call restarts from the new start point;
                // opening moves x from 20 to -360 in 0.5 s, and closing reverses it.
                itTween.ResetToBeginning();
                itTween.from = new Vector2(20, 0);
                itTween.to = new Vector2(-360, 0);
                itTween.duration = 0.5f;
                itTween.PlayForward();
            }
            else
            {
                itTween.ResetToBeginning();
                itTween.from = new Vector2(-360, 0);
                itTween.to = new Vector2(20, 0);
                itTween.duration = 0.5f;
                itTween.PlayForward();
            }
        }
        // Opening shows anButton and hides shutDownButton; closing does the opposite.
        if (isOpen)
        {
            setUpShrink(true, false);
        }
        else
        {
            setUpShrink(false, true);
        }
    }
    public void setUpShrink(bool isShow_1,bool isShow_2)
    {
        if(anButton!=null)
        anButton.gameObject.SetActive(isShow_1);
        if(shutDownButton !=null)
        shutDownButton.gameObject.SetActive(isShow_2);
    }
}
