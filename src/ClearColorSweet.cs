/*
 * Clearing runs the base clear, then passes this sweet's stored colour to the game manager's
 * ClearColor.
 */
using UnityEngine;

public class ClearColorSweet : ClearedSweet
{
    private ColorSweet.ColorType clearColor;

    public ColorSweet.ColorType ClearColor
    {
        get { return clearColor; }
        set { clearColor = value; }
    }

    public override void
    	Clear(int count)
    {
        base.Clear(count);
    	sweet.gameManager.ClearColor(clearColor);
    }
}
