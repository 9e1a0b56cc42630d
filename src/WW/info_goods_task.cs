/*
 * Task item type; its PropProto extra-read hook reads no columns.
 */
namespace WW
{
	public class info_goods_task : PropProto, IReadSql
	{
		private int id;	//编号

		public override void readFromReaderExtra(Mono.Data.Sqlite.SqliteDataReader read)
		{	
		}
	}
}
