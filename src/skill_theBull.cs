/*
 * Plays one unit's three attacks in a turn-based battle: a single projectile shot, a charged shot
 * that lands at a blast point derived from the map and damages the whole opposing side, and a
 * volley that fires one projectile at each living opposing unit. Each attack has an ...Id entry
 * method that starts the wind-up animation and, after a fixed delay, calls the method that does
 * the work. That method spawns pooled effects, tweens a projectile, and after contrailSpeed
 * seconds applies damage through padGameSet and BattleTurnSystem. All sequencing runs through
 * DTime.ExecuteAfterSeconds callbacks, and the class holds no fields, so per-attack state lives in
 * captured locals. Positions, scales, lifetimes and effect names come from the DBInfoskill record
 * as delimited strings, and each attack ends the unit's turn through WaitForRunBack_2 and, in most
 * branches, RunBackEnd.
 */
using System.Globalization;
using UnityEngine;
using WW;
using WW;
using DG.Tweening;
public class skill_theBull
{
    /// <summary>
    /// Entry for the single-target shot: plays the wind-up trigger "att_01", shows the blood bar,
    /// and waits 0.5 s before deciding whether the shot still happens.
    /// </summary>
    public void skill_theBull_ordinaryId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        _currentActUnit.GetComponent<Animator>().SetTrigger("att_01");
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        DTime.ExecuteAfterSeconds(0.5f,()=>
        {
            // The passed target is replaced by whatever BattleTurnSystem reports as the target at
            // the end of the 0.5 s wind-up, so a target change during the wind-up is picked up
            // here.
            _currentActUnitTarget = BattleTurnSystem._instance.getTargetGame();
            // The unit only turns to face the target while isMapRunning is false; during map
            // movement it keeps its current heading.
            if (_currentActUnitTarget != null&&!BattleTurnSystem._instance.isMapRunning)
            {
                _currentActUnit.transform.LookAt(_currentActUnitTarget.transform.position);
            }
            // If the unit or target is gone, or the target died during the wind-up, no projectile
            // is fired: the unit is sent back with zero wait and the turn is closed at once.
            if (_currentActUnit != null && _currentActUnitTarget != null && !_currentActUnitTarget.GetComponent<UnitStats>().IsDead())
            {
                skill_theBull_ordinary(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
            }
            else
            {
                BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
                BattleTurnSystem._instance.RunBackEnd();
            }

        });
        
    }
    /// <summary>
    /// Fires one projectile from the unit's attack bone to the target's hit point. After
    /// contrailSpeed seconds it deals damage, spawns the impact effects, shakes the camera and ends
    /// the turn.
    /// </summary>
    public void skill_theBull_ordinary(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        _currentActUnit.GetComponent<Animator>().SetTrigger("att_02");
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        Transform questAttackBone = _currentActUnit.GetComponent<UnitStats>().attackTans;
        // attackpos holds three '|'-separated floats parsed with the invariant culture, so a value
        // such as "0|1.2|0.5" reads the same whatever the device locale; fewer than three parts
        // throws an index error.
        string[] attackposStrs = itinfo_skill.attackpos.Split('|');
        // The configured offset is added to the attack bone's position. The bone itself is not
        // moved, so each cast starts from the same point.
        Vector3 questAttackPos = questAttackBone.position + new Vector3(float.Parse(attackposStrs[0], CultureInfo.InvariantCulture), float.Parse(attackposStrs[1], CultureInfo.InvariantCulture), float.Parse(attackposStrs[2], CultureInfo.InvariantCulture));
        // The muzzle effect is taken from the pool under "skill/" plus the configured name and
        // returned after selfAnimationDes seconds, which is parsed as a float.
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = questAttackPos;
        float[] animationSelfScale = UtilTools.splitFloats(itinfo_skill.selfAnimationScale);
        itGameSelf.transform.localScale = new Vector3(animationSelfScale[0], animationSelfScale[1], animationSelfScale[2]);
        itGameSelf.transform.localEulerAngles= padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });
        float contrailSpeed = itinfo_skill.contrailSpeed;//拖尾动画速度（以及时间）
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;//获取动画时间，保证在攻击动画完成后退回
        if (_currentActUnitTarget == null)
        {
            if (attackOwner.heroType == 2)
            {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            }
            else
            {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                {
                    BattleTurnSystem._instance.RunBackEnd();

                });
            }
            return;
        }
        // Sound 10 plays when the projectile leaves and sound 11 when it lands; the other attacks
        // use the same pair.
        attackOwner.PlayAudioEffect(10,false);
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/"+itinfo_skill.contrailAnimation);
        itGamefly.transform.position = questAttackPos;
        float[] contrailAnimationScale = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale);
        itGamefly.transform.localScale = new Vector3(contrailAnimationScale[0], contrailAnimationScale[1], contrailAnimationScale[2]);
        itGamefly.transform.LookAt(attackReceiver.hitTrans.transform.position);


        // The projectile moves in world space (last argument true) from the firing point to the
        // target's hitTrans over contrailSpeed seconds, so contrailSpeed is a duration: a larger
        // value gives a slower shot.
        TweenPosition twGamefly = TweenPosition.Begin(itGamefly, contrailSpeed, questAttackPos, true);
        twGamefly.from = questAttackPos;
        twGamefly.to = (_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position);
        twGamefly.SetOnFinished(new EventDelegate.Callback(() =>
        {

        }));
        // The start is reset to the projectile's current position, which is the firing point set
        // above, and the tween is rewound and played forward so a reused pooled object starts from
        // the beginning.
        twGamefly.SetStartToCurrentValue();
        twGamefly.ResetToBeginning();
        twGamefly.PlayForward();
        // Impact is driven by this timer, not by the tween's finish callback, which is empty. Both
        // last contrailSpeed seconds, so the damage lands as the projectile arrives.
        DTime.ExecuteAfterSeconds(contrailSpeed, () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGamefly);
            if (_currentActUnitTarget != null)
            {

                // Damage is computed from attacker and receiver stats for this skill id, rounded
                // to the nearest whole number before it is queued, and passed along with the
                // restraint value for the pair.
                float damage = padGameSet.attackData(attackOwner, attackReceiver, id);
                Log.log(_currentActUnit.name + "使用技能（" + id + "）对" + _currentActUnitTarget.name + "造成了" + damage + "点伤害");
                // The target's position is captured at impact, so the delayed effects below appear
                // where the target stood when it was hit, even if it moves afterwards.
                Vector3 _currentActUnitTargetVector = _currentActUnitTarget.transform.position;
                attackOwner.PlayAudioEffect(11, false);
                BattleTurnSystem._instance.WaitForTakeDamage_2(0, _currentActUnitTarget, Mathf.Round(damage), padGameSet.restraint(attackOwner, attackReceiver));
                // strikepos is a '|'-separated x|y|z offset applied only to the first impact
                // effect; the second effect sits on the target position itself.
                string[] attackstrStrs = itinfo_skill.strikepos.Split('|');
                Vector3 attackstrVector = new Vector3(float.Parse(attackstrStrs[0], CultureInfo.InvariantCulture), float.Parse(attackstrStrs[1], CultureInfo.InvariantCulture), float.Parse(attackstrStrs[2], CultureInfo.InvariantCulture));
                // The four target-effect lists are read in parallel by index. Only entries 0 and 2
                // are spawned, so names, scales and times need at least three entries and
                // lifetimes at least two.
                string[] targetAnimationList = UtilTools.splitStrs(itinfo_skill.targetAnimation);
                string[] targetAnimationScaleLsit = UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|');
                float[] targetAnimationDesDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationDes);
                float[] targetAnimationTimeList = UtilTools.splitFloats(itinfo_skill.targetAnimationTime);
                // Effect 0 starts targetAnimationTime[0] seconds after impact; if the times parse
                // to [0, 0.1, 0.3], effect 0 appears at once and effect 2 appears 0.3 s after
                // impact.
                DTime.ExecuteAfterSeconds(targetAnimationTimeList[0], () =>
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                    itGameorther.transform.position = _currentActUnitTargetVector+ attackstrVector;
                    float[] k = UtilTools.splitFloats(targetAnimationScaleLsit[0]);
                    itGameorther.transform.localScale = new Vector3(k[0], k[1], k[2]);
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    // Effect 0 is recycled after targetAnimationDes[0] seconds, counted from its
                    // own spawn.
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], () =>
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                });

                DTime.ExecuteAfterSeconds(targetAnimationTimeList[2], () =>
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                    itGameorther.transform.position = _currentActUnitTargetVector;
                    float[] k = UtilTools.splitFloats(targetAnimationScaleLsit[2]);
                    itGameorther.transform.localScale =new Vector3(k[0], k[1], k[2]);
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    // Effect 2 uses lifetime entry 1 here, while the charged attack uses entry 2
                    // for the same effect.
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[1], () =>
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                });
            }
            // The shake and return also run when the target is null inside this callback. heroType
            // 2 only schedules its return; other units also close the turn with RunBackEnd 0.7 s
            // later.
            BattleTurnSystem._instance.isshakeCameraTrue();
            if (attackOwner.heroType == 2)
            {
                BattleTurnSystem._instance.WaitForRunBack_2(0.7f, _currentActUnit);
            }
            else
            {
                BattleTurnSystem._instance.WaitForRunBack_2(0.7f, _currentActUnit);
                DTime.ExecuteAfterSeconds(0.7f, () =>
                {
                    BattleTurnSystem._instance.RunBackEnd();

                });
            }
        });
    }
    /// <summary>
    /// Entry for the charged attack. Both timers count from this call: the charge effect shows from
    /// 0 to 1.2 s, the wind-up trigger and blood bar fire at 1.2 s, and the attack starts at 1.7 s,
    /// 0.5 s after the wind-up.
    /// </summary>
    public void skill_theBull_skillId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        GameObject itGameXuli = dianPrefabPool.GetInstance().GetObj("skill/"+"xuli");//蓄力
        itGameXuli.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
        // The charge effect is placed 0.1 units above the unit's root at a fixed 2.5 scale; these
        // values do not come from the skill record.
        itGameXuli.transform.position = _currentActUnit.transform.position + new Vector3(0f, 0.1f, 0f);
        DTime.ExecuteAfterSeconds(1.2f, () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameXuli);
            _currentActUnit.GetComponent<Animator>().SetTrigger("att_01");
            _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        });
        DTime.ExecuteAfterSeconds(1.7f, () =>
        {
            skill_theBull_skill(id,_currentActUnit, _currentActUnitTarget, itinfo_skill);
        });
    }
    /// <summary>
    /// Fires one projectile to a blast point on the map instead of at the target. On landing it
    /// spawns the blast effects and damages every non-null unit on the opposing side, then ends the
    /// turn.
    /// </summary>
    public void skill_theBull_skill(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        _currentActUnit.GetComponent<Animator>().SetTrigger("att_02");
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        // The length is read from layer 0 right after the "att_02" trigger is set. It is only used
        // as the return delay for heroType 2 and in the null-target branch.
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;//获取动画时间，保证在攻击动画完成后退回
        Transform questAttackBone = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] attackposStrs = itinfo_skill.attackpos.Split('|');
        // The offset is added to a copy of the attack bone's position, the same way the single
        // shot does, so it does not build up over repeated casts.
        Vector3 questAttackPos = questAttackBone.position + new Vector3(float.Parse(attackposStrs[0], CultureInfo.InvariantCulture), float.Parse(attackposStrs[1], CultureInfo.InvariantCulture), float.Parse(attackposStrs[2], CultureInfo.InvariantCulture));
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/"+itinfo_skill.selfAnimation);
        itGameSelf.transform.position = questAttackPos;
        float[] animationSelfScale = UtilTools.splitFloats(itinfo_skill.selfAnimationScale);
        itGameSelf.transform.localScale = new Vector3(animationSelfScale[0], animationSelfScale[1], animationSelfScale[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });
        float contrailSpeed = itinfo_skill.contrailSpeed;//拖尾动画速度（以及时间）
       
        if (_currentActUnitTarget == null)
        {
            if (attackOwner.heroType == 2)
            {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            }
            else
            {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                {
                    BattleTurnSystem._instance.RunBackEnd();

                });
            }
            return;
        }
        attackOwner.PlayAudioEffect(10, false);
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
        itGamefly.transform.position = questAttackPos;
        float[] contrailAnimationScale = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale);
        itGamefly.transform.localScale = new Vector3(contrailAnimationScale[0], contrailAnimationScale[1], contrailAnimationScale[2]);
        itGamefly.transform.LookAt(attackReceiver.hitTrans.transform.position);
        TweenPosition twGamefly = TweenPosition.Begin(itGamefly, contrailSpeed, questAttackPos, true);
        twGamefly.from = questAttackPos;
        // The blast point is daboazhaPos's local position moved along z by 5.22 per battle round
        // beyond the first, then turned into world space through mapPos. Example: with
        // battleroundCont 3, heroType 1 gets +10.44 on z; any other heroType gets 10.44 - 19 =
        // -8.56.
        if (attackOwner.heroType==1)
        {
            Vector3 blastPos = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0, 0, 5.22f*(PadGameVariable.battleroundCont-1)));
            twGamefly.to = blastPos;
        }
        else
        {
            Vector3 blastPos = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0, 0, 5.22f * (PadGameVariable.battleroundCont- 1)-19));
            twGamefly.to = blastPos;

        }
        twGamefly.SetOnFinished(new EventDelegate.Callback(() =>
        {

        }));
        // When the projectile lands the blast point is computed again with the same formula, so it
        // uses the round counter as it stands at impact.
        DTime.ExecuteAfterSeconds(contrailSpeed, () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGamefly);
            // The (1,1,1) start value is not used; both branches below overwrite it.
            Vector3 impactPos = new Vector3(1, 1, 1);
            if (attackOwner.heroType == 1)
            {

                impactPos = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0, 0, 5.22f * (PadGameVariable.battleroundCont-1)));
            }
            else
            {
                impactPos = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0, 0, 5.22f * (PadGameVariable.battleroundCont-1) - 19));
        

            }
            string[] attackstrStrs = itinfo_skill.strikepos.Split('|');
            Vector3 attackstrVector = new Vector3(float.Parse(attackstrStrs[0], CultureInfo.InvariantCulture), float.Parse(attackstrStrs[1], CultureInfo.InvariantCulture), float.Parse(attackstrStrs[2], CultureInfo.InvariantCulture));
            string[] targetAnimationList = UtilTools.splitStrs(itinfo_skill.targetAnimation);
            string[] targetAnimationScaleLsit = UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|');
            float[] targetAnimationDesDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationDes);
            float[] targetAnimationTimeList = UtilTools.splitFloats(itinfo_skill.targetAnimationTime);
            // Effect 0 appears at the blast point plus the strikepos offset and effect 2 at the
            // blast point itself. Unlike the single shot, no rotation is applied to either.
            DTime.ExecuteAfterSeconds(targetAnimationTimeList[0], () =>
            {
                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                float[] animationScale = UtilTools.splitFloats(targetAnimationScaleLsit[0]);
                itGameorther.transform.localScale = new Vector3(animationScale[0], animationScale[1], animationScale[2]);
                itGameorther.transform.position =  impactPos + attackstrVector;

                DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], () =>
                {
                    dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                });
            });

            DTime.ExecuteAfterSeconds(targetAnimationTimeList[2], () =>
            {
                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                float[] animationScale = UtilTools.splitFloats(targetAnimationScaleLsit[2]);
                itGameorther.transform.localScale = new Vector3(animationScale[0], animationScale[1], animationScale[2]);
                itGameorther.transform.position =impactPos;
                // Effect 2 is recycled after lifetime entry 2 here, so targetAnimationDes needs
                // three entries for this skill.
                DTime.ExecuteAfterSeconds(targetAnimationDesDesList[2], () =>
                {
                    dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                });
            });
            if (_currentActUnitTarget == null)
            {
                return;
            }
            int remainingUnitsContgex;
            GameObject[] remainingUnits;
            // The side is chosen from the attacker's heroType: heroType 2 hits
            // RemainingPlayerUnits, any other value hits RemainingEnemyUnits.
            if (_currentActUnit.GetComponent<UnitStats>().heroType==2)
            {
                remainingUnitsContgex = BattleTurnSystem._instance.RemainingPlayerUnits.Length;
                remainingUnits = BattleTurnSystem._instance.RemainingPlayerUnits;
            }
            else
            {
                remainingUnitsContgex = BattleTurnSystem._instance.RemainingEnemyUnits.Length;
                remainingUnits = BattleTurnSystem._instance.RemainingEnemyUnits;
            }
                // The camera shakes once for the whole blast, not once per unit hit.
                BattleTurnSystem._instance.isshakeCameraTrue();
                for (int i = 0; i < remainingUnits.Length; i++)
                {
                    // Null entries in the side's array are skipped. Dead units are not filtered
                    // here, so each non-null entry gets damage and a body effect.
                    if (remainingUnits[i] != null)
                    {
                        UnitStats attackReceiverNw = remainingUnits[i].GetComponent<UnitStats>();
                        float damage = padGameSet.attackData(attackOwner, attackReceiverNw, id);
                        // The log line names the primary target for every hit, whichever unit
                        // actually took the damage.
                        Log.log(_currentActUnit.name + "使用技能（" + id + "）对" + _currentActUnitTarget.name + "造成了" + damage + "点伤害");
                        // Each unit's damage is computed against its own stats and restraint,
                        // rounded, and queued with zero delay, so all hits land in the same frame.
                        BattleTurnSystem._instance.WaitForTakeDamage_2(0, remainingUnits[i], Mathf.Round(damage), padGameSet.restraint(attackOwner, attackReceiverNw));
                        attackOwner.PlayAudioEffect(11, false);
                        // The per-unit hit effect uses targetBody, is placed at that unit's
                        // hitTrans at targetBodyScale, and is recycled after targetBodyDes
                        // seconds.
                        GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetBody);
                        string[] strikeposStrs = itinfo_skill.targetBodyPos.Split('|');
                        Vector3 strikeposVector = new Vector3(float.Parse(strikeposStrs[0], CultureInfo.InvariantCulture), float.Parse(strikeposStrs[1], CultureInfo.InvariantCulture), float.Parse(strikeposStrs[2], CultureInfo.InvariantCulture));
                        itGameorther.transform.position = remainingUnits[i].GetComponent<UnitStats>().hitTrans.transform.position;
                        float[] targetBodyScale = UtilTools.splitFloats(itinfo_skill.targetBodyScale);
                        itGameorther.transform.localScale = new Vector3(targetBodyScale[0], targetBodyScale[1], targetBodyScale[2]);
                        itGameorther.transform.LookAt(remainingUnits[i].GetComponent<UnitStats>().hitTrans.transform.position);
                        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.targetBodyDes, CultureInfo.InvariantCulture), () =>
                        {
                            dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                        });
                    }
                }

            // heroType 2 just returns after the attack animation length. Other units move the
            // camera back and, 0.5 s later, close the turn, set isTheBattle, refresh the
            // head-image fill list if a gameManagerUI exists, and hide the attacker's blood bar.
            if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
            {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            }
            else
            {
                cameracase._instance.setMoveBack();
                DTime.ExecuteAfterSeconds(0.5f, () =>
                {
                    BattleTurnSystem._instance.RunBackEnd();
                    PadGameVariable.isTheBattle = true;
                    Log.error(PadGameVariable.isTheBattle);
                    gameManagerUI gameMaster = GameObject.FindObjectOfType<gameManagerUI>();
                    if (gameMaster != null)
                    {
                        gameMaster.setHeadImageFillList(false);
                    }
                    _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                });
            }

        });
    }



    //全体火炮
    public void skill_theBull_AllTheId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        // Entry for the volley: same wind-up as the single shot, but the passed target is kept
        // rather than re-read from BattleTurnSystem, and the unit is not turned to face it.
        _currentActUnit.GetComponent<Animator>().SetTrigger("att_01");
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        DTime.ExecuteAfterSeconds(0.5f, () =>
        {
            Log.error("坦克攻击");
            // If the unit or primary target is gone, or the primary target died during the
            // wind-up, the volley is cancelled and the turn ends at once with a zero-wait return.
            if (_currentActUnit!=null && _currentActUnitTarget != null && !_currentActUnitTarget.GetComponent<UnitStats>().IsDead())
            {
                skill_theBull_AllThe(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
            }
            else
            {
                BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
                BattleTurnSystem._instance.RunBackEnd();
            }

        });

    }
    /// <summary>
    /// Plays the muzzle effect once, then starts one projectile per living unit on the opposing
    /// side in the same frame. The turn is closed on a fixed timer.
    /// </summary>
    public void skill_theBull_AllThe(int skillId, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        _currentActUnit.GetComponent<Animator>().SetTrigger("att_02");
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        Transform questAttackBone = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] attackposStrs = itinfo_skill.attackpos.Split('|');
        // The offset is added to a copy of the attack bone's position; the per-target shots add
        // the same offset, so all start from the same point and the bone is not moved.
        Vector3 questAttackPos = questAttackBone.position + new Vector3(float.Parse(attackposStrs[0], CultureInfo.InvariantCulture), float.Parse(attackposStrs[1], CultureInfo.InvariantCulture), float.Parse(attackposStrs[2], CultureInfo.InvariantCulture));
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = questAttackPos;
        float[] animationSelfScale = UtilTools.splitFloats(itinfo_skill.selfAnimationScale);
        itGameSelf.transform.localScale = new Vector3(animationSelfScale[0], animationSelfScale[1], animationSelfScale[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });

        float contrailSpeed = itinfo_skill.contrailSpeed;//拖尾动画速度（以及时间）

        if (_currentActUnitTarget == null)
        {
            return;
        }
        int remainingUnitsContgex ;
        GameObject[] remainingUnits;
        // Side selection matches the charged attack: heroType 2 targets RemainingPlayerUnits,
        // others RemainingEnemyUnits.
        if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
        {
            remainingUnitsContgex = BattleTurnSystem._instance.RemainingPlayerUnits.Length;
            remainingUnits = BattleTurnSystem._instance.RemainingPlayerUnits;
        }
        else
        {
            remainingUnitsContgex= BattleTurnSystem._instance.RemainingEnemyUnits.Length;
            remainingUnits = BattleTurnSystem._instance.RemainingEnemyUnits;
        }
        for (int i = 0; i < remainingUnits.Length; i++)
        {
            // Units already dead are skipped; each other entry gets its own shot from the same
            // firing point.
            if (_currentActUnit!=null&& !remainingUnits[i].GetComponent<UnitStats>().IsDead())
            {
                // The same unit is passed as both target arguments, so each shot's tween end,
                // impact position and damage all refer to that unit.
                skill_artillery_AllThe_2(_currentActUnit, remainingUnits[i], remainingUnits[i], itinfo_skill);
            }
        }
        // The return and RunBackEnd run 1.5 s after the volley starts, whatever contrailSpeed is.
        // If contrailSpeed is above 1.5 s, the turn is closed before the projectiles land.
        DTime.ExecuteAfterSeconds(1.5f, () =>
        {
            BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
            BattleTurnSystem._instance.RunBackEnd();
        });
    }

    /// <summary>
    /// Fires one projectile at a single unit of the volley and, after contrailSpeed seconds, shakes
    /// the camera, plays the impact sound, spawns the two target effects and queues that unit's
    /// damage.
    /// </summary>
    public void skill_artillery_AllThe_2(GameObject _currentActUnit, GameObject _currentActUnitTarget, GameObject remainingUnitsGame,DBInfoskill itinfo_skill)
    {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = remainingUnitsGame.GetComponent<UnitStats>();
        Transform questAttackBone = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] attackposStrs = itinfo_skill.attackpos.Split('|');
        // The firing point is computed fresh for each shot from the bone's current position plus
        // attackpos, so every shot in a volley starts from the same point if the bone has not
        // moved.
        Vector3 questAttackPos = questAttackBone.position + new Vector3(float.Parse(attackposStrs[0], CultureInfo.InvariantCulture), float.Parse(attackposStrs[1], CultureInfo.InvariantCulture), float.Parse(attackposStrs[2], CultureInfo.InvariantCulture));
        attackOwner.PlayAudioEffect(10, false);
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
        itGamefly.transform.position = questAttackPos;
        float[] contrailAnimationScale = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale);
        itGamefly.transform.localScale = new Vector3(contrailAnimationScale[0], contrailAnimationScale[1], contrailAnimationScale[2]);
        itGamefly.transform.LookAt(remainingUnitsGame.GetComponent<UnitStats>().hitTrans.transform.position);
        float contrailSpeed = itinfo_skill.contrailSpeed;//拖尾动画速度（以及时间）
        TweenPosition twGamefly = TweenPosition.Begin(itGamefly, contrailSpeed, questAttackPos, true);
        twGamefly.from = questAttackPos;
        // The projectile ends at the target's hitTrans as it is when the shot starts; a target
        // that moves later is not followed.
        twGamefly.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
        DTime.ExecuteAfterSeconds(contrailSpeed, () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGamefly);
            if (_currentActUnitTarget != null)
            {
                // Each landing projectile shakes the camera, so a volley on three units shakes
                // three times.
                BattleTurnSystem._instance.isshakeCameraTrue();
                attackOwner.PlayAudioEffect(11, false);
                string[] attackstrStrs = itinfo_skill.strikepos.Split('|');
                Vector3 attackstrVector = new Vector3(float.Parse(attackstrStrs[0], CultureInfo.InvariantCulture), float.Parse(attackstrStrs[1], CultureInfo.InvariantCulture), float.Parse(attackstrStrs[2], CultureInfo.InvariantCulture));
                Vector3 _currentActUnitTargetVector = remainingUnitsGame.transform.position;
                string[] targetAnimationList = UtilTools.splitStrs(itinfo_skill.targetAnimation);
                string[] targetAnimationScaleLsit = UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|');
                float[] targetAnimationDesDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationDes);
                float[] targetAnimationTimeList = UtilTools.splitFloats(itinfo_skill.targetAnimationTime);
                DTime.ExecuteAfterSeconds(targetAnimationTimeList[0], () =>
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                    // Effect 0 reads the target's position when the effect spawns, while effect 2
                    // below uses the position captured at impact; the two differ only if the unit
                    // moves in between.
                    itGameorther.transform.position = _currentActUnitTarget.transform.position + attackstrVector;
                    float[] k = UtilTools.splitFloats(targetAnimationScaleLsit[0]);
                    itGameorther.transform.localScale = new Vector3(k[0], k[1], k[2]);
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], () =>
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                });

                DTime.ExecuteAfterSeconds(targetAnimationTimeList[2], () =>
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                    itGameorther.transform.position = _currentActUnitTargetVector;
                    float[] k = UtilTools.splitFloats(targetAnimationScaleLsit[2]);
                    itGameorther.transform.localScale = new Vector3(k[0], k[1], k[2]);
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    // As in the single shot, effect 2 is recycled after lifetime entry 1.
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[1], () =>
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                });

                // Damage uses the record's own id rather than the skillId given to
                // skill_theBull_AllThe, and is computed when the projectile lands, before the
                // target effects appear.
                float damage = padGameSet.attackData(_currentActUnit.GetComponent<UnitStats>(), _currentActUnitTarget.GetComponent<UnitStats>(), itinfo_skill.id);
                Log.log(_currentActUnit.name + "使用技能（" + itinfo_skill.id + "）对" + _currentActUnitTarget.name + "造成了" + damage + "点伤害");
                // Damage goes to this shot's unit with zero delay, rounded to a whole number,
                // together with the restraint value for attacker and that unit.
                BattleTurnSystem._instance.WaitForTakeDamage_2(0, remainingUnitsGame, Mathf.Round(damage),padGameSet.restraint(attackOwner, attackReceiver));
            }
        });
        twGamefly.SetOnFinished(new EventDelegate.Callback(() =>
        {

        }));
    }
}
