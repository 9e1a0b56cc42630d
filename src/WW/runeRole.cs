/*
 * Plain holder pairing a rune info id and a Rune object with a rune id and a count; it has no
 * logic of its own.
 */
namespace WW
{
	public class runeRole
	{
		private int runeInfoId;

		private Rune rune;

		private int runeid;

		private int num;
		public int RuneInfoId{
			get { return runeInfoId;}
			set { runeInfoId = value;}
		}


		public Rune Rune {
			get{ return rune; }
			set{ rune = value;}
		}

		public int Num {
			get{ return num; }
			set{ num = value;}
		}
		public int Runeid {
			get{ return runeid; }
			set{ runeid = value;}
		}
	}
}
