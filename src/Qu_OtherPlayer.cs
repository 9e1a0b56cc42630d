/*
 * Turns a remote player's attack packet into an animation and, for most skills, a pooled effect.
 * The packet's skill id is integer-divided by 100 to choose a branch, while the full id is handed
 * to the effect's Init or InitDir. Three branches (201, 302, 304) store the packet's end pose,
 * direction and target, turn the player horizontally toward the target, and launch a moving effect
 * from the player's own position. The others spawn at the parsed _posEnd or only animate. Whatever
 * the branch, including an unmatched id, the player's state ends as Attack.
 */
using UnityEngine;
using LitJson;
using WW;

/// <summary>
/// 其他玩家技能表现脚本
/// </summary>
public class Qu_OtherPlayer : OtherPlayer
{
    /// <summary>
    /// Holds the most recently spawned effect; each spawning branch overwrites it.
    /// </summary>
    GameObject texiao;
    /// <summary>
    /// 处理攻击包，播放技能动作与特效
    /// </summary>
    /// <param name="_roleId">当前玩家id</param>
    /// <param name="acId">技能id</param>
    /// <param name="_skillDir">技能作用方向</param>
    /// <param name="_posEnd">攻击后玩家所处位置</param>
    /// <param name="_roEnd">攻击后角色转向</param>
    /// <param name="_timer">技能发送时间ms</param>
    /// <param name="_targetId">目标id</param>
    public override void InitAttackPu(int _roleId, int acId, string _skillDir, string _posEnd, string _roEnd, long _timer,int _targetId)
    {
        Log.error(acId);
        int index = acId;
        // Integer division drops the last two digits, e.g. 10105 becomes 101 and 30402 becomes
        // 304.
        acId = acId / 100;
        GameObject _gameObject = null;
        // Target lookup by id; _gameObject stays null when the role is not found, which the aimed
        // branches check.
        if (CQGameVariable.getRole(_targetId))
        {
            _gameObject = CQGameVariable.getRole(_targetId).gameObject;
        }
        // 101 and 301 share the same animation and effect.
        if (acId == 101 || acId == 301)
        {
            PlayAttack(CQStringConst.AnimAttack);
            // The effect is spawned at _posEnd parsed into a Vector3, unrotated, with 2 as the
            // pool call's last argument.
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("zhanpu",
        UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(this, index);
        }
        else if (acId == 102)
        {
            // 102, 103 and 105 differ from 101 only in the pooled effect name.
            PlayAttack(CQStringConst.AnimAttack);
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("banyuezhan",
        UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(this, index);
        }
        else if( acId==103)
        {
            PlayAttack(CQStringConst.AnimAttack);
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("liehuojianfa",
        UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(this, index);
        }else if(acId == 104)
        {
            // 104 spawns nothing; setting YeManKangJu stops MoveAndRota from switching between
            // idle and walk until AttackE clears it.
            YeManKangJu = true;
            PlayAttack(CQStringConst.AnimYeManAttack);
        }
        else if(acId == 105)
        {
            PlayAttack(CQStringConst.AnimAttack);
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("cishajianfa",
        UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(this, index);
        }
        else if(acId== 201)
        {
            // These fields back the PosEnd, RoEnd and SkillDir properties, so later movement logic
            // reads this packet's values.
            posEndstr = _posEnd;
            roEndstr = _roEnd;
            skillDir = _skillDir;
            targetId = _targetId;
            Log.error("进来201");
            if(_gameObject)
            {
                texiao = Singleton<ObjectPool>.Instance.SwpanObject("huoqiushu",
            transform.position, Quaternion.identity, 2);
                // The target is flattened to this player's height so the facing stays level; self
                // at (0,0,0) and target at (3,5,4) give (3,0,4), normalised to (0.6,0,0.8).
                Vector3 temp = new Vector3(_gameObject.transform.position.x, 
                    transform.position.y, _gameObject.transform.position.z) - transform.position;
                temp = temp.normalized;
                transform.rotation = Quaternion.LookRotation(temp);
                EffectBase efB = texiao.GetComponent<EffectBase>();
                // The effect receives the target, disMaxZidong, this player and the full skill id,
                // and isMove is then set.
                efB.InitDir(_gameObject, disMaxZidong, this,index);
                efB.isMove = true;
                PlayAttack(CQStringConst.AnimFaAttack);
            }
            else
            {
                // Without a target nothing is spawned or animated, yet the state below still
                // becomes Attack.
                Log.error("temp" + _gameObject + "为空");
            }
        }
        else if (acId == 202)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("huoqiang", UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            Log.error("202进来了baoliehuoyan");
            texiao.GetComponent<EffectBase>().Init(this, index);
            PlayAttack(CQStringConst.AnimFaAttack);
        }
        else if (acId == 203)
        {
            // 203, 303, 305 and 308 only play the spell animation.
            PlayAttack(CQStringConst.AnimFaAttack);
        }
        else if (acId == 204)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("leidianshu", UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(this, index);
            PlayAttack(CQStringConst.AnimFaAttack);
        }
        else if (acId == 205)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("bingpaoxiao", UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(this, index);
            PlayAttack(CQStringConst.AnimFaAttack);
        }
        else if (acId == 206)
        {
            PlayAttack(CQStringConst.AnimFaAttack);
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("diyuleiguang", UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            Log.error("202进来了baoliehuoyan");
            texiao.GetComponent<EffectBase>().Init(this, index);
        }else if (acId == 207)
        {
            // Like 104, this holds off idle/walk switching; the effect takes the target's rotation
            // when there is one, otherwise the player's own.
            YeManKangJu = true;
            PlayAttack(CQStringConst.AnimFaAttack);
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("kangjuhuohuan", UtilTools.splitVector3(_posEnd), _gameObject ? _gameObject.transform.rotation : transform.rotation, 2);
            Log.error("202进来了baoliehuoyan");
            texiao.GetComponent<EffectBase>().Init(this, index);
        }else if (acId == 208)
        {
            PlayAttack(CQStringConst.AnimFaAttack);
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("jiguangdianying", UtilTools.splitVector3(_posEnd), _gameObject ? _gameObject.transform.rotation : transform.rotation, 2);
            Log.error("202进来了baoliehuoyan");
            texiao.GetComponent<EffectBase>().Init(this, index);
        }
        else if (acId == 209)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("baoliehuoyan",
        UtilTools.splitVector3(_posEnd), Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(this, index);
            PlayAttack(CQStringConst.AnimFaAttack);
        }
        else if (acId == 302)
        {
            posEndstr = _posEnd;
            roEndstr = _roEnd;
            skillDir = _skillDir;
            targetId = _targetId;
            Log.error("进来201");
            // Same aimed launch as 201, with a different pooled effect.
            if (_gameObject!=null)
            {
                
                texiao = Singleton<ObjectPool>.Instance.SwpanObject("linghunhuofu",
            transform.position, Quaternion.identity, 2);
                Vector3 temp = new Vector3(_gameObject.transform.position.x,
                    transform.position.y, _gameObject.transform.position.z) - transform.position;
                temp = temp.normalized;
                transform.rotation = Quaternion.LookRotation(temp);
                EffectBase efB = texiao.GetComponent<EffectBase>();
                efB.InitDir(_gameObject, disMaxZidong, this,index);
                efB.isMove = true;
                PlayAttack(CQStringConst.AnimFaAttack);
            }
            else
            {
                Log.error("temp" + _gameObject + "为空");
            }
        }
        else if (acId == 303)
        {
            PlayAttack(CQStringConst.AnimFaAttack);
        }
        else if (acId == 304)
        {
            posEndstr = _posEnd;
            roEndstr = _roEnd;
            skillDir = _skillDir;
            targetId = _targetId;
            Log.error("进来201");
            // Same aimed launch as 201 and 302, with its own pooled effect.
            if (_gameObject != null)
            {

                texiao = Singleton<ObjectPool>.Instance.SwpanObject("shidushu",
            transform.position, Quaternion.identity, 2);
                Vector3 temp = new Vector3(_gameObject.transform.position.x,
                    transform.position.y, _gameObject.transform.position.z) - transform.position;
                temp = temp.normalized;
                transform.rotation = Quaternion.LookRotation(temp);
                EffectBase efB = texiao.GetComponent<EffectBase>();
                efB.InitDir(_gameObject, disMaxZidong, this,index);
                efB.isMove = true;
                PlayAttack(CQStringConst.AnimFaAttack);
            }
            else
            {
                Log.error("temp" + _gameObject + "为空");
            }
        }
        else if (acId == 305)
        {
            PlayAttack(CQStringConst.AnimFaAttack);
        }else if (acId == 308)
        {
            PlayAttack(CQStringConst.AnimFaAttack);
        }

        // Reached for every id, so even an unmatched id leaves the player in Attack until the
        // movement code changes it.
        _statePlayer = StatePlayer.Attack;
    }
}
