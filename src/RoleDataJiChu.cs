/// <summary>
/// Plain data for one role entry, filled by XuanzeCon.CunRuData from the server's role list.
/// </summary>
public class RoleDataJiChu
{
    /// <summary>
    /// 等级
    /// </summary>
    public int level;
    /// <summary>
    /// 角色位置
    /// </summary>
    public int rolePos;
    /// <summary>
    /// 职业
    /// </summary>
    public int jobs;
    /// <summary>
    /// 角色名字
    /// </summary>
    public string name;
    /// <summary>
    /// 角色唯一id
    /// </summary>
    public int roleId;

    /// <summary>
    /// Any job value outside 1 to 6 also falls back to the first class name.
    /// </summary>
    public string GetJob()
    {
        if(jobs == 1 || jobs == 2) {
            return "战士";
        }else if(jobs == 3 || jobs == 4) {
            return "法师";
        } else if(jobs == 5 || jobs == 6) {
            return "道士";
        }
        return "战士";
    }
}
