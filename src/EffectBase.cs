/*
 * Provides the shared base for pooled skill effects. Init or InitDir stores the caster, loads the
 * skill's two table rows and starts the lifetime timer; Update then moves a homing effect toward
 * its target and calls shexian each frame. Subclasses override shexian, InitPos, SetFalse and the
 * trigger callbacks to choose how hits are found. Targets come from GetTargetByCondition's sphere
 * probe or from trigger events, both filtered by CanHit, and reach the caster's roleAcHit either
 * as one id or, through Hit, as a comma-joined list sent once until isSend is reset. Ending the
 * effect means handing it back to the object pool under _type.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using TableDataBase;
using WW;

public class EffectBase : MonoBehaviour
{
    /// <summary>
    /// World units per second for the homing movement in Update.
    /// </summary>
    protected float speedTeXiao = 10;

    [HideInInspector] public bool isMove;
    [HideInInspector] public float MaxDisFei;

    protected Vector3 dir;
    protected Vector3 startPos, endPos;

    /// <summary>
    /// Id of the last role hit by a trigger callback; the exit callbacks reset it to 0.
    /// </summary>
    [HideInInspector] protected int hitId;

    protected CQ_Base_Role _role;
    protected GameObject tar;
    protected int skillId;
    protected Rigidbody _rig;
    protected string _type = "huoqiushu";
    
    protected float xiaoshiTime;//销毁时间
    protected float xianshiTime;//显示时间
    protected RoleController rolecon;
    protected cq_info_magic cqmagic;

    protected cq_info_magicatt cqmagicAtt;

    /// <summary>
    /// Reused by every GetTargetByCondition call, so the returned list is overwritten by the next
    /// probe.
    /// </summary>
    protected List<CQ_Base_Role> tempMonsters = new List<CQ_Base_Role>();

  protected  Vector3 dir2;
    [HideInInspector]
    public float ranShaoTime;//点燃的时间
    /// <summary>
    /// Set after Hit sends a list and cleared only by OnDestoryObject; because shexian runs every
    /// frame, this limits Hit to one send per use.
    /// </summary>
    protected bool isSend;//是否发送
    private int destroyGeneration;

    #region 初始化

    /// <summary>
    /// Integer division picks the attribute row, so skillId 20703 reads magicatt row 207.
    /// OnDestoryObject must run after both rows are loaded because it reads cqmagicAtt.
    /// </summary>
    public virtual void Init(CQ_Base_Role role,int _skillid)
    {
        _role = role;
        skillId = _skillid;
        cqmagic = GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, skillId);
        cqmagicAtt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId/100);
        OnDestoryObject();
        transform.SetParent(CQGameVariable.Pool.transform);
        // The table offset is added to the current position after reparenting under the pool
        // object.
        transform.position+=cqmagicAtt.Position;
        // rolecon is null when the caster is not a RoleController, and CanHit then rejects every
        // collider.
        rolecon = _role as RoleController;

        // InitPos runs last, so overrides see the loaded rows, the timings and the caster.
        InitPos();
    }

    public virtual void InitPos()
    {
       
    }

    /// <summary>
    /// Trigger callbacks need a Rigidbody on one side of the contact; making it kinematic keeps
    /// physics from moving the effect.
    /// </summary>
    public virtual void Awake()
    {
        _rig = GetComponent<Rigidbody>();
        if (_rig == null)
        {
            _rig = gameObject.AddComponent<Rigidbody>();
        }

        _rig.isKinematic = true;
    }

    /// <summary>
    /// Runs on every initialisation: it copies the timings and pool key from the table, arms the
    /// lifetime timer and clears isSend.
    /// </summary>
    public virtual void OnDestoryObject()
    {
        xiaoshiTime = cqmagicAtt.Duration;
        xianshiTime = cqmagicAtt.TriggerTime;
        _type = cqmagicAtt.ContrailAnimation;
        ranShaoTime = cqmagicAtt.Duration;
        // The timer is not cancelled; an older timer is ignored once the effect has been
        // reinitialised from the pool.
        int generation = ++destroyGeneration;
        DTime.ExecuteAfterSeconds(xiaoshiTime, () =>
        {
            // The activeSelf check skips handing back an effect that is already inactive.
            if (generation == destroyGeneration && gameObject.activeSelf)
            {
                Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
            }
        });


        isSend = false;
    }


    #endregion

    public virtual void Update()
    {
        if (isMove)
        {
            // Homing continues only while the target exists and its CQ_Base_Role is not dead.
            if (tar != null && !tar.GetComponent<CQ_Base_Role>().isdead)
            {
                // The target's height is replaced by the effect's own y, so movement stays level
                // even though LookAt aims at the full position.
                dir2 = (new Vector3(tar.transform.position.x, transform.position.y, tar.transform.position.z) - transform.position).normalized;
                transform.LookAt(tar.transform);

                transform.Translate(dir2 * speedTeXiao * Time.deltaTime, Space.World);

                // Within 1.15 units, SetFalse ends the effect, but only when getJudgeRoleId is
                // false for the caster's id.
                if (Vector3.Distance(transform.position, tar.transform.position) < 1.15f)
                {
                    if (!CQGameVariable.getJudgeRoleId(_role.IdSelf))
                    {
                        SetFalse();
                    }
                }
            }
            else
            {
                // A lost or dead target stops homing and sends the effect back to the pool.
                isMove = false;
                Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
            }
        }

        // shexian runs every frame whether or not the effect is moving.
        shexian();
    }

    public virtual void shexian()
    {

    }

    public virtual void InitDir(GameObject target,float maxDis,CQ_Base_Role role,int _skillid)
    {
        tar = target;
        _role = role;
        skillId = _skillid;
        cqmagic = GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, skillId);
        cqmagicAtt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId/100);
        // MaxDisFei comes from the table's AttDistance.
        MaxDisFei = cqmagicAtt.AttDistance ;
        OnDestoryObject();
        // startPos records the position before the effect is moved to the caster's position plus
        // the table offset.
        startPos = transform.position ;
        transform.position = role.transform.position + cqmagicAtt.Position ;
        transform.SetParent(CQGameVariable.Pool.transform);

        rolecon = _role as RoleController;
    }

    public virtual void SetFalse()
    {

        
    }



    /// <summary>
    /// 命中目标
    /// </summary>
    public virtual void Hit(List<CQ_Base_Role> targets)
    {
        StringBuilder sb = new StringBuilder();
         for (int i = 0; i < targets.Count; i++)
         {
             if (targets[i] != null)
             {
                 // For attribute row 207, a target is skipped unless the caster is at least 3
                 // levels above it: caster 30 with target 28 gives 2 and is skipped, while target
                 // 27 gives 3 and is kept.
                 if (skillId/100 == 207)
                 {
                     if (_role.LevelSelf() - targets[i].LevelSelf() < 3)
                     {
                        continue;
                     }
                 }
                 // Ids are joined with "," except after the last list entry. Each entry is appended
                 // at most once, and a trailing comma left by a skipped or filtered last entry is
                 // removed before sending.
                 if (targets.Count > 1)
                 {
                     if (i < targets.Count - 1)
                     {
                         
                       
                         // Players and pets are added only when rolecon reports them as enemies,
                         // and ids in monsterDic need no enemy check. Ids found in none of the
                         // three dictionaries are left out.
                         if (CQGameVariable.playerDic.ContainsKey(targets[i].IdSelf)&&rolecon.getisEnemy(targets[i].IdSelf,0))
                         {
                             sb.Append(targets[i].IdSelf + ",");
                         }
                         else if (CQGameVariable.petDic.ContainsKey(targets[i].IdSelf)&&rolecon.getisEnemy(targets[i].IdSelf,0))
                         {
                             sb.Append(targets[i].IdSelf + ",");
                         }
                         else if (CQGameVariable.monsterDic.ContainsKey(targets[i].IdSelf))
                         {
                             sb.Append(targets[i].IdSelf + ",");
                         }
                         
                     }
                     else
                     {
                       
                         if (CQGameVariable.playerDic.ContainsKey(targets[i].IdSelf)&&rolecon.getisEnemy(targets[i].IdSelf,0))
                         {
                             sb.Append(targets[i].IdSelf);
                         }
                         else if (CQGameVariable.monsterDic.ContainsKey(targets[i].IdSelf))
                         {
                             sb.Append(targets[i].IdSelf);
                         }
                         
                         else if (CQGameVariable.petDic.ContainsKey(targets[i].IdSelf)&&rolecon.getisEnemy(targets[i].IdSelf,0))
                         {
                             sb.Append(targets[i].IdSelf);
                         }
                       
                     }
                 }
                  else if (targets.Count == 1)
                  {
                      if (CQGameVariable.playerDic.ContainsKey(targets[i].IdSelf)&&rolecon.getisEnemy(targets[i].IdSelf,0))
                      {
                          sb.Append(targets[i].IdSelf);
                      }

                      else if (CQGameVariable.monsterDic.ContainsKey(targets[i].IdSelf))
                      {
                          sb.Append(targets[i].IdSelf);
                      }
                      

                      else if (CQGameVariable.petDic.ContainsKey(targets[i].IdSelf)&&rolecon.getisEnemy(targets[i].IdSelf,0))
                      {
                          sb.Append(targets[i].IdSelf);
                      }
                      

                  }
             }
         }

         if (sb.Length > 0 && sb[sb.Length - 1] == ',') sb.Length--;
         // For example, enemy targets 101 and 205 give "101,205", sent as one roleAcHit with the
         // list and flag 1; then isSend is set and SetFalse runs. An empty result sends nothing.
         if (sb.ToString() != "" && !isSend)
         {
             
             Log.error(sb.ToString());
             _role.roleAcHit(skillId, sb.ToString(),1);
             isSend = true;
             SetFalse();
         }
    }

    /// <summary>
    /// 获取条件下目标
    /// </summary>
    /// <param name="mCurDis"></param>
    /// <param name="target"></param>
    /// <returns></returns>
    public virtual List<CQ_Base_Role> GetTargetByCondition(float mCurDis, Transform target)
    {
        // Clearing the shared list first makes each probe return only this call's roles.
        tempMonsters.Clear();

        // Only layers 8, 9 and 10 are probed, and colliders without a CQ_Base_Role are skipped.
        Collider[] cols = Physics.OverlapSphere(target.position, mCurDis, GetAllLayer());
        for (int i = 0; i < cols.Length; i++)
        {
            var monster = cols[i].GetComponent<CQ_Base_Role>();
            if (monster != null)
            {
                if (cols[i] != null && CanHit(cols[i]))
                {
                    // A role with several colliders in range is added only once.
                    if (!tempMonsters.Contains(monster))
                    {
                        Log.error(monster.IdSelf);
                        tempMonsters.Add(monster);
                    }
                    else
                    {
                        continue;
                    }
                }
            }

        }

        return tempMonsters;
    }

    /// <summary>
    /// Layer 8 counts unless it is the caster's own object. The monster layer needs a tag
    /// containing the monster string. Layer 10 needs the local role to have a petDicFrom entry and
    /// the collider not to be the local role's own pet. Without a RoleController caster, nothing is
    /// hittable.
    /// </summary>
    public bool CanHit(Collider collider)
    {
        if (rolecon != null)
        {
            if (collider.gameObject.layer == 8&&collider.gameObject!=_role.gameObject)
            {
                Log.error(collider.gameObject==_role.gameObject);
                return true;
            }
            if (collider.gameObject.layer == MonsterBase.MonsterLayer && collider.tag.Contains(CQStringConst.Monster))
            {
                return true;
            }
            if (collider.gameObject.layer == 10  && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id)&&!CQGameVariable._cqRoleBase.petIdSelf.Equals(collider.GetComponent<CQ_Base_Role>().IdSelf))
            {
                return true;
            }
          
            return false;
        }
        else
            return false;
    }
    private int GetAllLayer()
    {
        // The mask is 256 + 512 + 1024 = 1792.
        return 1<<8|1<<9|1<<10;
    }

    public virtual void Disable()
    {

    }


    public virtual void Destory()
    {
        
    }

    public virtual void OnDestory()
    {
        
    }
    /// <summary>
    /// The base trigger callbacks hit the role once by its MonsterBase id and then pool the effect,
    /// so a plain EffectBase hits a single target.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other != null && CQGameVariable.isInPlayerMap)
        {
            if (CanHit(other))
            {
                hitId = other.GetComponent<MonsterBase>().IdSelf;
                _role.roleAcHit(skillId, hitId);
                if (gameObject)
                {
                    Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
                }
            }
               
            
        }
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other != null && CQGameVariable.isInPlayerMap)
        {
            if (CanHit(other))
            {
                hitId = other.GetComponent<MonsterBase>().IdSelf;
                _role.roleAcHit(skillId, hitId);
                if (gameObject)
                {
                    Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
                }
            }
               
          
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // hitId is cleared before the check, so it ends at 0 unless this exit itself hits.
        hitId = 0;
        if (other != null && CQGameVariable.isInPlayerMap)
        {
            if (CanHit(other))
            {
                hitId = other.GetComponent<MonsterBase>().IdSelf;
                _role.roleAcHit(skillId, hitId);
                if (gameObject)
                {
                    Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
                }
            }
               
           
        }
    }



}
