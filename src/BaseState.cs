/*
 * Base of every FSM state: Enter, Do, Update and Exit are empty hooks apart from the exit flag,
 * and ChangeState forwards to the owning manager through the shared context.
 */
using UnityEngine;

public class BaseState
{
    protected string mType;    
    protected FSMContext mContext;   
    protected bool mIsExit;

    public BaseState(FSMContext context)
    {
        mContext = context;
    }

    //进入
    public virtual void Enter(object arg1, object arg2 = null)
    {
        // Dereferences the manager's character, so setChar must run before the first transition
        // reaches any state.
        mContext.mMgr.getChar().mCurrentState = CurrentState.none;
        mIsExit = false;
    }
    //启动，进入时候调用
    public virtual void Do()
    {        
    }
    //完成，退出状态机时候调用
    public virtual void Exit()
    {
        mIsExit = true;
    }

    public virtual void Update(float dt)
    {
    }    

    public virtual string obtainType()
    {
        return mType;
    }
    public void SetType(string type)
    {
        mType = type;
    }
    public virtual BaseState ChangeState(string state, object arg1 = null, object arg2 = null)
    {
        return mContext.mMgr.ChangeStateMgr(state, arg1, arg2);
    }

    public virtual void Next()
    {
    }

}
