/*
 * Runs a per-character finite state machine whose states are stored in a Hashtable under string
 * keys. Init creates the shared FSMContext, lets subclasses fill the table through InitState,
 * stamps each state with its own key, and parks the machine on "none" without calling Enter.
 * ChangeStateMgr exits the old state, looks up the new one, and calls Enter followed by Do. Update
 * feeds Time.deltaTime to whichever state is current. States reach back to this manager only
 * through FSMContext.mMgr.
 */
using UnityEngine;
using System.Collections;

public class BaseStateEnum
{
    public const string NONE = "none";    
}

public class BaseCharFSMMgr
{
    protected Hashtable mStateHash;
    protected BaseState mCurState;
    protected FSMContext mContext;
    protected CharBase mChar;

    public virtual void Init()
    {
        mStateHash = new Hashtable();
        // The context must exist before InitState, because every state constructor receives
        // mContext.
        InitContext();
        InitState();

        foreach (DictionaryEntry d in mStateHash)
        {
            (d.Value as BaseState).SetType(d.Key as string);
        }
        mCurState = mStateHash[BaseStateEnum.NONE] as BaseState;
    }

    public virtual void InitContext()
    {
        mContext = new FSMContext(this);
    }

    public virtual void InitState()
    {
        mStateHash.Clear();
        mStateHash.Add(BaseStateEnum.NONE, new BaseState(mContext));                
        mStateHash.Add("die", new CharDieState(mContext));
    }    

    public void Next()
    {
        getCurState().Next();
    }

    public BaseState ChangeStateMgr(string state, object arg1 = null, object arg2 = null)
    {
        Debug.Log((mChar ? mChar.name : "null ") + " state " + mCurState + ">" + state);
        if (mContext.mMgr.getCurState() != null)
        {
            mContext.mMgr.getCurState().Exit();            
        }
        // A Hashtable lookup of an unknown key yields null, so a missing name leaves no current
        // state and Update stops forwarding frames.
        mCurState = mStateHash[state] as BaseState;
        if (mContext.mMgr.getCurState() != null)
        {
            mContext.mMgr.getCurState().Enter(arg1, arg2);
            mContext.mMgr.getCurState().Do();
        }
        else
        {
            Debug.LogWarning("PlayState state=" + state+" not exit!!!");
        }
        return mCurState;
    }

    public BaseState getCurState()
    {
        return mCurState;
    }

    public CharBase getChar()
    {
        return mChar;
    }
    public void setChar(CharBase eb)
    {
        mChar = eb;
    }

    public void Update()
    {        
        if (mCurState != null)
        {
            mCurState.Update(Time.deltaTime);
        }
    }

    public FSMContext getContext()
    {
        return mContext;
    }    
}

public class FSMContext
{
    public BaseCharFSMMgr mMgr;
    public FSMContext(BaseCharFSMMgr m)
    {
        mMgr = m;
    }
}
