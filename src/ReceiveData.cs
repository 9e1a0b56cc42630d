/// <summary>
/// 接收数据基类
/// </summary>
public abstract class ReceiveData
{
    protected int code;                 //服务器返回标识码
    protected bool isExpire;            //数据是否过期 
    protected string service;           //这条数据是哪个模块用户发送的
    protected long time;                //此数据是什么时候发送的
    protected object param;             //接收的参数
    /// <summary>
    /// Each subclass decides which returned data counts as success.
    /// </summary>
    public abstract bool isSuccess();   //是否成功的数据

    /// <summary>
    /// These properties read and write the protected fields directly, with no checks.
    /// </summary>
    public int Code { get => code; set => code = value; }
    public bool IsExpire { get => isExpire; set => isExpire = value; }
    public string Service { get => service; set => service = value; }
    public long Time { get => time; set => time = value; }
    public object Param { get => param; set => param = value; }
}
