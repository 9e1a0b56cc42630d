using System.Collections.Generic;
using WW;
public class SkillBufferManger : Singleton<SkillBufferManger>
{
    /// <summary>
    /// Adding a buffer id already on the role removes the old instance first, so the dictionary
    /// holds at most one buff per id and re-adding refreshes it.
    /// </summary>
    public void AddBuffer(CQ_Base_Role go, int bufferId, int skillid = 0) {

        if (!go.bufferDic.ContainsKey(bufferId)) {

            SkillBuffer buff = new SkillBuffer(bufferId, go,skillid);
            
            buff.AddBuffer();
            go.bufferDic.Add(bufferId, buff);
            Log.error("增加buffer");
        }
        else {
            // Must run before the new buff is stored. While isloading is set RemoveBuffer
            // leaves the old entry in place, so the entry is overwritten by key.
            RemoveBuffer(go,bufferId,skillid);
            SkillBuffer buff = new SkillBuffer(bufferId, go, skillid);
            buff.AddBuffer();
            go.bufferDic[bufferId] = buff;
            Log.error("已有增加buffer");
        }
        
    }

    public void RemoveBuffer(CQ_Base_Role go, int bufferId,int skillid = 0) {
        
        // During loading the buff is neither undone nor removed from the role's dictionary.
        if (go.bufferDic.ContainsKey(bufferId) && !CQGameVariable.isloading) {

            go.bufferDic[bufferId].RemoveBuffer();
            go.bufferDic.Remove(bufferId);
        }
        else {
            Log.error("移除Buffer");
        }
        // The global bufferDicRole entry is dropped whether or not the role had the buff.
        if (CQGameVariable.bufferDicRole.ContainsKey(bufferId))
        {
            CQGameVariable.bufferDicRole.Remove(bufferId);
        }

    }

}
