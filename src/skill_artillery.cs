/*
 * Stages an artillery unit's attacks in a turn-based battle. It plays the attack animation and
 * spawns pooled effects at the unit's attack point. A projectile is then tweened to the target,
 * and on arrival damage goes through BattleTurnSystem and hit effects are spawned. Each step is
 * scheduled with DTime.ExecuteAfterSeconds, so an entry method (ordinaryId, skillId, skillId_2,
 * AllThe_Id) starts a chain of timed callbacks that ends in WaitForRunBack_2 and, on most paths,
 * RunBackEnd. Positions, scales and timings are parsed from DBInfoskill strings at call time, and
 * each pooled effect is returned to dianPrefabPool by its own delayed callback.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
using WW;

/// <summary>
/// Holds no fields. Each attack's state lives in locals captured by its delayed callbacks, and
/// shared state is reached only through singletons such as BattleTurnSystem._instance,
/// dianPrefabPool, cameracase._instance and PadGameVariable.
/// </summary>
public class skill_artillery
{
    /// <summary>
    /// Entry for the single shot. It triggers "skill03", shows the blood bar and waits 1.25 s. It
    /// then re-reads the target, turns toward it and calls skill_artillery_ordinary only if that
    /// target is alive and the battle round has not changed. Otherwise it ends the turn at once.
    /// </summary>
    public void skill_artillery_ordinaryId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        _currentActUnit.GetComponent<Animator>().SetTrigger("skill03");
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        // The shot is spawned 1.25 s after the animation trigger, not on the same frame.
        DTime.ExecuteAfterSeconds(1.25f, delegate ()
        {
            WW.Log.error("坦克攻击");

            // The caller's target argument is overwritten, so whatever getTargetGame returns after
            // the delay is the unit that gets attacked.
            _currentActUnitTarget = BattleTurnSystem._instance.getTargetGame();
            // While isMapRunning is true the unit keeps its facing, but the attack below can still
            // go ahead.
            if (_currentActUnitTarget!=null && !BattleTurnSystem._instance.isMapRunning)
            {
                _currentActUnit.transform.LookAt(_currentActUnitTarget.transform.position);
            }
            // battleroundContNum is the round captured when the skill started. If the skill began
            // in round 3 and PadGameVariable.battleroundCont is now 4, the check fails and the
            // turn ends without firing.
            if (_currentActUnit != null && _currentActUnitTarget != null && !_currentActUnitTarget.GetComponent<UnitStats>().IsDead()&& battleroundContNum == PadGameVariable.battleroundCont)
            {
                this.skill_artillery_ordinary(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
                return;
            }
            // Fallback for a missing or dead target or a changed round: zero-delay run-back
            // followed immediately by RunBackEnd.
            BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
            BattleTurnSystem._instance.RunBackEnd();
        });
    }

    /// <summary>
    /// Fires one shot. A muzzle effect is aimed at the target's hitTrans, and a projectile is
    /// tweened from the attack point to hitTrans over contrailSpeed seconds. After the same delay,
    /// damage is applied and two hit effects are scheduled. It is reached from ordinaryId only
    /// after the target has been checked alive.
    /// </summary>
    public void skill_artillery_ordinary(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        Transform attackTans = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] _attackpos = itinfo_skill.attackpos.Split('|');
        // The offset is added to a copy of the attack point, which is not moved. attackpos must hold
        // three '|'-separated floats, read with a dot as the decimal point.
        Vector3 attackPos = attackTans.position + new Vector3(float.Parse(_attackpos[0], CultureInfo.InvariantCulture), float.Parse(_attackpos[1], CultureInfo.InvariantCulture), float.Parse(_attackpos[2], CultureInfo.InvariantCulture));
        // Effects are fetched by prefab path "skill/" plus the name stored in the skill row, and
        // must later go back through RecycleObj.
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = attackPos;
        // selfAnimationScale holds three '#'-separated floats for x, y and z. For example,
        // "1.2#1.2#1.2" gives a uniform 1.2 scale, and fewer than three entries throw on indexing.
        float[] array3 = UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#', StringSplitOptions.RemoveEmptyEntries);
        itGameSelf.transform.localScale = new Vector3(array3[0], array3[1], array3[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        // Points the effect's forward axis at the target's hit point, so the muzzle effect faces
        // the shot direction.
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);
        // selfAnimationDes is the muzzle effect's lifetime in seconds, parsed with a dot as the
        // decimal point.
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), delegate ()
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });
        float contrailSpeed = itinfo_skill.contrailSpeed;
        // Length in seconds of whatever state layer 0 is in on this frame. It is used as the
        // run-back delay in the no-target branch.
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
        // No-target branch: no projectile is spawned. heroType 2 only schedules the run-back,
        // while other types also call RunBackEnd after the same animation length.
        if (_currentActUnitTarget == null)
        {
            if (attackOwner.heroType == 2)
            {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                return;
            }
            Log.error("attackAnimationTime==========================" + attackAnimationTime);
            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            DTime.ExecuteAfterSeconds(attackAnimationTime, delegate ()
            {
                BattleTurnSystem._instance.RunBackEnd();
            });

        }
        else
        {
            // The projectile is a pooled object placed at the same attackPos as the muzzle effect
            // and aimed at the target's hit point.
            GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
            attackOwner.PlayAudioEffect(10);
            itGamefly.transform.position = attackPos;
            // contrailAnimationScale uses the same "x#y#z" layout as selfAnimationScale.
            float[] array2 = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#', StringSplitOptions.RemoveEmptyEntries);
            itGamefly.transform.localScale = new Vector3(array2[0], array2[1], array2[2]);
            itGamefly.transform.LookAt(attackReceiver.hitTrans.transform.position);
            // Begin sets up a world-space position tween with duration contrailSpeed. from and to
            // are then set explicitly, so the projectile travels from attackPos to the target's
            // hitTrans position as it is at launch.
            TweenPosition positionTween = TweenPosition.Begin(itGamefly, contrailSpeed, attackPos, true);
            positionTween.from = attackPos;
            positionTween.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
            // Arrival is handled by the ExecuteAfterSeconds below, timed to the same
            // contrailSpeed, not by this callback.
            positionTween.SetOnFinished(new EventDelegate.Callback(() =>
            {

            }));
            // SetStartToCurrentValue copies the object's current position (attackPos, set above)
            // into from. ResetToBeginning and PlayForward then restart the tween from time zero,
            // so a pooled object that carried an earlier tween starts over.
            positionTween.SetStartToCurrentValue();
            positionTween.ResetToBeginning();
            positionTween.PlayForward();
            // Runs when the tween should have reached the target, because both use contrailSpeed.
            // The projectile is recycled first, then the hit is resolved.
            DTime.ExecuteAfterSeconds(contrailSpeed, delegate ()
            {

                dianPrefabPool.GetInstance().RecycleObj(itGamefly);
                if (_currentActUnitTarget != null)
                {
                    // Damage comes from padGameSet.attackData and is rounded before
                    // WaitForTakeDamage_2. Mathf.Round rounds halves to even, so 123.6 becomes 124
                    // and 122.5 becomes 122.
                    float attackData = padGameSet.attackData(attackOwner, attackReceiver, id);
                    Log.log(_currentActUnit.name + "使用技能（" + id + "）对" + _currentActUnitTarget.name + "造成了" + attackData + "点伤害");
                    // The target's position is captured at impact, so both delayed hit effects
                    // appear where the target stood then, even if it moves later.
                    Vector3 _currentActUnitTargetvector = _currentActUnitTarget.transform.position;
                    BattleTurnSystem._instance.isshakeCameraTrue();
                    BattleTurnSystem._instance.WaitForTakeDamage_2(0f, _currentActUnitTarget, Mathf.Round(attackData), padGameSet.restraint(attackOwner, attackReceiver));
                    attackOwner.PlayAudioEffect(11);
                    // strikepos holds three '|'-separated floats. The offset is applied only to
                    // the first hit effect; the second sits exactly at the captured position.
                    string[] _strikepos = itinfo_skill.strikepos.Split('|');
                    Vector3 attackstrVector = new Vector3(float.Parse(_strikepos[0], CultureInfo.InvariantCulture), float.Parse(_strikepos[1], CultureInfo.InvariantCulture), float.Parse(_strikepos[2], CultureInfo.InvariantCulture));
                    // These lists are split on '|'. Names, scales and start times are read at
                    // indices 0 and 2, and lifetimes at indices 0 and 1. So targetAnimation,
                    // targetAnimationScale and targetAnimationTime need at least three entries,
                    // and targetAnimationDes needs two. With targetAnimationTime "0|0.3|0.6", the
                    // effects start 0 s and 0.6 s after impact.
                    string[] targetAnimationList = UtilTools.splitStrs(itinfo_skill.targetAnimation, '|', StringSplitOptions.RemoveEmptyEntries);
                    string[] targetAnimationScaleLsit = UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|', StringSplitOptions.RemoveEmptyEntries);
                    float[] targetAnimationDesDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationDes, '|', StringSplitOptions.RemoveEmptyEntries);
                    float[] targetAnimationTime = UtilTools.splitFloats(itinfo_skill.targetAnimationTime, '|', StringSplitOptions.RemoveEmptyEntries);
                    DTime.ExecuteAfterSeconds(targetAnimationTime[0], delegate ()
                    {
                        GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                        itGameorther.transform.position = _currentActUnitTargetvector + attackstrVector;
                        // Each scale entry is itself an "x#y#z" triple, so targetAnimationScale
                        // nests '#' inside '|', as in "1#1#1|2#2#2|1.5#1.5#1.5".
                        float[] array4 = UtilTools.splitFloats(targetAnimationScaleLsit[0], '#', StringSplitOptions.RemoveEmptyEntries);
                        itGameorther.transform.localScale = new Vector3(array4[0], array4[1], array4[2]);
                        itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                        DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], delegate ()
                        {
                            dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                        });
                        itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    });
                    DTime.ExecuteAfterSeconds(targetAnimationTime[2], delegate ()
                    {
                        GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                        itGameorther.transform.position = _currentActUnitTargetvector;
                        float[] array5 = UtilTools.splitFloats(targetAnimationScaleLsit[2], '#', StringSplitOptions.RemoveEmptyEntries);
                        itGameorther.transform.localScale = new Vector3(array5[0], array5[1], array5[2]);
                        itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                        DTime.ExecuteAfterSeconds(targetAnimationDesDesList[1], delegate ()
                        {
                            dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                        });
                        itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    });
                }
                // Reached whether or not the target survived to impact. heroType 2 stops after the
                // run-back, while other types call RunBackEnd 0.5 s later.
                if (attackOwner.heroType == 2)
                {
                    BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
                    return;
                }
                BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
                DTime.ExecuteAfterSeconds(0.5f, delegate ()
                {
                    BattleTurnSystem._instance.RunBackEnd();
                });
            });
        }

    }

    /// <summary>
    /// Charge-up for the heavy shot. A pooled charge effect at 1.5 scale sits 0.1 above the unit
    /// for 1.2 s. At 1.2 s "skill03" is triggered, and 1.25 s after that, 2.45 s from the call,
    /// skill_artillery_ordinaryDa fires. It uses the target passed in and makes no alive or round
    /// check.
    /// </summary>
    public void skill_artillery_skillId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        GameObject itGameXuli = dianPrefabPool.GetInstance().GetObj("skill/feijixuli");
        itGameXuli.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        itGameXuli.transform.position = _currentActUnit.transform.position + new Vector3(0f, 0.1f, 0f);
        // This callback and the next share the same 1.2 s delay: one returns the charge effect,
        // the other starts the attack animation.
        DTime.ExecuteAfterSeconds(1.2f, delegate ()
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameXuli);
        });
        DTime.ExecuteAfterSeconds(1.2f, delegate ()
        {
            _currentActUnit.GetComponent<Animator>().SetTrigger("skill03");
            _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
            DTime.ExecuteAfterSeconds(1.25f, delegate ()
            {
                this.skill_artillery_ordinaryDa(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
            });
        });
    }

    /// <summary>
    /// Heavy shot. It uses the same muzzle and projectile setup as the single shot, but hit effects
    /// are placed at the target's hitTrans, and the camera shakes on impact. For non-2 heroType,
    /// the turn ends 1.5 s later with the camera moved back and the battle UI restored.
    /// </summary>
    public void skill_artillery_ordinaryDa(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        // Read on the frame this method runs, 1.25 s after "skill03" was triggered by
        // skill_artillery_skillId.
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
        Transform attackTans = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] _attackpos = itinfo_skill.attackpos.Split('|');
        // The offset is added to a copy of attackTans' position, so it does not accumulate, the
        // same as in the single shot.
        Vector3 attackPos = attackTans.position + new Vector3(float.Parse(_attackpos[0], CultureInfo.InvariantCulture), float.Parse(_attackpos[1], CultureInfo.InvariantCulture), float.Parse(_attackpos[2], CultureInfo.InvariantCulture));
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = attackPos;
        float[] array3 = UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#', StringSplitOptions.RemoveEmptyEntries);
        itGameSelf.transform.localScale = new Vector3(array3[0], array3[1], array3[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), delegate ()
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });
        float contrailSpeed = itinfo_skill.contrailSpeed;
        if (_currentActUnitTarget == null)
        {
            if (attackOwner.heroType == 2)
            {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                return;
            }
            // Only the non-2 no-target path calls tanksInTheOffice with false before the run-back.
            cameracase._instance.tanksInTheOffice(_currentActUnit, false);
            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            DTime.ExecuteAfterSeconds(attackAnimationTime, delegate ()
            {
                BattleTurnSystem._instance.RunBackEnd();
            });
        }
        else
        {
            GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
            attackOwner.PlayAudioEffect(10);
            itGamefly.transform.position = attackPos;
            float[] array2 = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#', StringSplitOptions.RemoveEmptyEntries);
            itGamefly.transform.localScale = new Vector3(array2[0], array2[1], array2[2]);
            itGamefly.transform.LookAt(attackReceiver.hitTrans.transform.position);
            TweenPosition positionTween = TweenPosition.Begin(itGamefly, contrailSpeed, attackPos, true);
            positionTween.from = attackPos;
            positionTween.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
            positionTween.SetOnFinished(new EventDelegate.Callback(() =>
            {

            }));
            // The tween here is set up by Begin and the from/to assignments alone. Impact timing
            // still comes from this contrailSpeed delay.
            DTime.ExecuteAfterSeconds(contrailSpeed, delegate ()
            {
                BattleTurnSystem._instance.isshakeCameraTrue();
                dianPrefabPool.GetInstance().RecycleObj(itGamefly);
                // If the target is gone at impact, the callback ends after the shake and recycle,
                // with no damage, hit effects or turn-ending calls.
                if (_currentActUnitTarget == null)
                {
                    return;
                }
                string[] _strikepos = itinfo_skill.strikepos.Split('|');
                Vector3 attackstrVector = new Vector3(float.Parse(_strikepos[0], CultureInfo.InvariantCulture), float.Parse(_strikepos[1], CultureInfo.InvariantCulture), float.Parse(_strikepos[2], CultureInfo.InvariantCulture));
                Vector3 would = new Vector3(1f, 1f, 1f);
                if(attackOwner.heroType==1)
                {
                    would = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0f, 0f, 5.22f * (PadGameVariable.battleroundCont - 1)));
                }
                else
                {
                    would = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0f, 0f, 5.22f * (PadGameVariable.battleroundCont - 1)-19));
                }
                // Hit effects below are placed relative to the target's hitTrans position as read
                // at impact.
                would = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;

                string[] targetAnimationList = UtilTools.splitStrs(itinfo_skill.targetAnimation, '|', StringSplitOptions.RemoveEmptyEntries);
                string[] targetAnimationScaleLsit = UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|', StringSplitOptions.RemoveEmptyEntries);
                float[] targetAnimationDesDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationDes, '|', StringSplitOptions.RemoveEmptyEntries);
                float[] targetAnimationTime = UtilTools.splitFloats(itinfo_skill.targetAnimationTime, '|', StringSplitOptions.RemoveEmptyEntries);
                // The first effect starts at targetAnimationTime[0], offset by strikepos, and
                // lives targetAnimationDes[0] seconds. The second starts at targetAnimationTime[2]
                // and lives targetAnimationDes[2] seconds. So here targetAnimationDes needs three
                // entries, unlike the single shot, which reads indices 0 and 1.
                DTime.ExecuteAfterSeconds(targetAnimationTime[0], delegate ()
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                    float[] array4 = UtilTools.splitFloats(targetAnimationScaleLsit[0], '#', StringSplitOptions.RemoveEmptyEntries);
                    itGameorther.transform.localScale = new Vector3(array4[0], array4[1], array4[2]);
                    itGameorther.transform.localPosition = would+ attackstrVector;
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], delegate ()
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                });
                DTime.ExecuteAfterSeconds(targetAnimationTime[2], delegate ()
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                    float[] array4 = UtilTools.splitFloats(targetAnimationScaleLsit[2], '#', StringSplitOptions.RemoveEmptyEntries);
                    itGameorther.transform.localScale = new Vector3(array4[0], array4[1], array4[2]);
                    itGameorther.transform.localPosition = would;
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[2], delegate ()
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                });
                BattleTurnSystem._instance.isshakeCameraTrue();
                // Damage is applied immediately at impact and does not wait for the hit effects
                // scheduled above.
                float attackData = padGameSet.attackData(attackOwner, attackReceiver, id);
                BattleTurnSystem._instance.WaitForTakeDamage_2(0f, _currentActUnitTarget, Mathf.Round(attackData), padGameSet.restraint(attackOwner, attackReceiver));
                attackOwner.PlayAudioEffect(11);
                // heroType 2 only runs back after the animation length. Other types wait 1.5 s,
                // then move the camera back, end the run, set isTheBattle and hide the head-image
                // fill and blood bar.
                if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
                {
                    BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                    return;
                }
                DTime.ExecuteAfterSeconds(1.5f, delegate ()
                {
                    cameracase._instance.setMoveBack();
                    BattleTurnSystem._instance.RunBackEnd();
                    PadGameVariable.isTheBattle = true;
                    // The scene is searched for a gameManagerUI each time; the null check lets the
                    // ending run when none exists.
                    gameManagerUI gm = UnityEngine.Object.FindObjectOfType<gameManagerUI>();
                    if (gm!=null)
                    {
                        gm.setHeadImageFillList(false);
                    }
                    _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                });
            });
        }
    }

    /// <summary>
    /// Three-volley barrage. It picks a centre target and a list of neighbours from
    /// RemainingEnemyUnits, then schedules volleys at 0, intervalTime and 2 × intervalTime. Each
    /// volley fires skill_artillery_skill while the centre target lives; otherwise the turn is
    /// ended. A final callback ends the turn if no volley did.
    /// </summary>
    public void skill_artillery_skillId_2(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        int skilltimes = 3;
        int targerCountNum = 0;

        // Length of the animator state current at call time. It is used as the run-back delay in
        // both ending paths.
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
        // Captured by every volley and by the final callback, and cleared when a volley ends the
        // turn. The ending sequence therefore runs exactly once: either in the first volley that
        // finds the centre target dead, or in the final callback if none did.
        bool Remove = true;

        List<GameObject> tattleTargetList = new List<GameObject>();
        tattleTargetList.Clear();
        GameObject targetGame = null;
        // With three or fewer enemies, all go into the list. The centre is index 1 when there are
        // at least two enemies, because the loop overwrites index 0, and index 0 when there is
        // one. For three enemies the centre is 1 and the list is [0,1,2]; for none, targetGame
        // stays null and every volley takes the ending branch.
        if (BattleTurnSystem._instance.RemainingEnemyUnits.Length <= 3)
        {
            for (int i = 0; i < BattleTurnSystem._instance.RemainingEnemyUnits.Length; i++)
            {
                if (i == 0 || i == 1)
                {
                    targetGame = BattleTurnSystem._instance.RemainingEnemyUnits[i];
                }
                tattleTargetList.Add(BattleTurnSystem._instance.RemainingEnemyUnits[i]);
            }
        }
        else
        {
            // The integer Random.Range excludes its maximum, so closestId falls in 1..Length-3 and
            // the window closestId-1..closestId+1 stays inside the array. With five enemies,
            // closestId is 1 or 2; with four, it is always 1.
            int closestId = UnityEngine.Random.Range(1, BattleTurnSystem._instance.RemainingEnemyUnits.Length - 2);
            targetGame = BattleTurnSystem._instance.RemainingEnemyUnits[closestId];
            tattleTargetList.Add(BattleTurnSystem._instance.RemainingEnemyUnits[closestId - 1]);
            tattleTargetList.Add(BattleTurnSystem._instance.RemainingEnemyUnits[closestId]);
            tattleTargetList.Add(BattleTurnSystem._instance.RemainingEnemyUnits[closestId + 1]);

        }
        // The blood bar is shown once before any volley. The ending paths hide it again only for
        // non-2 heroType.
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        for (int num1 = 0; num1 < skilltimes; num1++)
        {
            // The delay is computed when the callback is scheduled. With intervalTime 0.4 the
            // volleys fire at 0, 0.4 and 0.8 s.
            DTime.ExecuteAfterSeconds((num1)*(itinfo_skill.intervalTime), delegate ()
            {
                // Each volley re-reads getTargetGame and passes that unit's computed damage to
                // beforeReceiveDamage. That unit may differ from the centre target chosen above.
                _currentActUnitTarget = BattleTurnSystem._instance.getTargetGame();
                if (_currentActUnitTarget != null)
                {
                    float attackData = padGameSet.attackData(_currentActUnit.GetComponent<UnitStats>(), _currentActUnitTarget.GetComponent<UnitStats>(), id);
                    _currentActUnitTarget.GetComponent<UnitStats>().beforeReceiveDamage(attackData);
                }
                // targetGame is fixed at selection time. Once it dies, all remaining volleys take
                // the ending branch, which the Remove flag limits to one run.
                if (_currentActUnit != null && targetGame != null && !targetGame.GetComponent<UnitStats>().IsDead())
                {
                    this.skill_artillery_skill(id, _currentActUnit, targetGame, tattleTargetList, itinfo_skill, battleroundContNum);
                    targerCountNum++;
                }
                else
                {
                    if (Remove == true)
                    {
                        if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
                        {
                            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                        }
                        else
                        {
                            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);

                            // The camera move-back happens at once, and RunBackEnd and the UI
                            // reset follow 0.5 s later.
                            cameracase._instance.setMoveBack();
                            DTime.ExecuteAfterSeconds(0.5f, delegate ()
                            {
                                BattleTurnSystem._instance.RunBackEnd();
                                PadGameVariable.isTheBattle = true;
                                gameManagerUI gm = UnityEngine.Object.FindObjectOfType<gameManagerUI>();
                                if (gm != null)
                                {
                                    gm.setHeadImageFillList(false);
                                }
                                _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                            });
                        }
                        Remove = false;
                    }
                }
            });
        }
        // Scheduled at intervalTime × 3 + 1 s, one interval plus one second after the last volley;
        // with intervalTime 0.4 that is 2.2 s. Its non-2 path moves the camera back without
        // calling WaitForRunBack_2, unlike the volley's ending path.
        DTime.ExecuteAfterSeconds((itinfo_skill.intervalTime) * skilltimes+1f, delegate ()
        {
            if (Remove == true)
            {
                if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
                {
                    BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                }
                else
                {
                    cameracase._instance.setMoveBack();
                    DTime.ExecuteAfterSeconds(0.5f, delegate ()
                    {
                        BattleTurnSystem._instance.RunBackEnd();
                        PadGameVariable.isTheBattle = true;
                        gameManagerUI gm = UnityEngine.Object.FindObjectOfType<gameManagerUI>();
                        if (gm != null)
                        {
                            gm.setHeadImageFillList(false);
                        }
                        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                        
                    });
                }
            }
        });
    }

    /// <summary>
    /// One barrage volley. The muzzle effect lives a fixed 0.2 s, and the projectile flies to the
    /// centre target, where contrailSpeed later applies its damage and one hit effect. Every unit
    /// in _tattleTargetList is also sent damage at call time, delayed by 0.6 of the animation
    /// length. In both selection paths the centre target is in that list too.
    /// </summary>
    public void skill_artillery_skill(int skillId, GameObject _currentActUnit, GameObject _currentActUnitTarget, List<GameObject> _tattleTargetList, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        Transform attackTans = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] _attackpos = itinfo_skill.attackpos.Split('|');
        Vector3 attackPos = attackTans.position + new Vector3(float.Parse(_attackpos[0], CultureInfo.InvariantCulture), float.Parse(_attackpos[1], CultureInfo.InvariantCulture), float.Parse(_attackpos[2], CultureInfo.InvariantCulture));
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = attackPos;
        // This method splits scales on '|' rather than '#', so a skill row played here needs
        // "x|y|z" in selfAnimationScale, contrailAnimationScale and targetAnimationScale.
        float[] array3 = UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '|', StringSplitOptions.RemoveEmptyEntries);
        itGameSelf.transform.localScale = new Vector3(array3[0], array3[1], array3[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(0.2f, delegate ()
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });
        float contrailSpeed = itinfo_skill.contrailSpeed;
        if (_currentActUnitTarget == null)
        {
            return;
        }
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
        attackOwner.PlayAudioEffect(10);
        // A ParticleSystem on the pooled projectile, if present, is started explicitly before the
        // object is moved.
        if (itGamefly.GetComponent<ParticleSystem>() != null)
        {
            itGamefly.GetComponent<ParticleSystem>().Play();
        }
        itGamefly.transform.position = attackPos;
        float[] array2 = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '|', StringSplitOptions.RemoveEmptyEntries);
        itGamefly.transform.localScale = new Vector3(array2[0], array2[1], array2[2]);
        itGamefly.transform.LookAt(attackReceiver.hitTrans.transform.position);
        TweenPosition positionTween = TweenPosition.Begin(itGamefly, contrailSpeed, attackPos, true);
        positionTween.from = attackPos;
        positionTween.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
        positionTween.SetOnFinished(new EventDelegate.Callback(() =>
        {

        }));
        positionTween.SetStartToCurrentValue();
        positionTween.ResetToBeginning();
        positionTween.PlayForward();
        // 0.6 of the current state's length. For a 1.5 s state this gives 0.9 s, the delay passed
        // with each list target's damage.
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length * 0.6f;
        // The impact callback applies the centre target's damage and a single hit effect named
        // directly by targetAnimation, not a '|' list as in the other methods.
        DTime.ExecuteAfterSeconds(contrailSpeed, delegate ()
        {
            dianPrefabPool.GetInstance().RecycleObj(itGamefly);
            if (_currentActUnitTarget != null)
            {
                BattleTurnSystem._instance.isshakeCameraTrue();
                float attackData = padGameSet.attackData(attackOwner, attackReceiver, skillId);
                Log.log(_currentActUnit.name + "使用技能（" + 101 + "）对" + _currentActUnitTarget.name + "造成了" + attackData + "点伤害");
                BattleTurnSystem._instance.WaitForTakeDamage_2(0f, _currentActUnitTarget, Mathf.Round(attackData), padGameSet.restraint(attackOwner, attackReceiver));
                string[] _strikepos = itinfo_skill.strikepos.Split('|');
                Vector3 attackstrVector = new Vector3(float.Parse(_strikepos[0], CultureInfo.InvariantCulture), float.Parse(_strikepos[1], CultureInfo.InvariantCulture), float.Parse(_strikepos[2], CultureInfo.InvariantCulture));
                attackOwner.PlayAudioEffect(11);
                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetAnimation);
                // The hit effect is placed at the target's transform position plus the strikepos
                // offset, not at hitTrans.
                itGameorther.transform.position = _currentActUnitTarget.transform.position + attackstrVector;
                float[] array4 = UtilTools.splitFloats(itinfo_skill.targetAnimationScale, '|', StringSplitOptions.RemoveEmptyEntries);
                itGameorther.transform.localScale = new Vector3(array4[0], array4[1], array4[2]);
                itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackOwner.heroType);
                // The hit effect lives a fixed 4 s regardless of the skill row.
                DTime.ExecuteAfterSeconds(4f, delegate ()
                {
                    dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                });
            }
        });
        // Runs synchronously when the volley fires, before the projectile lands. Null entries are
        // skipped, and WaitForTakeDamage_2 carries the attackAnimationTime delay.
        for (int i = 0; i < _tattleTargetList.Count; i++)
        {
            if (_tattleTargetList[i] != null)
            {
                float attackData = padGameSet.attackData(attackOwner, _tattleTargetList[i].GetComponent<UnitStats>(), skillId);
                BattleTurnSystem._instance.WaitForTakeDamage_2(attackAnimationTime, _tattleTargetList[i], Mathf.Round(attackData), padGameSet.restraint(attackOwner, _tattleTargetList[i].GetComponent<UnitStats>()));
            }
        }
    }

    /// <summary>
    /// Entry for the hit-all shot. It has the same 1.25 s wait as ordinaryId but checks only that
    /// the unit exists and the round is unchanged; targets are chosen later from the remaining-unit
    /// lists.
    /// </summary>
    public void skill_artillery_AllThe_Id(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        _currentActUnit.GetComponent<Animator>().SetTrigger("skill03");
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        DTime.ExecuteAfterSeconds(1.25f, delegate ()
        {
            Log.error("坦克攻击");
            if (_currentActUnit != null && battleroundContNum == PadGameVariable.battleroundCont)
            {
                this.skill_artillery_AllThe(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
                return;
            }
            BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
            BattleTurnSystem._instance.RunBackEnd();
        });
    }

    /// <summary>
    /// Plays one muzzle effect, then fires a separate projectile at each living unit on the
    /// opposing side. The turn ends 1.5 s after this call whether or not the projectiles have
    /// landed, so with contrailSpeed above 1.5 the hits resolve after RunBackEnd.
    /// </summary>
    public void skill_artillery_AllThe(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        Transform attackTans = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] _attackpos = itinfo_skill.attackpos.Split('|');
        Vector3 attackPos = attackTans.position + new Vector3(float.Parse(_attackpos[0], CultureInfo.InvariantCulture), float.Parse(_attackpos[1], CultureInfo.InvariantCulture), float.Parse(_attackpos[2], CultureInfo.InvariantCulture));
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = attackPos;
        float[] array3 = UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#', StringSplitOptions.RemoveEmptyEntries);
        itGameSelf.transform.localScale = new Vector3(array3[0], array3[1], array3[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        // selfAnimationDes gives the muzzle effect's lifetime. No LookAt is applied, so it keeps
        // the rotation from skillSelf.
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), delegate ()
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });
        GameObject[] tempRemainingEnemyUnits;
        // heroType 2 targets RemainingPlayerUnits; any other value targets RemainingEnemyUnits.
        if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
        {
            tempRemainingEnemyUnits = BattleTurnSystem._instance.RemainingPlayerUnits;
        }
        else
        {
            tempRemainingEnemyUnits = BattleTurnSystem._instance.RemainingEnemyUnits;
        }
        for (int num1 = 0; num1 < tempRemainingEnemyUnits.Length; num1++)
        {
            // Null and dead entries are skipped, so an empty or all-dead list fires nothing and
            // only the ending below runs.
            if (_currentActUnit != null && tempRemainingEnemyUnits[num1] != null && !tempRemainingEnemyUnits[num1].GetComponent<UnitStats>().IsDead())
            {
                // The same unit is passed as both target and remainingUnitsGame.
                this.skill_artillery_AllThe_2(_currentActUnit, tempRemainingEnemyUnits[num1], tempRemainingEnemyUnits[num1], itinfo_skill, battleroundContNum);
            }
        }
        DTime.ExecuteAfterSeconds(1.5f, delegate ()
        {
            BattleTurnSystem._instance.WaitForRunBack_2(0f, _currentActUnit);
            BattleTurnSystem._instance.RunBackEnd();
        });
    }

    /// <summary>
    /// One projectile of the hit-all shot. Unlike the other methods, impact is handled in the
    /// tween's OnFinished callback, so its timing follows the tween itself. The hit effects use the
    /// single-shot layout: names and start times at indices 0 and 2, lifetimes at indices 0 and 1.
    /// </summary>
    public void skill_artillery_AllThe_2(GameObject _currentActUnit, GameObject _currentActUnitTarget, GameObject remainingUnitsGame, DBInfoskill itinfo_skill, int battleroundContNum)
    {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = remainingUnitsGame.GetComponent<UnitStats>();
        Transform attackTans = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] _attackpos = itinfo_skill.attackpos.Split('|');
        Vector3 attackPos = attackTans.position + new Vector3(float.Parse(_attackpos[0], CultureInfo.InvariantCulture), float.Parse(_attackpos[1], CultureInfo.InvariantCulture), float.Parse(_attackpos[2], CultureInfo.InvariantCulture));
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
        itGamefly.transform.position = attackPos;
        float[] array2 = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#', StringSplitOptions.RemoveEmptyEntries);
        itGamefly.transform.localScale = new Vector3(array2[0], array2[1], array2[2]);
        itGamefly.transform.LookAt(remainingUnitsGame.GetComponent<UnitStats>().hitTrans.transform.position);
        float contrailSpeed = itinfo_skill.contrailSpeed;
        attackOwner.PlayAudioEffect(10);
        TweenPosition positionTween = TweenPosition.Begin(itGamefly, contrailSpeed, attackPos, true);
        positionTween.from = attackPos;
        positionTween.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
        // Everything inside this callback runs when the tween completes: recycling, shake, sound,
        // hit effects and damage.
        positionTween.SetOnFinished(new EventDelegate.Callback(() =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGamefly);
            if (remainingUnitsGame != null)
            {
                // The target's position is captured at impact for both delayed hit effects.
                Vector3 _currentActUnitTargetvector = _currentActUnitTarget.transform.position;
                BattleTurnSystem._instance.isshakeCameraTrue();
                attackOwner.PlayAudioEffect(11);
                string[] _strikepos = itinfo_skill.strikepos.Split('|');
                Vector3 attackstrVector = new Vector3(float.Parse(_strikepos[0], CultureInfo.InvariantCulture), float.Parse(_strikepos[1], CultureInfo.InvariantCulture), float.Parse(_strikepos[2], CultureInfo.InvariantCulture));
                string[] targetAnimationList = UtilTools.splitStrs(itinfo_skill.targetAnimation, '|', StringSplitOptions.RemoveEmptyEntries);
                string[] targetAnimationScaleLsit = UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|', StringSplitOptions.RemoveEmptyEntries);
                float[] targetAnimationDesDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationDes, '|', StringSplitOptions.RemoveEmptyEntries);
                float[] targetAnimationTime = UtilTools.splitFloats(itinfo_skill.targetAnimationTime, '|', StringSplitOptions.RemoveEmptyEntries);
                DTime.ExecuteAfterSeconds(targetAnimationTime[0], delegate ()
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                    itGameorther.transform.position = _currentActUnitTargetvector + attackstrVector;
                    float[] array4 = UtilTools.splitFloats(targetAnimationScaleLsit[0], '#', StringSplitOptions.RemoveEmptyEntries);
                    itGameorther.transform.localScale = new Vector3(array4[0], array4[1], array4[2]);
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], delegate ()
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                });
                DTime.ExecuteAfterSeconds(targetAnimationTime[2], delegate ()
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                    itGameorther.transform.position = _currentActUnitTargetvector;
                    float[] array4 = UtilTools.splitFloats(targetAnimationScaleLsit[2], '#', StringSplitOptions.RemoveEmptyEntries);
                    itGameorther.transform.localScale = new Vector3(array4[0], array4[1], array4[2]);
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[1], delegate ()
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                    itGameorther.transform.localEulerAngles = padSkillPublic.skillTarget(attackReceiver.heroType);
                });
                // The skill id for damage comes from the skill row, as this method has no id
                // parameter.
                float attackData = padGameSet.attackData(_currentActUnit.GetComponent<UnitStats>(),
                        _currentActUnitTarget.GetComponent<UnitStats>(), itinfo_skill.id);
                BattleTurnSystem._instance.WaitForTakeDamage_2(0f, remainingUnitsGame, Mathf.Round(attackData), padGameSet.restraint(attackOwner, attackReceiver));
                Log.log(_currentActUnit.name + "使用技能（" + itinfo_skill.id + "）对" + _currentActUnitTarget.name + "造成了" + attackData + "点伤害");

            }
        }));
    }
}
