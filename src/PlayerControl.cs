/*
 * Player half of the turn loop. While TurnControl is in Game state and isWaitForPlayer is set,
 * OnGUI draws a skill window. Pressing a button clears that flag, damages the object tagged
 * EnemyUnit, and one second later sets isEnemyAction so EnemyControl takes its turn. Both buttons
 * use the same damage formula and differ only in log text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    private TurnControl turnScript;
    private Animator playerAnimator;
    private EnemyControl enemyScript;
    public int hp = 100;
    public int attack = 10;
    public int defence = 2;

    // Start is called before the first frame update
    private void Start()
    {
        turnScript = GameObject.Find("TurnSystem").GetComponent<TurnControl>();
        playerAnimator = GetComponent<Animator>();
        // FindGameObjectWithTag returns a single object, so only that enemy is ever targeted.
        enemyScript = GameObject.FindGameObjectWithTag("EnemyUnit").GetComponent<EnemyControl>();
    }

    private void OnGUI()
    {
        if (turnScript.currentState == TurnControl.GameState.Game && turnScript.isWaitForPlayer)
        {
            // Window id 1, placed 200 pixels right of the screen centre; PlayerUnitAction draws
            // its contents.
            GUI.Window(1, new Rect((Screen.width / 2)+200, (Screen.height / 2), 100, 100), PlayerUnitAction, "选择技能");
        }
    }

    private void PlayerUnitAction(int ID)
    {
        if (GUI.Button(new Rect(10, 20, 80, 30), "普通攻击"))
        {
            // Clearing the flag at once hides the window on the next GUI pass, so no second press
            // lands during the one-second wait.
            turnScript.isWaitForPlayer = false;
            playerAnimator.SetTrigger("attack");
            // Defaults give 10 - 1 = 9 damage; a defence at or above attack gives 0.
            int actualAttack = Mathf.Max(0, attack - enemyScript.defence);
            enemyScript.ReceiveDamage(actualAttack);
            Debug.Log("主角使用了普通攻击");

            StartCoroutine("EnemyWait");
        }
        if (GUI.Button(new Rect(10, 60, 80, 30), "英勇打击"))
        {
            turnScript.isWaitForPlayer = false;
            playerAnimator.SetTrigger("attack");
            int actualAttack = Mathf.Max(0, attack - enemyScript.defence);
            enemyScript.ReceiveDamage(actualAttack);
            Debug.Log("主角使用了英勇打击");

            StartCoroutine("EnemyWait");
        }
    }

    //敌我双方行动间的间隔
    private IEnumerator EnemyWait()
    {
        yield return new WaitForSeconds(1.0f);

        turnScript.isEnemyAction = true;
    }

    //主角受到伤害时进行动画播放以及计算对方血量来判定是否应该播放死亡动画
    public void ReceiveDamage(int damage)
    {
        // hp can go negative, and the dead trigger fires again on each later hit.
        hp -= damage;
        playerAnimator.SetTrigger("damage");
        if (hp <= 0)
        {
            playerAnimator.SetTrigger("dead");
        }
    }
}
