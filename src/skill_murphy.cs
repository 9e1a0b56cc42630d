/*
 * Scripts three gun skills for battle, each as a pair of methods. The entry method plays the
 * attacker's animations and schedules timed shots. The presentation method, called once per shot,
 * spawns pooled effects, tweens a projectile and reports damage to BattleTurnSystem. Nearly all
 * work runs inside DTime.ExecuteAfterSeconds callbacks, so counters and flags are captured locals
 * shared by those callbacks, not fields. Effect names, scales, offsets and lifetimes come from the
 * DBInfoskill row as strings split on '|' and '#'. Each entry method also schedules the hand-back
 * of the turn through WaitForRunBack_2, RunBackEnd or both.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Holds no fields, so all state for a running skill lives in the closures each call creates.
/// </summary>
public class skill_murphy 
{
    //单体狂徒
    public void skill_murphy_ordinary_Id(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        // The single-target skill raises the gun, then after 0.3 seconds fires three shots
        // intervalTime apart. It separately ends the turn at intervalTime * 3 + 0.5 seconds from
        // this call. Example with intervalTime 0.5: shots at 0.3, 0.8 and 1.3 seconds, turn end at
        // 2.0.
        _currentActUnit.GetComponent<Animator>().SetTrigger("taiqiang");
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);

        DTime.ExecuteAfterSeconds(0.3f, () =>
        {
            // Declared inside the outer callback so the three shot callbacks share one counter. It
            // reaches 3 on the last shot whatever each shot did, and that final shot lowers the
            // gun.
            int targerCountNum = 0;

            for (int j = 0; j < 3; j++)
            {
                // j only sets the delay, read while the loop runs, so the shots land at 0, 1 and 2
                // times intervalTime after the 0.3 second start.
                DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * j, () =>
                {
                    //判断是不是强制转向处理
                    if (_currentActUnitTarget != null && !BattleTurnSystem._instance.isMapRunning)
                    {
                        _currentActUnit.transform.LookAt(_currentActUnitTarget.transform.position);
                    }



                    float constantDamageReceive2D;

                    // Unity's overloaded == makes a destroyed GameObject compare equal to null, so
                    // these checks also cover a target removed between shots.
                    if (_currentActUnitTarget != null)
                    {
                        constantDamageReceive2D = padGameSet.attackData(
                         _currentActUnit.GetComponent<UnitStats>(), _currentActUnitTarget.GetComponent<UnitStats>(), id);

                        // Each shot passes the full attackData value to beforeReceiveDamage, while
                        // the presentation call below reports a third of it through
                        // WaitForTakeDamage_2.
                        _currentActUnitTarget.GetComponent<UnitStats>().beforeReceiveDamage(constantDamageReceive2D);     // 这个时间要和受击动作的时间相匹配
                    }

                    // A dead or missing target makes the shot only lower the gun with 'fangxia';
                    // no effect or damage report is spawned for it.
                    if (_currentActUnit != null && _currentActUnitTarget != null && !_currentActUnitTarget.GetComponent<UnitStats>().IsDead())
                    {
                        _skill_murphy_ordinary(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
                    }
                    else
                    {
                        _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");
                    }

                    targerCountNum++;
                    if (targerCountNum == 3)
                    {
                        WW.Log.log("放枪");
                        _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");
                    }
                });
            }
        });



        // This timer counts from the call, not from the 0.3 second start, so it lands intervalTime
        // + 0.2 seconds after the third shot. It reads the length of whatever state Animator layer
        // 0 is in at that moment.
        DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * 3 + 0.5f, () =>
        {
            float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            BattleTurnSystem._instance.RunBackEnd();
        });
    }

    //单体狂徒-表现
    public void _skill_murphy_ordinary(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        // 攻击者
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        // 攻击被承受者
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        // Presents one shot: the muzzle effect appears at once, the projectile flies for
        // contrailSpeed seconds, and only on arrival are damage and the hit effect produced. The
        // target must be non-null on entry, because its UnitStats is read before any null check.
        _currentActUnit.GetComponent<Animator>().SetTrigger("kaiqiang");

        //技能飞行特效和拖尾的量处理
        Transform itFlyPos = _currentActUnit.GetComponent<UnitStats>().attackTans;
        // attackpos must hold at least three numbers separated by '|'. float.Parse throws on a
        // missing or non-numeric part and reads a dot as the decimal separator.
        string[] itTrailEffectPosition = itinfo_skill.attackpos.Split('|');
        // The offset is added to a copy of the attackTans position, so the transform itself does
        // not move.
        Vector3 itFlyPoint = itFlyPos.position + new Vector3(float.Parse(itTrailEffectPosition[0], CultureInfo.InvariantCulture), float.Parse(itTrailEffectPosition[1], CultureInfo.InvariantCulture), float.Parse(itTrailEffectPosition[2], CultureInfo.InvariantCulture));

        //角色自身特效的量处理
        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        // The muzzle effect sits at the offset point, not at attackTans itself.
        itGameSelf.transform.position = itFlyPoint;
        // selfAnimationScale holds at least three '#'-separated numbers, used as the x, y and z
        // scale.
        float[] itSelfScale = WW.UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#');
        itGameSelf.transform.localScale = new Vector3(itSelfScale[0], itSelfScale[1], itSelfScale[2]);
        itGameSelf.transform.localEulerAngles = WW.padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);

        // Here selfAnimationDes is a single number of seconds, parsed with the invariant culture.
        // The muzzle effect returns to the pool after that time, independent of the projectile.
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });

        //如果有拖尾的特效
        float contrailAnimationtTS = itinfo_skill.contrailSpeed;

        // If the target reference is gone, the method stops after the muzzle effect, with no
        // projectile, sound or damage report.
        if (_currentActUnitTarget == null)
        {
            return;
        }
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
        attackOwner.PlayAudioEffect(9);
        itGamefly.transform.position = itFlyPoint;
        float[] itSyScale = WW.UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');
        itGamefly.transform.localScale = new Vector3(itSyScale[0], itSyScale[1], itSyScale[2]);
        itGamefly.transform.LookAt(attackReceiver.hitTrans.transform.position);

        // Begin creates or reuses the tween, and then from and to are overwritten explicitly.
        // SetStartToCurrentValue takes the object's current position, which was just set to
        // itFlyPoint. ResetToBeginning must run before PlayForward so a reused tween restarts from
        // that start point.
        TweenPosition tweenPosition = TweenPosition.Begin(itGamefly, contrailAnimationtTS, itFlyPoint);
        tweenPosition.from = itFlyPoint;
        // The end point is the target's hitTrans position at launch, so the projectile does not
        // follow a target that moves during the flight.
        tweenPosition.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
        tweenPosition.SetOnFinished(() =>
        {

        });

        tweenPosition.SetStartToCurrentValue();
        tweenPosition.ResetToBeginning();
        tweenPosition.PlayForward();

        // The projectile is recycled when the tween duration ends, and the hit is handled in the
        // same callback.
        DTime.ExecuteAfterSeconds(contrailAnimationtTS, () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGamefly);
            if (_currentActUnitTarget != null)
            {
                // A third of attackData per shot, so the three shots together report about one
                // full attack. Example: attackData 100 gives 33.33, which Mathf.Round turns into
                // 33 per shot, 99 in total.
                float setDamage = padGameSet.attackData(attackOwner, attackReceiver, id) / 3;
                WW.Log.log(_currentActUnit.name + "使用技能（" + id + "）对" + _currentActUnitTarget.name + "造成了" + setDamage + "点伤害");
                //出场攻击者攻击的受击性的值
                float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
                // The first argument is the attacker's layer-0 state length, read on arrival. The
                // restraint result goes along with the rounded damage.
                BattleTurnSystem._instance.WaitForTakeDamage_2(attackAnimationTime, _currentActUnitTarget, Mathf.Round(setDamage), padGameSet.restraint(attackOwner, attackReceiver));


                // targetBodyPos uses the same three-number '|' format as attackpos. The result
                // offsets the hit effect from hitTrans.
                string[] itAttackedPos = itinfo_skill.targetBodyPos.Split('|');
                Vector3 v1 = new Vector3(float.Parse(itAttackedPos[0], CultureInfo.InvariantCulture), float.Parse(itAttackedPos[1], CultureInfo.InvariantCulture), float.Parse(itAttackedPos[2], CultureInfo.InvariantCulture));

                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetBody);
                ParticleSystem itGameotherpatcs = itGameorther.GetComponent<ParticleSystem>();
                itGameorther.transform.position = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position + v1;
                float[] itSccale = WW.UtilTools.splitFloats(itinfo_skill.targetBodyScale, '#');
                itGameorther.transform.localScale = new Vector3(itSccale[0], itSccale[1], itSccale[2]);
                itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);
                //受击摇晃
                BattleTurnSystem._instance.isshakeCameraTrue();

                // The hit effect returns to the pool after targetBodyDes seconds. The inner check
                // skips the recycle if the pooled object was destroyed in the meantime.
                DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.targetBodyDes, CultureInfo.InvariantCulture), () =>
                {
                    if (itGameorther != null)
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    }
                });
            }
        });
    }

    //终结狂徒
    public void skill_murphy_killordinary_Id(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        // The finishing skill shows a charge effect for 1.2 seconds, then fetches a new target and
        // runs ten ticks intervalTime apart. Two muzzle effects appear 0.4 seconds into the
        // firing. attackAnimationTime is read once here, from the state the Animator is in at the
        // call, and reused for every turn-ending delay below.
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
        // Shared by all tick callbacks and true while the skill is still firing. The first path
        // that ends the turn clears it, so the turn-ending steps run once, whether several ticks
        // see a dead target or the tenth tick arrives.
        bool isBattlew = true;

        // 角色挨打的时间
        float attackTime = attackAnimationTime;
        //准备动画
        GameObject itGameXuli = dianPrefabPool.GetInstance().GetObj("skill/fx_Summoner_w");
        itGameXuli.transform.localScale = new Vector3(1f, 1f, 1f);
        itGameXuli.transform.position = _currentActUnit.transform.position + new Vector3(0, 1.7f, 0);
        var particleSystem = itGameXuli.GetComponent<ParticleSystem>();


        // Without a ParticleSystem on the pooled object, the effect keeps its own particle size.
        if (particleSystem != null)
        {
            particleSystem.startSize = 5f;
        }

        // This timer and the next share the same 1.2 second delay, so the crouch trigger 'xiadun1'
        // and target selection both come when the charge effect is recycled.
        DTime.ExecuteAfterSeconds(1.2f, () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameXuli);
            _currentActUnit.GetComponent<Animator>().SetTrigger("xiadun1");

            _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);

        });

        DTime.ExecuteAfterSeconds(1.2f, () =>
        {
            //当前技能选取目标
            _currentActUnitTarget = BattleTurnSystem._instance.getTargetGame();
            // The parameter was just reassigned from getTargetGame(), and every later callback
            // captures that same variable. All ten ticks and both muzzle effects therefore use the
            // newly chosen target.
            DTime.ExecuteAfterSeconds(0.4f, () =>
            {
                //处理开枪的自身特效
                string[] itSelfTrailEffect = WW.UtilTools.splitStrs(itinfo_skill.selfAnimation, '|');
                string[] itSelfTrailscale = WW.UtilTools.splitStrs(itinfo_skill.selfAnimationScale, '|');
                float[] itSelfTrailDes = WW.UtilTools.splitFloats(itinfo_skill.selfAnimationDes, '|');

                GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itSelfTrailEffect[0]);
                itGameSelf.transform.position = _currentActUnit.GetComponent<UnitStats>().attackTans.transform.position;
                float[] itSelfScale = WW.UtilTools.splitFloats(itSelfTrailscale[0], '#');
                itGameSelf.transform.localScale = new Vector3(itSelfScale[0], itSelfScale[1], itSelfScale[2]);
                itGameSelf.transform.localEulerAngles = WW.padSkillPublic.skillSelf(attackOwner.heroType);
                itGameSelf.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);

                DTime.ExecuteAfterSeconds(itSelfTrailDes[0], () =>
                {
                    dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
                });


                GameObject itGameSelf_2 = dianPrefabPool.GetInstance().GetObj("skill/" + itSelfTrailEffect[1]);
                itGameSelf_2.transform.position = _currentActUnit.GetComponent<UnitStats>().attackTans.transform.position;
                float[] itSelfScale_2 = WW.UtilTools.splitFloats(itSelfTrailscale[1], '#');
                itGameSelf_2.transform.localScale = new Vector3(itSelfScale_2[0], itSelfScale_2[1], itSelfScale_2[2]);
                itGameSelf_2.transform.localEulerAngles = WW.padSkillPublic.skillSelf(attackOwner.heroType);
                itGameSelf_2.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);

                DTime.ExecuteAfterSeconds(itSelfTrailDes[1], () =>
                {
                    dianPrefabPool.GetInstance().RecycleObj(itGameSelf_2);
                });

            });

            //处理10次枪声的动画
            int targerCountNum = 0;
            // Ten ticks at intervalTime * i after the retarget, the first one at once. Example
            // with intervalTime 0.1: ticks from 1.2 to 2.1 seconds after the call.
            for (int i = 0; i < 10; i++)
            {
                DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * i, () =>
                {
                    // The tenth tick clears isBattlew before the shot check below, so it starts
                    // the turn end instead of firing. At most nine ticks reach skill_murphy_kill.
                    targerCountNum++;
                    if (targerCountNum == 10 && isBattlew)
                    {
                        isBattlew = false;
                        _currentActUnit.GetComponent<Animator>().SetTrigger("xiadun3");
                        // heroType 2 ends through WaitForRunBack_2 alone. Any other heroType waits
                        // attackAnimationTime and moves the camera back. Half a second later it
                        // sets isTheBattle, clears the head images, hides the blood bar and calls
                        // RunBackEnd.
                        if (attackOwner.heroType == 2)
                        {
                            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                        }
                        else
                        {
                            DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                            {
                                cameracase._instance.setMoveBack();
                                DTime.ExecuteAfterSeconds(0.5f, () =>
                                {
                                    PadGameVariable.isTheBattle = true;
                                    // FindObjectOfType searches the scene at that moment. If no
                                    // gameManagerUI is present, the UI step is skipped and the
                                    // rest still runs.
                                    gameManagerUI ui = GameObject.FindObjectOfType(typeof(gameManagerUI)) as gameManagerUI;
                                    if (ui != null)
                                    {
                                        ui.setHeadImageFillList(false);
                                    }
                                    _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                                    BattleTurnSystem._instance.RunBackEnd();
                                });
                            });
                        }
                    }

                    // Every tick with a live target reference passes the full attackData to
                    // beforeReceiveDamage, including ticks after isBattlew has been cleared.
                    if (_currentActUnitTarget != null)
                    {
                        float constantDamageReceive2D = padGameSet.attackData(
                         attackOwner, _currentActUnitTarget.GetComponent<UnitStats>(), id);
                        _currentActUnitTarget.GetComponent<UnitStats>().beforeReceiveDamage(constantDamageReceive2D);     // 这个时间要和受击动作的时间相匹配
                    }

                    // Facing the target happens after the shot is spawned, and only while
                    // isMapRunning is false.
                    if (_currentActUnit != null && _currentActUnitTarget != null && !_currentActUnitTarget.GetComponent<UnitStats>().IsDead() && isBattlew)
                    {
                        skill_murphy_kill(_currentActUnit, _currentActUnitTarget, itinfo_skill);
                        //判断是不是强制转向处理
                        if (_currentActUnitTarget != null && !BattleTurnSystem._instance.isMapRunning)
                        {
                            _currentActUnit.transform.LookAt(_currentActUnitTarget.transform.position);
                        }
                    }
                    else if (_currentActUnitTarget == null || _currentActUnitTarget.GetComponent<UnitStats>().IsDead())
                    {
                        // A tick that finds the target missing or dead ends the turn early,
                        // through the same two paths as the tenth tick. Pending ticks keep
                        // running, but with isBattlew false they neither fire nor end the turn
                        // again.
                        if (isBattlew)
                        {
                            _currentActUnit.GetComponent<Animator>().SetTrigger("xiadun3");
                            // Both paths clear the flag at once, so later ticks do not end the
                            // turn again.
                            if (attackOwner.heroType == 2)
                            {
                                isBattlew = false;
                                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                            }
                            else
                            {
                                isBattlew = false;
                                DTime.ExecuteAfterSeconds(attackAnimationTime, () =>
                                {
                                    cameracase._instance.setMoveBack();
                                    DTime.ExecuteAfterSeconds(0.5f, () =>
                                    {
                                        isBattlew = false;
                                        PadGameVariable.isTheBattle = true;
                                        gameManagerUI ui = GameObject.FindObjectOfType(typeof(gameManagerUI)) as gameManagerUI;
                                        if (ui != null)
                                        {
                                            ui.setHeadImageFillList(false);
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
        });


    }

    //终结狂徒-表现
    public void skill_murphy_kill(GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {

        // 攻击者
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        // 攻击被承受者
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        //角色开枪人的位置

        Transform itFlyPos = _currentActUnit.GetComponent<UnitStats>().attackTans;
        // One shot of the finishing skill. The start point is fixed from attackTans now, before
        // the 0.1 second delay, so the projectile leaves from where the gun was when the tick
        // fired.
        string[] itTrailEffectPosition = itinfo_skill.attackpos.Split('|');
        Vector3 itFlyPoint = itFlyPos.position + new Vector3(float.Parse(itTrailEffectPosition[0], CultureInfo.InvariantCulture), float.Parse(itTrailEffectPosition[1], CultureInfo.InvariantCulture), float.Parse(itTrailEffectPosition[2], CultureInfo.InvariantCulture));

        DTime.ExecuteAfterSeconds(0.1f, () =>
        {
            // 'xiadun2' fires on every shot, even if the target has gone, because the null check
            // comes after it.
            _currentActUnit.GetComponent<Animator>().SetTrigger("xiadun2");
            //技能飞行特效和拖尾的量处理
            //如果有拖尾的特效
            float contrailAnimationtTS = itinfo_skill.contrailSpeed;

            if (_currentActUnitTarget == null)
            {
                return;
            }
            attackOwner.PlayAudioEffect(9);
            GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
            float[] itSyScale = WW.UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');
            itGamefly.transform.localScale = new Vector3(itSyScale[0], itSyScale[1], itSyScale[2]);
            itGamefly.transform.position = itFlyPoint;
            itGamefly.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position);
            // As in the single-target shot, the tween runs from the offset point to the target's
            // hitTrans position taken now, over contrailSpeed seconds.
            TweenPosition tweenPosition = TweenPosition.Begin(itGamefly, contrailAnimationtTS, itFlyPoint);
            tweenPosition.from = itFlyPoint;
            tweenPosition.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
            tweenPosition.SetOnFinished(() =>
            {

            });
            tweenPosition.SetStartToCurrentValue();
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();

            DTime.ExecuteAfterSeconds(contrailAnimationtTS, () =>
            {
                //受击摇晃
                BattleTurnSystem._instance.isshakeCameraTrue();
                dianPrefabPool.GetInstance().RecycleObj(itGamefly);
                if (_currentActUnitTarget == null)
                {
                    return;
                }
                // Damage is a tenth of attackData, using the row's own id because this method
                // takes no id argument. Example: attackData 100 gives 10 per shot, so nine shots
                // report 90.
                float setDamage = padGameSet.attackData(attackOwner, attackReceiver, itinfo_skill.id) / 10;

                // 0 is passed where the single-target shot passes the attacker's animation length.
                BattleTurnSystem._instance.WaitForTakeDamage_2(0, _currentActUnitTarget, Mathf.Round(setDamage), padGameSet.restraint(attackOwner, attackReceiver));

                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetBody);
                string[] itAttackedPos = itinfo_skill.targetBodyPos.Split('|');
                Vector3 v1 = new Vector3(float.Parse(itAttackedPos[0], CultureInfo.InvariantCulture), float.Parse(itAttackedPos[1], CultureInfo.InvariantCulture), float.Parse(itAttackedPos[2], CultureInfo.InvariantCulture));
                itGameorther.transform.position = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position + v1;
                float[] itSccale = WW.UtilTools.splitFloats(itinfo_skill.targetBodyScale, '#');
                itGameorther.transform.localScale = new Vector3(itSccale[0], itSccale[1], itSccale[2]);
                itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);
                DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.targetBodyDes, CultureInfo.InvariantCulture), () =>
                {
                    dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                });
            });
        });
    }

    //全体体狂徒
    public void skill_murphy_AllTheordinary_Id(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {

        GameObject[] remainingUnits;
        int targerCount;
        // The all-target skill picks its targets by the attacker's side: heroType 2 takes
        // RemainingPlayerUnits, any other value takes RemainingEnemyUnits. The array reference is
        // read now, so every wave works on this array even if the field is later set to another
        // one.
        if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
        {
            targerCount = BattleTurnSystem._instance.RemainingPlayerUnits.Length;
            remainingUnits = BattleTurnSystem._instance.RemainingPlayerUnits;
        }
        else
        {
            targerCount = BattleTurnSystem._instance.RemainingEnemyUnits.Length;
            remainingUnits = BattleTurnSystem._instance.RemainingEnemyUnits;
        }
        _currentActUnit.GetComponent<Animator>().SetTrigger("taiqiang");
        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);
        // Shot waves start 0.2 seconds after the call. The turn end below runs at intervalTime * 3
        // + 0.2 seconds, one interval after the third wave starts.
        DTime.ExecuteAfterSeconds(0.2f, () =>
        {
            // One counter for all three waves. With three live units, the first wave fires at
            // units 0, 1 and 2 and leaves the counter at 3, which equals targerCount and lowers
            // the gun. Waves two and three find the counter at or past the length, take the else
            // branch for every unit and only trigger 'fangxia'; the counter ends at 9. An empty
            // array runs no iterations.
            int targerCountNum = 0;
            int waveCount = 3;

            for (int j = 0; j < waveCount; j++)
            {
                DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * j, () =>
                {
                    // The loop indexes by targerCountNum, not i. The index advances on a hit and
                    // on a dead or null entry, so the first wave walks the units in order and
                    // skips the ones that cannot be hit.
                    for (int i = 0; i < remainingUnits.Length; i++)
                    {
                        // The length comparison comes before the indexing, so a counter past the
                        // end never reads the array.
                        if (_currentActUnit != null && remainingUnits.Length != 0 && remainingUnits.Length > targerCountNum && remainingUnits[targerCountNum] != null && !remainingUnits[targerCountNum].GetComponent<UnitStats>().IsDead())
                        {
                            skill_murphy_AllThe(id, _currentActUnit, remainingUnits[targerCountNum], itinfo_skill);
                            targerCountNum++;
                        }
                        else
                        {
                            _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");
                            targerCountNum++;
                        }
                        //最后一次设置动作 放下动作
                        if (targerCountNum == targerCount)
                        {
                            _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");
                        }
                    }
                });

            }
        });
        // The turn end reads the current layer-0 state length at that moment, as in the
        // single-target skill.
        DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * 3 + 0.2f, () =>
        {
            float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            BattleTurnSystem._instance.RunBackEnd();
        });

    }

    //全体体狂徒-表现
    public void skill_murphy_AllThe(int skillId, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill)
    {
        // 攻击者
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        // 攻击被承受者
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();
        // Presents one shot at one unit. The muzzle effect appears at once at the attacker's feet,
        // raised 0.05 units, not at the attackpos point. The projectile leaves 0.2 seconds later
        // from the attackpos point fixed now.
        _currentActUnit.GetComponent<Animator>().SetTrigger("kaiqiang");
        //技能飞行特效和拖尾的量处理
        Transform itFlyPos = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] itTrailEffectPosition = itinfo_skill.attackpos.Split('|');

        Vector3 itFlyPoint = itFlyPos.position + new Vector3(float.Parse(itTrailEffectPosition[0], CultureInfo.InvariantCulture), float.Parse(itTrailEffectPosition[1], CultureInfo.InvariantCulture), float.Parse(itTrailEffectPosition[2], CultureInfo.InvariantCulture));

        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = _currentActUnit.transform.position + new Vector3(0, 0.05f, 0);
        float[] itSelfScale = WW.UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#');
        itGameSelf.transform.localScale = new Vector3(itSelfScale[0], itSelfScale[1], itSelfScale[2]);
        itGameSelf.transform.localEulerAngles = WW.padSkillPublic.skillSelf(attackOwner.heroType);
        itGameSelf.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);

        // Here selfAnimationDes is one number of seconds.
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), () =>
        {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });

        //如果有拖尾的特效
        DTime.ExecuteAfterSeconds(0.2f, () =>
        {
            float contrailAnimationtTS = itinfo_skill.contrailSpeed;

            // If the target is gone at launch, there is no projectile, sound or damage, but the
            // muzzle effect still plays and is recycled.
            if (_currentActUnitTarget == null)
            {
                return;
            }
            attackOwner.PlayAudioEffect(9);
            GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
            itGamefly.transform.position = itFlyPoint;
            float[] itSyScale = WW.UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');
            itGamefly.transform.localScale = new Vector3(itSyScale[0], itSyScale[1], itSyScale[2]);
            itGamefly.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position);

            TweenPosition tweenPosition = TweenPosition.Begin(itGamefly, contrailAnimationtTS, itFlyPoint);

            tweenPosition.from = itFlyPoint;
            tweenPosition.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;
            tweenPosition.SetOnFinished(() =>
            {

            });

            tweenPosition.SetStartToCurrentValue();
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();

            DTime.ExecuteAfterSeconds(contrailAnimationtTS, () =>
            {
                //受击摇晃
                BattleTurnSystem._instance.isshakeCameraTrue();

                // The full attackData is reported for each unit, with no split. attackReceiver was
                // taken at entry, so this call does not depend on the target reference still being
                // set.
                float setDamage = padGameSet.attackData(attackOwner, attackReceiver, skillId);

                dianPrefabPool.GetInstance().RecycleObj(itGamefly);

                // Every arriving projectile lowers the gun, so with several targets 'fangxia' is
                // triggered once per hit.
                _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");
                float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;


                // This check comes after the shake, recycle and gun lowering, so those still
                // happen if the target vanished in flight. Only the damage report and the hit
                // effect are skipped.
                if (_currentActUnitTarget == null)
                {
                    return;
                }
                BattleTurnSystem._instance.WaitForTakeDamage_2(0, _currentActUnitTarget, Mathf.Round(setDamage), padGameSet.restraint(attackOwner, attackReceiver));// 这个时间要和受击动作的时间相匹配


                // The hit effect uses the same targetBodyPos, targetBodyScale and targetBodyDes
                // formats as the other two skills and returns to the pool after targetBodyDes
                // seconds.
                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetBody);
                string[] itAttackedPos = itinfo_skill.targetBodyPos.Split('|');
                Vector3 v1 = new Vector3(float.Parse(itAttackedPos[0], CultureInfo.InvariantCulture), float.Parse(itAttackedPos[1], CultureInfo.InvariantCulture), float.Parse(itAttackedPos[2], CultureInfo.InvariantCulture));
                itGameorther.transform.position = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position + v1;
                float[] itSccale = WW.UtilTools.splitFloats(itinfo_skill.targetBodyScale, '#');
                itGameorther.transform.localScale = new Vector3(itSccale[0], itSccale[1], itSccale[2]);
                itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);
                DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.targetBodyDes, CultureInfo.InvariantCulture), () =>
                {
                    dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                });
            });
        });
    }
}
