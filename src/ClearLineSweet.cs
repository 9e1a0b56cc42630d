/*
 * Clearing runs the base clear, then asks the game manager to clear this sweet's row (Y) or its
 * column (X), as isRow chooses.
 */
using UnityEngine;

public class ClearLineSweet : ClearedSweet
{
    public bool isRow;
    public override void Clear(int count)
    {
        base.Clear(count);
        if (isRow)
    	{
    		sweet.gameManager.ClearRow(sweet.Y);
    	}
    	else
    	{
    		sweet.gameManager.ClearColumn(sweet.X);
    	}
    }
}
