/*
 * Enemy half of a turn loop driven by flags on the TurnSystem object. When the state is Game and
 * isEnemyAction is set, it attacks the object tagged PlayerUnit once, clears the flag, and one
 * second later sets isWaitForPlayer to hand the turn back to PlayerControl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyControl : MonoBehaviour
{
    private TurnControl turnScript;
    private Animator enemyAnimator;
    private PlayerControl playerScript;
    public int hp = 50;
    public int attack = 10;
    public int defence = 1;

    // Start is called before the first frame update
    private void Start()
    {
        turnScript = GameObject.Find("TurnSystem").GetComponent<TurnControl>();
        enemyAnimator = GetComponentInChildren<Animator>();
        playerScript = GameObject.FindGameObjectWithTag("PlayerUnit").GetComponent<PlayerControl>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (turnScript.currentState == TurnControl.GameState.Game && turnScript.isEnemyAction)
        {
            Debug.Log("敌人使用了普通攻击");
            enemyAnimator.SetTrigger("attack");

            // Damage is attack minus the player's defence, floored at 0; defaults give 10 - 2 = 8.
            int actualAttack = Mathf.Max(0, attack - playerScript.defence);
            playerScript.ReceiveDamage(actualAttack);

            StartCoroutine("PlayerUIWait");

            // Clearing in the same frame stops Update from attacking again next frame.
            turnScript.isEnemyAction = false;
        }
    }

    //敌我双方行动间的间隔
    private IEnumerator PlayerUIWait()
    {
        yield return new WaitForSeconds(1.0f);

        turnScript.isWaitForPlayer = true;
    }

    //敌人受到伤害时进行动画播放以及计算对方血量来判定是否应该播放死亡动画
    public void ReceiveDamage(int damage)
    {
        // hp can go below zero, and every further hit sets the dead trigger again.
        hp -= damage;
        enemyAnimator.SetTrigger("damage");
        if (hp <= 0)
        {
            enemyAnimator.SetTrigger("dead");
        }
    }
}
