/// <summary>
/// String constants. Most values equal their field names, but banyue, fabeiji, daobeiji and
/// tishiquan2 hold banyuezhan, fashi_beiji, daoshi_beiji and jinengkuai_da, so the value, not the
/// field name, is the string that gets used. Passed to ObjectPool.SwpanObject with index 2, a value
/// is loaded as Prefab/texiao/ followed by that string.
/// </summary>
public class TeXiaoType
{
	public const string baoliehuoyan = "baoliehuoyan";

	public const string huoqiushu = "huoqiushu";

	public const string linghunhuofu = "linghunhuofu";

	public const string leidianshu = "leidianshu";

	public const string bingpaoxiao = "bingpaoxiao";

	public const string diyuleiguang = "diyuleiguang";

	public const string jiguangdianying = "jiguangdianying";

	public const string kangjuhuohuan = "kangjuhuohuan";

	public const string mofadun = "mofadun";

	public const string shidushu = "shidushu";

	public const string yinshenshu = "yinshenshu";

	public const string zhaohuanshu = "zhaohuanshu";

	public const string zhiyushu = "zhiyushu";

	public const string huoqiang = "huoqiang";

	public const string zhanpu = "zhanpu";

	public const string liehuojianfa = "liehuojianfa";

	public const string banyue = "banyuezhan";

	public const string cishajianfa = "cishajianfa";

	public const string yanmancz = "yanmancz";

	public const string shenshengzhanjiashu = "shenshengzhanjiashu";

	public const string shidushu2 = "shidushu2";

	public const string zhanbeiji = "zhanbeiji";

	public const string fabeiji = "fashi_beiji";

	public const string daobeiji = "daoshi_beiji";

	public const string tishiquan = "tishiquan";

	public const string tishiquan2 = "jinengkuai_da";
}
