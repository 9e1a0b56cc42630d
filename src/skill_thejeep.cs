/*
 * Plays a unit's attack sequences in battle and applies their damage: a burst of ten ticks at one
 * target, a charged skill of three shots, and a volley of five ticks at every living unit on the
 * opposing side. Each entry method takes pooled effect objects from dianPrefabPool, places and
 * scales them from '|' and '#' separated strings in a DBInfoskill record, and schedules every
 * later step with DTime.ExecuteAfterSeconds, recycling each effect after a set delay. Each tick
 * applies damage and hands off to skill_thejeep_ordinary or skill_thejeep_skill, which tween a
 * contrail to the target's hitTrans and report rounded damage to BattleTurnSystem when it lands.
 * In the burst and the volley, the tick closures share a counter and an isBattlew flag, so the
 * end-of-turn sequence (WaitForRunBack_2, camera return, UI reset, RunBackEnd) starts at most once
 * per call.
 */
using System.Globalization;
using UnityEngine;
using Spine.Unity;
using unitytool;
using cfg;
using System;
using System.Linq;
using WW;

//吉普车
public class skill_thejeep
{
    /// <summary>
    /// Burst attack. It shows the blood bar, spawns two self effects at attackTans, then schedules
    /// ten ticks at intervalTime * i; with intervalTime 0.2 they fire at 0, 0.2, … 1.8 seconds.
    /// Each tick applies damage and, while the target lives, fires one projectile from each of the
    /// unit's leftGame and righrGame. The turn ends on the tenth tick, or earlier once the target
    /// is gone or dead.
    /// </summary>
    public void skill_thejeep_ordinaryId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true); 
        // Read once, before any tick runs. It is the length of the current animator state on layer
        // 0, and it later serves as the delay for WaitForRunBack_2 and for the camera return.
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;

        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();

        // Both locals are captured by all ten tick closures, so every callback sees the same
        // counter and the same flag.
        bool isBattlew = true;
        int targerCountNum = 0;
        // The target comes from BattleTurnSystem's current choice, which replaces the argument for
        // the rest of the method and its callbacks.
        _currentActUnitTarget = BattleTurnSystem._instance.getTargetGame();

        // These three lists run in parallel, one entry per self effect, and the code reads indexes
        // 0 and 1, so each list needs at least two entries. Each scale entry is itself a '#'
        // separated x#y#z triple.
        string[] dataList = UtilTools.splitStrs(itinfo_skill.selfAnimation, '|');
        string[] dataScaleList = UtilTools.splitStrs(itinfo_skill.selfAnimationScale, '|');
        float[] dataDesList = UtilTools.splitFloats(itinfo_skill.selfAnimationDes, '|');
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + dataList[0]);
        itGameSelf.transform.position = _currentActUnit.GetComponent<UnitStats>().attackTans.transform.position;
        float[] dataScale = UtilTools.splitFloats(dataScaleList[0], '#');
        itGameSelf.transform.localScale = new Vector3(dataScale[0], dataScale[1], dataScale[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType); 
        itGameSelf.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position); 
        // dataDesList[0] is how long this effect stays out before it goes back to the pool.
        DTime.ExecuteAfterSeconds(dataDesList[0], () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });

        GameObject itGameSelf_1 = dianPrefabPool.GetInstance().GetObj("skill/" + dataList[1]);
        itGameSelf_1.transform.position = _currentActUnit.GetComponent<UnitStats>().attackTans.transform.position;
        float[]  dataScale_1 = UtilTools.splitFloats(dataScaleList[1], '#');
        itGameSelf_1.transform.localScale = new Vector3(dataScale_1[0], dataScale_1[1], dataScale_1[2]);
        itGameSelf_1.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf_1.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(dataDesList[1], () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf_1);
        });

        // i is used only to compute the delay at scheduling time, so the closures do not depend on
        // its later value.
        for (int i = 0; i < 10; i++)
        {
            DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * i, () =>
            {
                targerCountNum++;
                // The tenth callback is the last one, so this starts the normal end of the turn
                // unless an earlier tick already started it. The flag is cleared before the
                // projectile check below, so the tenth tick still applies damage but fires no
                // projectiles.
                if (targerCountNum == 10 && isBattlew == true)
                {
                    isBattlew = false;
                    // For heroType 2 only the run-back is scheduled. For any other type the camera
                    // also moves back after attackAnimationTime, and 0.5 seconds later the head
                    // image fill is reset, the blood bar is hidden and RunBackEnd closes the turn.
                    if (attackOwner.heroType == 2)
                    {
                        BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                    }
                    else
                    {
                        BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                        DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                        {
                            cameracase._instance.setMoveBack();
                            DTime.ExecuteAfterSeconds(0.5f, () =>
                            {
                                gameManagerUI itGameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                                if (itGameManagerUI != null)
                                {
                                    itGameManagerUI.setHeadImageFillList(false);
                                }
                                _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                                BattleTurnSystem._instance.RunBackEnd();
                            });
                        });
                    }
                }
                // The attacker turns to face the target only while the map is not running.
                if (_currentActUnitTarget != null && BattleTurnSystem._instance.isMapRunning == false)
                {
                    _currentActUnit.transform.LookAt(_currentActUnitTarget.transform.position);
                }
                if (_currentActUnitTarget != null)
                {
                    // The full attackData value goes to beforeReceiveDamage on every tick. Each
                    // projectile fired below later reports attackData / 10 to WaitForTakeDamage_2
                    // as a separate step.
                    float num = padGameSet.attackData(_currentActUnit.GetComponent<UnitStats>(), _currentActUnitTarget.GetComponent<UnitStats>(), id);
                    _currentActUnitTarget.GetComponent<UnitStats>().beforeReceiveDamage(num);
                }
                // Both projectiles of a tick aim at the same target, one launched from each side
                // object of the attacker.
                if (_currentActUnit != null && _currentActUnitTarget != null && _currentActUnitTarget.GetComponent<UnitStats>().IsDead() == false && isBattlew == true)
                {
                    GameObject itleft = _currentActUnit.GetComponent<UnitStats>().leftGame;
                    GameObject itRight = _currentActUnit.GetComponent<UnitStats>().righrGame;
                    skill_thejeep_ordinary(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, itleft);
                    skill_thejeep_ordinary(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, itRight);
                }
                else if (_currentActUnitTarget == null || _currentActUnitTarget.GetComponent<UnitStats>().IsDead() == true)
                {
                    // When the target is missing or dead, this ends the turn early once. Later
                    // ticks find isBattlew false and skip both the end sequence and the
                    // projectiles.
                    if (isBattlew == true)
                    {
                        if (attackOwner.heroType == 2)
                        {
                            isBattlew = false;
                            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                        }
                        else
                        {
                            isBattlew = false;
                            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                            DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                            {
                                cameracase._instance.setMoveBack();
                                DTime.ExecuteAfterSeconds(0.5f, () =>
                                {
                                    gameManagerUI itGameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                                    if (itGameManagerUI != null)
                                    {
                                        itGameManagerUI.setHeadImageFillList(false);
                                    }
                                    _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                                    BattleTurnSystem._instance.RunBackEnd();
                                });
                            });
                        }
                    }
                }
            });
        }
    }

    //平A
    public void skill_thejeep_ordinary(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, GameObject itFly)
    {
        // Fires one contrail from itFly, offset by attackpos, toward the receiver's hitTrans.
        // After contrailSpeed seconds it shakes the camera, recycles the contrail, reports the
        // rounded attackData / 10 with the restraint value, and shows a targetBody hit effect for
        // targetBodyDes seconds.
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();

        Transform itFlyPos = itFly.transform;
        string[] strs = itinfo_skill.attackpos.Split('|');
        // The attackpos offset "x|y|z" is added to a copy of itFly's position, not to its transform.
        Vector3 flyStartPos = itFlyPos.position + new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));
        // contrailSpeed is used as a duration in seconds, not as a speed: it is both the tween
        // length and the delay before the hit is resolved.
        float flyTime = itinfo_skill.contrailSpeed;

        if (_currentActUnitTarget == null)
        {
            return;
        }
        attackOwner.PlayAudioEffect(9); 
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
        float[] dataScale = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');
        itGamefly.transform.localScale = new Vector3(dataScale[0], dataScale[1], dataScale[2]);
        itGamefly.transform.position = flyStartPos;
        itGamefly.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position);

        // from and to are set explicitly, then the tween is reset and played forward from
        // flyStartPos. The end point is the hitTrans position captured now, so the contrail does
        // not follow a target that moves during flight.
        TweenPosition itTweenPosition = TweenPosition.Begin(itGamefly, flyTime, flyStartPos, true);
        itTweenPosition.from = flyStartPos;
        itTweenPosition.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
        itTweenPosition.SetOnFinished(delegate ()
        {
        });

        itTweenPosition.SetStartToCurrentValue();
        itTweenPosition.ResetToBeginning();
        itTweenPosition.PlayForward();
        // This timer has the same length as the tween, so the contrail is recycled as it arrives
        // and the hit is resolved at that moment.
        DTime.ExecuteAfterSeconds(flyTime, () =>
        {
            BattleTurnSystem._instance.isshakeCameraTrue();
            dianPrefabPool.GetInstance().RecycleObj(itGamefly);
            if (_currentActUnitTarget == null)
            {
                return;
            } 
            // Example: an attackData of 137 gives 13.7, which Mathf.Round turns into 14 damage.
            float num = padGameSet.attackData(attackOwner, attackReceiver, id) / 10;
            BattleTurnSystem._instance.WaitForTakeDamage_2(0f, _currentActUnitTarget, Mathf.Round(num), padGameSet.restraint(attackOwner, attackReceiver));

            GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetBody); 
            string[] strsstr = itinfo_skill.targetBodyPos.Split('|');
            Vector3 backAttackstrVector = new Vector3(float.Parse(strsstr[0], CultureInfo.InvariantCulture), float.Parse(strsstr[1], CultureInfo.InvariantCulture), float.Parse(strsstr[2], CultureInfo.InvariantCulture));
            itGameorther.transform.localEulerAngles = new Vector3(0, 0, 0);
            // The hit effect has its rotation zeroed and sits at the target's hitTrans, scaled
            // from the '#' separated targetBodyScale.
            itGameorther.transform.position = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
            float[] targetScale = UtilTools.splitFloats(itinfo_skill.targetBodyScale, '#');
            itGameorther.transform.localScale = new Vector3(targetScale[0], targetScale[1], targetScale[2]);
            // targetBodyDes is parsed with the invariant culture, so it must use '.' as the
            // decimal separator.
            DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.targetBodyDes, CultureInfo.InvariantCulture), () =>
            {
                dianPrefabPool.GetInstance().RecycleObj(itGameorther);
            });
        });
    }
     
    /// <summary>
    /// Charged skill with a fixed timeline. At 0 seconds a "xuli" effect appears at 4x scale just
    /// above the unit. At 1.2 seconds it is recycled, att02_1 is triggered and the blood bar is
    /// shown. At 2.3 seconds three shots are scheduled at intervalTime * i. The turn ends at 2.3 +
    /// 3 * intervalTime. With intervalTime 0.4 the shots fire at 2.3, 2.7 and 3.1 seconds and the
    /// turn ends at 3.5 seconds.
    /// </summary>
    public void skill_thejeep_skillId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        GameObject itGameXuli = dianPrefabPool.GetInstance().GetObj("skill/xuli");
        itGameXuli.transform.localScale = new Vector3(4f, 4f, 4f);
        itGameXuli.transform.position = _currentActUnit.transform.position + new Vector3(0, 0.1f, 0);
        DTime.ExecuteAfterSeconds(1.7f - 0.5f,
        () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameXuli);
            _currentActUnit.GetComponent<Animator>().SetTrigger("att02_1");
            _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        });
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        DTime.ExecuteAfterSeconds(2.3f,
        () =>
        {
            // The target is refreshed only at this point, so whichever target is current at 2.3
            // seconds takes all three shots.
            _currentActUnitTarget = BattleTurnSystem._instance.getTargetGame();
            int targerCountNum = 0;
            for (int i = 0; i < 3; i++)
            {
                DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * i,
                () =>
                {
                    Vector3 backAttackstrVector; 
                    float targetWouldNum;
                    // The counter is read before it is incremented at the end of the callback, so
                    // the three shots get lateral offsets -1, 0 and 1 in turn.
                    if (targerCountNum == 0)
                    {
                        targetWouldNum = -1;
                    }
                    else if (targerCountNum == 2)
                    {
                        targetWouldNum = 1;
                    }
                    else
                    {
                        targetWouldNum = 0;
                    }
                    // heroType 1 and the other side use the same x offset and the same per-round z
                    // step of 5.22 * (battleroundCont - 1); the other side is shifted by a further
                    // -19. With battleroundCont 3, z is 10.44 or -8.56. The point is taken from
                    // daboazhaPos's local position and converted to world space through mapPos.
                    if (attackOwner.heroType == 1)
                    {
                        backAttackstrVector = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(targetWouldNum, 0f, 5.22f * (PadGameVariable.battleroundCont - 1)));
                    }
                    else
                    {
                        backAttackstrVector = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(targetWouldNum, 0f, 5.22f * (PadGameVariable.battleroundCont - 1) - 19f));
                    }
                    if (_currentActUnitTarget != null)
                    {
                        // Each shot applies the full attackData through beforeReceiveDamage right
                        // away. The projectile reports attackData / 3 on landing as a separate
                        // step.
                        float num = padGameSet.attackData(_currentActUnit.GetComponent<UnitStats>(), _currentActUnitTarget.GetComponent<UnitStats>(), id);
                        _currentActUnitTarget.GetComponent<UnitStats>().beforeReceiveDamage(num);
                    }

                    if (_currentActUnit != null && _currentActUnitTarget != null && _currentActUnitTarget.GetComponent<UnitStats>().IsDead() == false)
                    {
                        skill_thejeep_skill(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, backAttackstrVector);
                    }
                    else
                    {
                        // A missing or dead target plays att02_3 instead of a shot.
                        _currentActUnit.GetComponent<Animator>().SetTrigger("att02_3");
                    }


                    targerCountNum++;
                    // att02_3 is also triggered after the third callback, so a tick whose target
                    // is already dead can trigger it twice.
                    if (targerCountNum == 3)
                    {
                        _currentActUnit.GetComponent<Animator>().SetTrigger("att02_3");
                    }
                });
            }
        });
        // The end timer is fixed and does not wait for shots to land, so the turn closes on
        // schedule even if the target died early.
        DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * 3 + 2.3f, () =>
        {
            WW.Log.log("吉普车攻击结束");
            float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
            // heroType 2 only schedules the run-back with no delay. Other types wait 0.5 seconds,
            // set PadGameVariable.isTheBattle, move the camera back, reset the head image fill,
            // hide the blood bar and call RunBackEnd.
            if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
            {
                BattleTurnSystem._instance.WaitForRunBack_2(0, _currentActUnit);
            }
            else
            {
                WW.Log.log("吉普车攻击结束222");
                DTime.ExecuteAfterSeconds(0.5f, () =>
                {
                    PadGameVariable.isTheBattle = true; 
                    cameracase._instance.setMoveBack();
                    gameManagerUI itGameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                    if (itGameManagerUI != null)
                    {
                        itGameManagerUI.setHeadImageFillList(false);
                    }
                    _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                    BattleTurnSystem._instance.RunBackEnd();
                });
            }
        });
    }

    /// <summary>
    /// Fires one skill shot. A self effect is placed at attackTans plus attackpos and recycled
    /// after 0.5 seconds. After 0.1 seconds a contrail flies to the target's hitTrans over
    /// contrailSpeed seconds. On landing, the target effects at indexes 0 and 2 of the
    /// targetAnimation lists are shown, and rounded attackData / 3 is reported to BattleTurnSystem.
    /// </summary>
    public void skill_thejeep_skill(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, Vector3 targetWould)
    {
        // The aim point and the positions of the impact effects come from the target's transform
        // position, which replaces the vector passed in.
        targetWould = _currentActUnitTarget.transform.position;
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>(); 
        
        Transform itFlyPos = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] strs = itinfo_skill.attackpos.Split('|');
        // The attackpos offset is added to a copy of the attacker's attackTans position.
        Vector3 flyStartPos = itFlyPos.position + new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));

        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation); 
        itGameSelf.transform.position = flyStartPos;
        float[] dataScale = UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#');
        itGameSelf.transform.localScale = new Vector3(dataScale[0], dataScale[1], dataScale[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(0.5f, () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });
        DTime.ExecuteAfterSeconds(0.1f, () =>
        {
            float flyTime = itinfo_skill.contrailSpeed;

            // The target is checked again here because the shot resolves after a delay. The same
            // check repeats when the contrail lands.
            if (_currentActUnitTarget == null)
            {
                return;
            }
            attackOwner.PlayAudioEffect(10);
            GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
            float[] flyScale = UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');
            itGamefly.transform.localScale = new Vector3(flyScale[0], flyScale[1], flyScale[2]);
            itGamefly.transform.position = flyStartPos;
            itGamefly.transform.LookAt(targetWould);
            TweenPosition itTweenPosition = TweenPosition.Begin(itGamefly, flyTime, flyStartPos, true);
            itTweenPosition.from = flyStartPos;
            itTweenPosition.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
            itTweenPosition.SetOnFinished(delegate ()
            {
            });
            itTweenPosition.SetStartToCurrentValue();
            itTweenPosition.ResetToBeginning();
            itTweenPosition.PlayForward();
            DTime.ExecuteAfterSeconds(flyTime, () =>
            {
                BattleTurnSystem._instance.isshakeCameraTrue();
                dianPrefabPool.GetInstance().RecycleObj(itGamefly); 
                if (_currentActUnitTarget == null)
                {
                    return;
                }
                // strikepos is an "x|y|z" offset parsed with the invariant culture. It shifts only
                // the first impact effect.
                string[] strsstr = itinfo_skill.strikepos.Split('|');
                Vector3 attackstrVector = new Vector3(float.Parse(strsstr[0], CultureInfo.InvariantCulture), float.Parse(strsstr[1], CultureInfo.InvariantCulture), float.Parse(strsstr[2], CultureInfo.InvariantCulture));
                attackOwner.PlayAudioEffect(11);
                // These four lists run in parallel, and only indexes 0 and 2 are read, so each
                // list needs at least three entries. targetAnimationTime holds each effect's start
                // delay, counted from landing, and targetAnimationDes holds how long it stays out.
                string[] targetAnimationList = UtilTools.splitStrs(itinfo_skill.targetAnimation, '|');
                string[] targetAnimationScaleLsit = UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|');
                float[] targetAnimationDesDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationDes, '|');
                float[] targetAnimationTimeDesList = UtilTools.splitFloats(itinfo_skill.targetAnimationTime, '|');
                DTime.ExecuteAfterSeconds(targetAnimationTimeDesList[0], () =>
                {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                    float[] targetScale = UtilTools.splitFloats(targetAnimationScaleLsit[0], '#');
                    itGameorther.transform.localScale = new Vector3(targetScale[0], targetScale[1], targetScale[2]);
                    itGameorther.transform.position = targetWould + attackstrVector;
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], () =>
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });
                });
                DTime.ExecuteAfterSeconds(targetAnimationTimeDesList[2], () =>
                {
                    //技能轰炸特效1
                    GameObject itGameorther_3 = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                    float[] targetScale_3 = UtilTools.splitFloats(targetAnimationScaleLsit[2], '#');
                    itGameorther_3.transform.localScale = new Vector3(targetScale_3[0], targetScale_3[1], targetScale_3[2]);
                    // This effect sits exactly at the target's position, with no strikepos offset.
                    itGameorther_3.transform.position = targetWould;
                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[2], () =>
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther_3);
                    });
                });


                // Example: an attackData of 100 gives 33.33, which is rounded to 33 before it is
                // reported.
                float num = padGameSet.attackData(attackOwner, attackReceiver, id) / 3;
                WW.Log.log(_currentActUnit.name + "使用技能（" + id + "）对" + _currentActUnitTarget.name + "造成了" + num + "点伤害");
                BattleTurnSystem._instance.WaitForTakeDamage_2(0f, _currentActUnitTarget, Mathf.Round(num), padGameSet.restraint(attackOwner, attackReceiver));
            });
        });
    }

    /// <summary>
    /// Volley attack. It uses the same two self effects and the same shared flag and counter as the
    /// burst, but runs five ticks and does not refresh the target. Each tick fires two projectiles
    /// at every living unit in the opposing list and calls no beforeReceiveDamage. The target
    /// argument is still dereferenced to aim the self effects, so it must be non-null.
    /// </summary>
    public void skill_thejeep_AllTheId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;

        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();

        bool isBattlew = true;
        int targerCountNum = 0;

        string[] dataList = UtilTools.splitStrs(itinfo_skill.selfAnimation, '|');
        string[] dataScaleList = UtilTools.splitStrs(itinfo_skill.selfAnimationScale, '|');
        float[] dataDesList = UtilTools.splitFloats(itinfo_skill.selfAnimationDes, '|');
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + dataList[0]);
        itGameSelf.transform.position = _currentActUnit.GetComponent<UnitStats>().attackTans.transform.position;
        float[] dataScale = UtilTools.splitFloats(dataScaleList[0], '#');
        itGameSelf.transform.localScale = new Vector3(dataScale[0], dataScale[1], dataScale[2]);
        itGameSelf.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(dataDesList[0], () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });

        GameObject itGameSelf_1 = dianPrefabPool.GetInstance().GetObj("skill/" + dataList[1]);
        itGameSelf_1.transform.position = _currentActUnit.GetComponent<UnitStats>().attackTans.transform.position;
        float[]  dataScale_1 = UtilTools.splitFloats(dataScaleList[1], '#');
        itGameSelf_1.transform.localScale = new Vector3(dataScale_1[0], dataScale_1[1], dataScale_1[2]);
        itGameSelf_1.transform.localEulerAngles = padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf_1.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);
        DTime.ExecuteAfterSeconds(dataDesList[1], () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf_1);
        });

        for (int i = 0; i < 5; i++)
        {
            DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * i, () =>
            {
                int remainingUnitsLength; 
                GameObject[] remainingUnits;
                targerCountNum++;
                // The fifth tick starts the end of the turn. The firing check below does not test
                // isBattlew, so the fifth tick still fires its projectiles after the end sequence
                // has been scheduled.
                if (targerCountNum == 5 && isBattlew == true)
                {
                    isBattlew = false;
                    if (attackOwner.heroType == 2)
                    {
                        WW.Log.error("下一个单位行动前延时    ");
                        BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                    }
                    else
                    {
                        BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                        DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                        {
                            cameracase._instance.setMoveBack();
                            DTime.ExecuteAfterSeconds(0.5f, () =>
                            {
                                gameManagerUI itGameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                                if (itGameManagerUI != null)
                                {
                                    itGameManagerUI.setHeadImageFillList(false);
                                }
                                _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                                BattleTurnSystem._instance.RunBackEnd();
                            });
                        });
                    }
                }
                // A heroType 2 attacker fires at RemainingPlayerUnits, and any other type fires at
                // RemainingEnemyUnits. The list is read again on every tick rather than cached.
                if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
                { 
                    remainingUnitsLength = BattleTurnSystem._instance.RemainingPlayerUnits.Length;
                    remainingUnits = BattleTurnSystem._instance.RemainingPlayerUnits;
                }
                else
                { 
                    remainingUnitsLength = BattleTurnSystem._instance.RemainingEnemyUnits.Length;
                    remainingUnits = BattleTurnSystem._instance.RemainingEnemyUnits;
                }

                for (int k = 0; k < remainingUnits.Length; k++)
                {
                    // Null or dead entries are skipped, and each living unit gets one projectile
                    // from leftGame and one from righrGame, each reporting attackData / 10 on
                    // landing.
                    if (_currentActUnit != null && remainingUnits.Length > 0 && remainingUnits[k] != null && remainingUnits[k].GetComponent<UnitStats>().IsDead() == false)
                    {
                        GameObject itleft = _currentActUnit.GetComponent<UnitStats>().leftGame;
                        GameObject itRight = _currentActUnit.GetComponent<UnitStats>().righrGame;
                        skill_thejeep_ordinary(id, _currentActUnit, remainingUnits[k], itinfo_skill, itleft);
                        skill_thejeep_ordinary(id, _currentActUnit, remainingUnits[k], itinfo_skill, itRight);
                    }
                    else if (remainingUnitsLength == 0)
                    {
                        if (isBattlew == true)
                        {
                            if (attackOwner.heroType == 2)
                            {
                                WW.Log.error("下一个单位行动前延时    ");
                                isBattlew = false;
                                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                                BattleTurnSystem._instance.RunBackEnd();
                            }
                            else
                            {
                                WW.Log.error("下一个单位行动前延时    ");
                                isBattlew = false;
                                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                                DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                                {
                                    cameracase._instance.setMoveBack();
                                    DTime.ExecuteAfterSeconds(0.5f, () =>
                                    {
                                        gameManagerUI itGameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                                        if (itGameManagerUI != null)
                                        {
                                            itGameManagerUI.setHeadImageFillList(false);
                                        }
                                        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                                        BattleTurnSystem._instance.RunBackEnd();
                                    });
                                });
                            }
                        }
                    }
                }
            });
        }
    }
    public void skill_thejeep_AllThe(int skillId, GameObject _currentActUnit, GameObject _currentActUnitTarget, Transform _itFlyPos) { }
}
