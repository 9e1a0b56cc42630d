/*
 * Two seconds after Start, enables the label's existing TweenPosition and points it from y 765 up
 * to y 1101.
 */
using UnityEngine;

public class Login_yes : MonoBehaviour
{
    public AnimationCurve anim = new AnimationCurve();
    public UILabel join_game;

    public UILabel Move_lable;
    TweenPosition move;

    // Use this for initialization
    void Start()
    {
        Init();

        move = Move_lable.gameObject.GetComponent<TweenPosition>();
        // Invoke looks the method up by name, so renaming back_move_lable silently stops the move.
        Invoke("back_move_lable", 2f);
    }


    void Init()
    {
    }

    public void Join_Button()
    {
        Log.log("进入游戏");
    }

    public void Set_Button()
    {
    }


    private void back_move_lable()
    {
        move.enabled = true;
        move.from = new Vector3(-2f, 765f, 0);
        move.to = new Vector3(-2f, 1101f, 0);
    }
}
