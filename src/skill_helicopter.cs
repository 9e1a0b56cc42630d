/*
 * Plays a helicopter unit's three battle skills by scheduling timed steps through DTime. Those
 * steps take effects from dianPrefabPool and return them after set delays, tween projectiles, hand
 * damage to BattleTurnSystem and send the unit back at the end. Each public *Id method is an entry
 * point: it starts the animation, then calls its worker (skill_helicopter_ordinary,
 * skill_helicopter_skill or skill_helicopter_AllThe) once per hit. Positions, scales, effect names
 * and timings all come from DBInfoskill string fields split on '|' and '#', so each string must
 * have as many parts as the indices read from it. Every step runs later in a delegate, so targets
 * are checked for null again when it runs, and the ordinary and whole-screen paths also compare
 * the round captured at the call with PadGameVariable.battleroundCont.
 */
using System.Globalization;
using UnityEngine;

/// <summary>
/// Holds no fields; each method works only on its arguments and on shared singletons such as
/// BattleTurnSystem._instance and dianPrefabPool, so one instance can serve any number of units.
/// </summary>
public class skill_helicopter {


    /// <summary>
    /// Ordinary attack: three shots spaced by intervalTime, each handled by
    /// skill_helicopter_ordinary. The shots start 0.3 seconds in, but the closing timer counts from
    /// the call. With intervalTime 0.5, shots go at 0.3, 0.8 and 1.3 seconds and the unit is sent
    /// back at 2.2 seconds.
    /// </summary>
    public void skill_helicopter_ordinaryId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum) {
        _currentActUnit.GetComponent<Animator>().SetTrigger("skill01");

        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);

        DTime.ExecuteAfterSeconds(0.3f, delegate () {
            // The passed target is replaced here, before any shot, by whatever BattleTurnSystem
            // reports now; the shot delegates capture this same variable, so all three read the
            // new value.
            _currentActUnitTarget = BattleTurnSystem._instance.getTargetGame();
            int targerCountNum = 0;

            // The delay is index times intervalTime, so the first shot fires at once within this
            // delegate and the third after twice the interval.
            for (int index = 0; index < 3; index++) {
                DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * index, delegate () {
                    // Facing is skipped while the map is running, but the hit below still goes
                    // ahead.
                    if (_currentActUnitTarget != null && !BattleTurnSystem._instance.isMapRunning) {
                        _currentActUnit.transform.LookAt(_currentActUnitTarget.transform.position);
                    }


                    float attackEffect;
                    if (_currentActUnitTarget != null){
                        // beforeReceiveDamage gets the full attackData value on every shot, while
                        // skill_helicopter_ordinary passes one third of it to WaitForTakeDamage_2.
                        attackEffect = padGameSet.attackData(_currentActUnit.GetComponent<UnitStats>(), _currentActUnitTarget.GetComponent<UnitStats>(), id);
                        _currentActUnitTarget.GetComponent<UnitStats>().beforeReceiveDamage(attackEffect);
                    }


                    // A projectile is only fired if the target still lives and the round captured
                    // at the call still equals PadGameVariable.battleroundCont, so shots scheduled
                    // in an earlier round draw nothing.
                    if (_currentActUnit != null && _currentActUnitTarget != null && !_currentActUnitTarget.GetComponent<UnitStats>().IsDead() && battleroundContNum == PadGameVariable.battleroundCont) {
                        skill_helicopter_ordinary(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
                    }

                    targerCountNum++;
                });
            }
        });

        // Runs intervalTime*3 + 0.7 seconds after the call whether or not any shot fired;
        // WaitForRunBack_2 is given the length of whatever animator state is playing at that
        // moment, and RunBackEnd follows it.
        DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * 3 + 0.7f, delegate () {
            float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;

            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);

            BattleTurnSystem._instance.RunBackEnd();
        });

    }

    /// <summary>
    /// One shot of the ordinary attack: a muzzle effect at the firing point, a projectile tweened
    /// to the target's hitTrans over contrailSpeed seconds, then one third of attackData as damage
    /// and two impact effects. attackpos and strikepos need three '|' parts; targetAnimation,
    /// targetAnimationScale and targetAnimationTime need at least three entries, and
    /// targetAnimationDes at least two.
    /// </summary>
    public void skill_helicopter_ordinary(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum) {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();

        // attackTans is the unit's own transform, so the attackpos offset is kept apart and added
        // to its position when the firing point is read; the transform itself is not moved.
        Transform itFlyPos = _currentActUnit.GetComponent<UnitStats>().attackTans;

        // attackpos is read as "x|y|z"; fewer than three parts throws IndexOutOfRangeException
        // before any effect is taken from the pool.
        string[] attackAcceptpostrs = itinfo_skill.attackpos.Split('|');
        // float.Parse reads a dot as the decimal point and throws on text it cannot read, which stops the
        // rest of the shot.
        Vector3 flyOffset = new Vector3(float.Parse(attackAcceptpostrs[0], CultureInfo.InvariantCulture), float.Parse(attackAcceptpostrs[1], CultureInfo.InvariantCulture), float.Parse(attackAcceptpostrs[2], CultureInfo.InvariantCulture));


        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = itFlyPos.position + flyOffset;

        // Scale strings use '#' between the three axes, unlike the '|' used for positions.
        float[] selfAnimationScalesf = WW.UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#');

        itGameSelf.transform.localScale = new Vector3(selfAnimationScalesf[0], selfAnimationScalesf[1], selfAnimationScalesf[2]);

        itGameSelf.transform.localEulerAngles = WW.padSkillPublic.skillSelf(attackOwner.heroType);

        // Turns the effect toward the receiver's hit point, taken from the receiver resolved when
        // this shot began.
        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);

        // selfAnimationDes is a string holding the effect's lifetime in seconds, parsed with the
        // invariant culture.
        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), delegate () {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });

        // Scheduled with zero delay through DTime; the target is checked again when the delegate
        // runs, and a null target ends the shot with no projectile or damage.
        DTime.ExecuteAfterSeconds(0, delegate () {
            float currenFlySpeed = itinfo_skill.contrailSpeed;
            if (_currentActUnitTarget == null) {
                return;
            }
            GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);



            attackOwner.PlayAudioEffect(10, false);

            itGamefly.transform.position = itFlyPos.position + flyOffset;

            float[] contrailAnimationScalef = WW.UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');

            itGamefly.transform.localScale = new Vector3(contrailAnimationScalef[0], contrailAnimationScalef[1], contrailAnimationScalef[2]);

            itGamefly.transform.LookAt(attackReceiver.hitTrans.transform.position);

            //将特效的src值变为它自身的pos属性
            TweenPosition tween = TweenPosition.Begin(itGamefly, currenFlySpeed, itFlyPos.position + flyOffset);
            // contrailSpeed is passed as the tween duration, so it is a flight time in seconds; it
            // also times the impact below. from is the firing point and to is the target's
            // hitTrans position sampled now, so a target that moves during the flight is not
            // followed.
            tween.from = itFlyPos.position + flyOffset;
            tween.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;

            tween.SetOnFinished(delegate () {
            });

            // SetStartToCurrentValue copies the effect's present position, already placed at the
            // firing point, into from; ResetToBeginning and PlayForward then restart the tween
            // from there.
            tween.SetStartToCurrentValue();
            tween.ResetToBeginning();
            tween.PlayForward();

            // Impact runs contrailSpeed seconds after launch, when the tween ends.
            DTime.ExecuteAfterSeconds(currenFlySpeed, delegate () {
                dianPrefabPool.GetInstance().RecycleObj(itGamefly);

                if (_currentActUnitTarget != null) {
                    // The target's position is sampled at impact and reused by the second impact
                    // effect, so that effect stays where the target stood.
                    Vector3 _currentActUnitTargetvector = _currentActUnitTarget.transform.position;
                    // Each of the three shots carries a third of attackData. With attackData 90
                    // each shot deals 30; with 100 it is 33.33, rounded to 33 below, so three
                    // shots total 99.
                    float attackEffect = padGameSet.attackData(attackOwner, attackReceiver, id) / 3f;

                    WW.Log.log(_currentActUnit.name + "使用技能（" + 101 + "）对" + _currentActUnitTarget.name + "造成了" + attackEffect + "点伤害");


                    float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;


                    // Gets zero delay, the rounded damage and padGameSet.restraint for this
                    // attacker and receiver.
                    BattleTurnSystem._instance.WaitForTakeDamage_2(0, _currentActUnitTarget, Mathf.Round(attackEffect), padGameSet.restraint(attackOwner, attackReceiver));




                    BattleTurnSystem._instance.isshakeCameraTrue();
                    string[] attackstrpos = itinfo_skill.strikepos.Split('|');
                    Vector3 attackstrVector = new Vector3(float.Parse(attackstrpos[0], CultureInfo.InvariantCulture), float.Parse(attackstrpos[1], CultureInfo.InvariantCulture), float.Parse(attackstrpos[2], CultureInfo.InvariantCulture));


                    attackOwner.PlayAudioEffect(11, false);

                    // These lists are indexed in parallel. Entry 0 drives the strike effect and
                    // entry 2 the ground effect, while the lifetime list uses entries 0 and 1.
                    string[] targetAnimationList = WW.UtilTools.splitStrs(itinfo_skill.targetAnimation, '|');

                    string[] targetAnimationScaleLsit = WW.UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|');

                    float[] targetAnimationDesDesList = WW.UtilTools.splitFloats(itinfo_skill.targetAnimationDes, '|');

                    float[] targetAnimationTimes = WW.UtilTools.splitFloats(itinfo_skill.targetAnimationTime, '|');

                    // Effect 0 spawns targetAnimationTimes[0] seconds after impact, at the sampled
                    // target position plus the strikepos offset, and lives targetAnimationDes[0]
                    // seconds.
                    DTime.ExecuteAfterSeconds(targetAnimationTimes[0], delegate () {

                        GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);
                        itGameorther.transform.position = _currentActUnitTargetvector + attackstrVector;

                        float[] targetAnimationScaleLsitf = WW.UtilTools.splitFloats(targetAnimationScaleLsit[0], '#');

                        itGameorther.transform.localScale = new Vector3(targetAnimationScaleLsitf[0], targetAnimationScaleLsitf[1], targetAnimationScaleLsitf[2]);

                        itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);

                        DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], delegate () {
                            dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                        });

                        itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);
                    });


                    // Effect 2 spawns targetAnimationTimes[2] seconds after impact, at the sampled
                    // position without the offset, and lives targetAnimationDes[1] seconds.
                    DTime.ExecuteAfterSeconds(targetAnimationTimes[2], delegate () {
                        GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                        itGameorther.transform.position = _currentActUnitTargetvector;

                        float[] targetAnimationScaleLsitf = WW.UtilTools.splitFloats(targetAnimationScaleLsit[2], '#');

                        itGameorther.transform.localScale = new Vector3(targetAnimationScaleLsitf[0], targetAnimationScaleLsitf[1], targetAnimationScaleLsitf[2]);

                        itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);

                        DTime.ExecuteAfterSeconds(targetAnimationDesDesList[1], delegate () {
                            dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                        });

                        itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);
                    });

                }
            });
        });
    }


    /// <summary>
    /// Big skill: plays "att_01", shows a charge effect at the unit's feet for 1.2 seconds and
    /// calls skill_helicopter_skill at 1.95 seconds. The round number is not passed on, so no round
    /// check is made past this point.
    /// </summary>
    public void skill_helicopter_skillId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum) {
        _currentActUnit.GetComponent<Animator>().SetTrigger("att_01");

        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);

        // The charge effect's name, scale, lifetime and the 1.95-second start are fixed here
        // rather than read from itinfo_skill.
        GameObject itGameXuli = dianPrefabPool.GetInstance().GetObj("skill/feijixuli");
        itGameXuli.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        // Lifted 0.1 on y above the unit's position.
        itGameXuli.transform.position = _currentActUnit.transform.position + new Vector3(0.0f, 0.1f, 0.0f);

        DTime.ExecuteAfterSeconds(1.2f, delegate () {
            dianPrefabPool.GetInstance().RecycleObj(itGameXuli);
        });

        DTime.ExecuteAfterSeconds(1.95f, delegate () {
            skill_helicopter_skill(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        });
    }


    /// <summary>
    /// Worker for the big skill: a muzzle effect, then one projectile flown to a point on the map.
    /// After that come bomb effects at that point and full attackData damage to every non-null unit
    /// on the opposing side. The target only steers the effects; with a null target the method only
    /// sends the unit back and returns.
    /// </summary>
    public void skill_helicopter_skill(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill) {
        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        // The target may be null here, which leaves the receiver null too; each use of it below is
        // guarded or follows the null return.
        UnitStats attackReceiver = _currentActUnitTarget != null ? _currentActUnitTarget.GetComponent<UnitStats>() : null;


        // Read once, from the state the animator is in 1.95 seconds after att_01 was triggered;
        // both run-back paths use this length.
        float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;




        Transform itFlyPos = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] attackAcceptpostrs = itinfo_skill.attackpos.Split('|');
        Vector3 flyOffset = new Vector3(float.Parse(attackAcceptpostrs[0], CultureInfo.InvariantCulture), float.Parse(attackAcceptpostrs[1], CultureInfo.InvariantCulture), float.Parse(attackAcceptpostrs[2], CultureInfo.InvariantCulture));


        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);
        itGameSelf.transform.position = itFlyPos.position + flyOffset;

        float[] selfAnimationScalesf = WW.UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#');

        itGameSelf.transform.localScale = new Vector3(selfAnimationScalesf[0], selfAnimationScalesf[1], selfAnimationScalesf[2]);

        itGameSelf.transform.localEulerAngles = WW.padSkillPublic.skillSelf(attackOwner.heroType);

        if (attackReceiver != null) {
            itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);
        }

        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), delegate () {
            dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
        });




        float currenFlySpeed = itinfo_skill.contrailSpeed;


        // Without a target, heroType 2 only waits for the run-back, while any other heroType also
        // calls RunBackEnd after the animation length.
        if (_currentActUnitTarget == null) {
            if (attackOwner.heroType == 2) {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            }
            else {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
                DTime.ExecuteAfterSeconds(attackAnimationTime, delegate () {
                    BattleTurnSystem._instance.RunBackEnd();
                });
            }
            return;
        }


        attackOwner.PlayAudioEffect(10, false);
        GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);


        itGamefly.transform.position = itFlyPos.position + flyOffset;

        float[] contrailAnimationScalef = WW.UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');

        itGamefly.transform.localScale = new Vector3(contrailAnimationScalef[0], contrailAnimationScalef[1], contrailAnimationScalef[2]);




        //将特效的src值变为它自身的pos属性
        TweenPosition tween = TweenPosition.Begin(itGamefly, currenFlySpeed, itFlyPos.position + flyOffset);
        tween.from = itFlyPos.position + flyOffset;

        // The drop point is daboazhaPos moved 5.22 units along local z per round past the first,
        // turned into world space through mapPos. In round 3 a heroType 1 unit aims at z + 10.44,
        // and any other heroType at z + 10.44 - 19 = z - 8.56.
        if (attackOwner.heroType == 1) {
            Vector3 itGameTowardsVecter = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0.0f, 0.0f, 5.22f * (PadGameVariable.battleroundCont - 1)));

            itGamefly.transform.LookAt(itGameTowardsVecter);

            tween.to = itGameTowardsVecter;
        }
        else {
            Vector3 itGameTowardsVecter = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0.0f, 0.0f, 5.22f * (PadGameVariable.battleroundCont - 1) - 19));

            itGamefly.transform.LookAt(itGameTowardsVecter);

            tween.to = itGameTowardsVecter;
        }

        tween.SetOnFinished(delegate () {
        });

        // After contrailSpeed seconds the projectile is recycled and the bomb effects and damage
        // run.
        DTime.ExecuteAfterSeconds(currenFlySpeed, delegate () {
            BattleTurnSystem._instance.isshakeCameraTrue();

            dianPrefabPool.GetInstance().RecycleObj(itGamefly);


            // The (1,1,1) start value is always replaced by one of the two branches below, which
            // recompute the drop point with the round number current at impact.
            Vector3 itGameTowardsVecter = new Vector3(1,1,1);

            if (attackOwner.heroType == 1) {
                itGameTowardsVecter = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0.0f, 0.0f, 5.22f * (PadGameVariable.battleroundCont - 1)));
            }
            else {
                itGameTowardsVecter = BattleTurnSystem._instance.mapPos.transform.TransformPoint(BattleTurnSystem._instance.daboazhaPos.transform.localPosition + new Vector3(0.0f, 0.0f, 5.22f * (PadGameVariable.battleroundCont - 1) - 19));
            }

            #region 炸弹掉落的效果
            // strikepos offsets only effect 0; effect 2 sits on the drop point itself.
            string[] attackstrpos = itinfo_skill.strikepos.Split('|');
            Vector3 attackstrVector = new Vector3(float.Parse(attackstrpos[0], CultureInfo.InvariantCulture), float.Parse(attackstrpos[1], CultureInfo.InvariantCulture), float.Parse(attackstrpos[2], CultureInfo.InvariantCulture));

            string[] targetAnimationList = WW.UtilTools.splitStrs(itinfo_skill.targetAnimation, '|');
            string[] targetAnimationScaleLsit = WW.UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|');
            float[] targetAnimationDesDesList = WW.UtilTools.splitFloats(itinfo_skill.targetAnimationDes, '|');


            float[] targetAnimationTimes = WW.UtilTools.splitFloats(itinfo_skill.targetAnimationTime, '|');
            DTime.ExecuteAfterSeconds(targetAnimationTimes[0], delegate () {
                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);

                float[] targetAnimationScaleLsitf = WW.UtilTools.splitFloats(targetAnimationScaleLsit[0], '#');

                itGameorther.transform.localScale = new Vector3(targetAnimationScaleLsitf[0], targetAnimationScaleLsitf[1], targetAnimationScaleLsitf[2]);
                itGameorther.transform.localPosition = itGameTowardsVecter + attackstrVector;

                DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], delegate () {
                    dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                });

            });


            // Effect 2 lives targetAnimationDes[2] seconds here, where the other two workers use
            // entry 1, so this path needs three lifetime entries.
            DTime.ExecuteAfterSeconds(targetAnimationTimes[2], delegate () {
                GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);

                float[] targetAnimationScaleLsitf = WW.UtilTools.splitFloats(targetAnimationScaleLsit[2], '#');

                itGameorther.transform.localScale = new Vector3(targetAnimationScaleLsitf[0], targetAnimationScaleLsitf[1], targetAnimationScaleLsitf[2]);
                itGameorther.transform.localPosition = itGameTowardsVecter;

                DTime.ExecuteAfterSeconds(targetAnimationDesDesList[2], delegate () {
                    dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                });

            });

            #endregion



            // Checked again because this delegate runs contrailSpeed seconds after the first
            // check.
            if (_currentActUnitTarget == null) {
                return;
            }


            int targerCount;
            GameObject[] remainingUnits;

            // A heroType 2 caster hits RemainingPlayerUnits and any other hits
            // RemainingEnemyUnits; the whole array is walked, and only null slots are skipped.
            if (_currentActUnit.GetComponent<UnitStats>().heroType == 2) {
                targerCount = BattleTurnSystem._instance.RemainingPlayerUnits.Length;
                remainingUnits = BattleTurnSystem._instance.RemainingPlayerUnits;
            }
            else {
                targerCount = BattleTurnSystem._instance.RemainingEnemyUnits.Length;
                remainingUnits = BattleTurnSystem._instance.RemainingEnemyUnits;
            }
            // A second camera shake, after the one at the start of this delegate.
            BattleTurnSystem._instance.isshakeCameraTrue();
            for (int i = 0; i < remainingUnits.Length; i++) {
                if (remainingUnits[i] != null) {
                    UnitStats remainingUnitsnitstats = remainingUnits[i].GetComponent<UnitStats>();
                    // Each unit takes the full attackData, not a third as in the ordinary attack.
                    float attackEffect = padGameSet.attackData(attackOwner, remainingUnitsnitstats, id);

                    BattleTurnSystem._instance.WaitForTakeDamage_2(0, remainingUnits[i], Mathf.Round(attackEffect), padGameSet.restraint(attackOwner, remainingUnitsnitstats));


                    attackOwner.PlayAudioEffect(11, false);

                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetBody);

                    // targetBodyPos is parsed again for each unit and needs three '|' parts, like
                    // attackpos.
                    string[] targetBodyPosstrs = itinfo_skill.targetBodyPos.Split('|');
                    Vector3 targetBodyPos = new Vector3(float.Parse(targetBodyPosstrs[0], CultureInfo.InvariantCulture), float.Parse(targetBodyPosstrs[1], CultureInfo.InvariantCulture), float.Parse(targetBodyPosstrs[2], CultureInfo.InvariantCulture));


                    itGameorther.transform.position = remainingUnits[i].GetComponent<UnitStats>().hitTrans.transform.position + targetBodyPos;


                    float[] targetBodyScalef = WW.UtilTools.splitFloats(itinfo_skill.targetBodyScale, '#');

                    itGameorther.transform.localScale = new Vector3(targetBodyScalef[0], targetBodyScalef[1], targetBodyScalef[2]);


                    // Each body effect faces the original target's hit point, not the unit it sits
                    // on.
                    itGameorther.transform.LookAt(attackReceiver.hitTrans.transform.position);



                    DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.targetBodyDes, CultureInfo.InvariantCulture), delegate () {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });

                }
            }


            // heroType 2 only waits for the run-back. Other casters move the camera back at 1
            // second, then at 1.5 seconds end the run-back, set isTheBattle, reset the head images
            // and hide the blood bar shown at the start.
            if (_currentActUnit.GetComponent<UnitStats>().heroType == 2) {
                BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);
            }
            else {
                DTime.ExecuteAfterSeconds(1.0f, delegate () {
                    cameracase._instance.setMoveBack();
                });

                DTime.ExecuteAfterSeconds(1.5f, delegate () {
                    BattleTurnSystem._instance.RunBackEnd();
                    PadGameVariable.isTheBattle = true;
                    gameManagerUI itGameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                    if (itGameManagerUI != null) {
                        itGameManagerUI.setHeadImageFillList(false);
                    }

                    _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
                });
            }
        });
    }

    //技能全屏
    public void skill_helicopter_AllTheId(int id, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill, int battleroundContNum) {
        // Whole-screen attack: one shot per living unit on the opposing side, spread over three
        // volleys spaced by intervalTime and starting 0.2 seconds in. targerCountNum is captured
        // by every volley delegate, so it is a cursor shared across all volleys and never reset.
        // With units A, B and C alive, the first volley fires at A, B and C and leaves the cursor
        // at 3; the other two volleys find it at the end and only set "fangxia".
        int targerCountNum = 0;

        // targerCount equals the array length, so the check at the end of each pass triggers
        // "fangxia" once the cursor has run off the array.
        int targerCount;
        GameObject[] remainingUnits;

        // heroType 2 targets RemainingPlayerUnits and any other RemainingEnemyUnits; the array
        // captured here is the one every volley reads.
        if (_currentActUnit.GetComponent<UnitStats>().heroType == 2) {
            targerCount = BattleTurnSystem._instance.RemainingPlayerUnits.Length;
            remainingUnits = BattleTurnSystem._instance.RemainingPlayerUnits;
        }
        else {
            targerCount = BattleTurnSystem._instance.RemainingEnemyUnits.Length;
            remainingUnits = BattleTurnSystem._instance.RemainingEnemyUnits;
        }

        _currentActUnit.GetComponent<Animator>().SetTrigger("skill01");

        _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(true);

        DTime.ExecuteAfterSeconds(0.2f, delegate () {
            for (int indexBattle = 0; indexBattle < 3; indexBattle++) {
                DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * indexBattle, delegate () {
                    // Each volley makes up to Length passes, and each pass fires at most one shot.
                    for (int idex = 0; idex < remainingUnits.Length; idex++) {
                        // Each pass takes the next unused unit. A dead or null unit at the current
                        // index is passed over.
                        while (targerCountNum < remainingUnits.Length && (remainingUnits[targerCountNum] == null || remainingUnits[targerCountNum].GetComponent<UnitStats>().IsDead())) {
                            targerCountNum++;
                        }
                        // Fails when the cursor is past the array or the round has changed; a
                        // round change does not move the cursor, so no later pass fires either.
                        if (_currentActUnit != null && remainingUnits.Length != 0 && remainingUnits.Length > targerCountNum && remainingUnits[targerCountNum] != null && !remainingUnits[targerCountNum].GetComponent<UnitStats>().IsDead()
                            && battleroundContNum == PadGameVariable.battleroundCont) {
                            skill_helicopter_AllThe(id, _currentActUnit, remainingUnits[targerCountNum], itinfo_skill);
                            targerCountNum++;
                        }else if (_currentActUnit != null) {
                            if (_currentActUnit.GetComponent<Animator>().GetBool("fangxia")) {
                                _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");
                            }
                        }

                        if (targerCountNum == targerCount) {
                            if (_currentActUnit != null) {
                                _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");
                            }
                        }
                    }
                });
            }

        });


        // Closing timer counted from the call: with intervalTime 0.4 the volleys run at 0.2, 0.6
        // and 1.0 seconds and the unit is sent back at 1.4 seconds.
        DTime.ExecuteAfterSeconds(itinfo_skill.intervalTime * 3 + 0.2f, delegate () {
            float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;

            BattleTurnSystem._instance.WaitForRunBack_2(attackAnimationTime, _currentActUnit);

            BattleTurnSystem._instance.RunBackEnd();
        });
    }

    /// <summary>
    /// One shot of the whole-screen attack at a single unit. It places a self effect at the
    /// caster's feet, then after 0.2 seconds flies a projectile to the unit's hitTrans over
    /// contrailSpeed seconds. On impact it deals full attackData damage, triggers "fangxia" on the
    /// caster and shows two impact effects.
    /// </summary>
    public void skill_helicopter_AllThe(int skillId, GameObject _currentActUnit, GameObject _currentActUnitTarget, DBInfoskill itinfo_skill) {

        UnitStats attackOwner = _currentActUnit.GetComponent<UnitStats>();
        UnitStats attackReceiver = _currentActUnitTarget.GetComponent<UnitStats>();


        Transform itFlyPos = _currentActUnit.GetComponent<UnitStats>().attackTans;
        string[] attackAcceptpostrs = itinfo_skill.attackpos.Split('|');
        Vector3 flyOffset = new Vector3(float.Parse(attackAcceptpostrs[0], CultureInfo.InvariantCulture), float.Parse(attackAcceptpostrs[1], CultureInfo.InvariantCulture), float.Parse(attackAcceptpostrs[2], CultureInfo.InvariantCulture));


        GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.selfAnimation);


        // Placed 0.05 above the caster's position, not at the attackTans firing point the
        // projectile uses.
        itGameSelf.transform.position = _currentActUnit.transform.position + new Vector3(0.0f, 0.05f, 0.0f);

        float[] selfAnimationScalesf = WW.UtilTools.splitFloats(itinfo_skill.selfAnimationScale, '#');

        itGameSelf.transform.localScale = new Vector3(selfAnimationScalesf[0], selfAnimationScalesf[1], selfAnimationScalesf[2]);

        itGameSelf.transform.localEulerAngles = WW.padSkillPublic.skillSelf(attackOwner.heroType);

        itGameSelf.transform.LookAt(attackReceiver.hitTrans.transform.position);

        DTime.ExecuteAfterSeconds(float.Parse(itinfo_skill.selfAnimationDes, CultureInfo.InvariantCulture), delegate () {
            if (itGameSelf != null) {
                dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
            }
        });

        // The 0.2-second delay counts from each call, so shots started in one volley all launch
        // together.
        DTime.ExecuteAfterSeconds(0.2f, delegate () {
            float currenFlySpeed = itinfo_skill.contrailSpeed;
            if (_currentActUnitTarget == null) {
                return;
            }

            attackOwner.PlayAudioEffect(10, false);
            GameObject itGamefly = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);

            itGamefly.transform.position = itFlyPos.position + flyOffset;

            float[] contrailAnimationScalef = WW.UtilTools.splitFloats(itinfo_skill.contrailAnimationScale, '#');

            itGamefly.transform.localScale = new Vector3(contrailAnimationScalef[0], contrailAnimationScalef[1], contrailAnimationScalef[2]);

            itGamefly.transform.LookAt(_currentActUnitTarget.GetComponent<UnitStats>().hitTrans.transform.position);

            //将特效的src值变为它自身的pos属性
            TweenPosition tween = TweenPosition.Begin(itGamefly, currenFlySpeed, itFlyPos.position + flyOffset);
            tween.from = itFlyPos.position + flyOffset;
            tween.to = _currentActUnitTarget.GetComponent<UnitStats>().hitTrans.position;

            tween.SetOnFinished(delegate () {
            });

            tween.SetStartToCurrentValue();
            tween.ResetToBeginning();
            tween.PlayForward();


            DTime.ExecuteAfterSeconds(currenFlySpeed, delegate () {

                BattleTurnSystem._instance.isshakeCameraTrue();
                // attackData is computed before the null check below, from the receiver captured
                // when this shot was made.
                float attackEffect = padGameSet.attackData(attackOwner, attackReceiver, skillId);
                float attackAnimationTime = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;

                dianPrefabPool.GetInstance().RecycleObj(itGamefly);


                // Set on every impact, so with several targets the caster gets this trigger once
                // per unit hit.
                _currentActUnit.GetComponent<Animator>().SetTrigger("fangxia");




                attackOwner.PlayAudioEffect(11, false);
                string[] attackstrpos = itinfo_skill.strikepos.Split('|');
                Vector3 attackstrVector = new Vector3(float.Parse(attackstrpos[0], CultureInfo.InvariantCulture), float.Parse(attackstrpos[1], CultureInfo.InvariantCulture), float.Parse(attackstrpos[2], CultureInfo.InvariantCulture));

                if (_currentActUnitTarget == null) {
                    return;
                }


                BattleTurnSystem._instance.WaitForTakeDamage_2(0, _currentActUnitTarget, Mathf.Round(attackEffect), padGameSet.restraint(attackOwner, attackReceiver));


                // Sampled at impact for effect 2; effect 0 instead reads the target's position
                // when it spawns.
                Vector3 _currentActUnitTargetvector = _currentActUnitTarget.transform.position;
                string[] targetAnimationList = WW.UtilTools.splitStrs(itinfo_skill.targetAnimation, '|');

                string[] targetAnimationScaleLsit = WW.UtilTools.splitStrs(itinfo_skill.targetAnimationScale, '|');

                float[] targetAnimationDesDesList = WW.UtilTools.splitFloats(itinfo_skill.targetAnimationDes, '|');

                float[] targetAnimationTimes = WW.UtilTools.splitFloats(itinfo_skill.targetAnimationTime, '|');
                DTime.ExecuteAfterSeconds(targetAnimationTimes[0], delegate () {

                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[0]);

                    // Read when this delegate runs, targetAnimationTimes[0] seconds after impact,
                    // so effect 0 follows a target that moved.
                    itGameorther.transform.position = _currentActUnitTarget.transform.position + attackstrVector;

                    float[] targetAnimationScaleLsitf = WW.UtilTools.splitFloats(targetAnimationScaleLsit[0], '#');

                    itGameorther.transform.localScale = new Vector3(targetAnimationScaleLsitf[0], targetAnimationScaleLsitf[1], targetAnimationScaleLsitf[2]);

                    itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);

                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[0], delegate () {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });

                    itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);
                });


                // Effect 2 uses lifetime entry 1, as in skill_helicopter_ordinary.
                DTime.ExecuteAfterSeconds(targetAnimationTimes[2], delegate () {
                    GameObject itGameorther = dianPrefabPool.GetInstance().GetObj("skill/" + targetAnimationList[2]);
                    itGameorther.transform.position = _currentActUnitTargetvector;

                    float[] targetAnimationScaleLsitf = WW.UtilTools.splitFloats(targetAnimationScaleLsit[2], '#');

                    itGameorther.transform.localScale = new Vector3(targetAnimationScaleLsitf[0], targetAnimationScaleLsitf[1], targetAnimationScaleLsitf[2]);

                    itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);

                    DTime.ExecuteAfterSeconds(targetAnimationDesDesList[1], delegate () {
                        dianPrefabPool.GetInstance().RecycleObj(itGameorther);
                    });

                    itGameorther.transform.localEulerAngles = WW.padSkillPublic.skillTarget(attackReceiver.heroType);
                });
            });
        });
    }
}
