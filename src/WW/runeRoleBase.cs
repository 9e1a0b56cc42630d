/*
 * Builds the role's rune list from the roleRuneList array in a JSON reply, turning each element
 * into a runList in array order.
 */
using System.Collections.Generic;
using LitJson;

namespace WW
{
	public class runeRoleBase :WWObject
	{
		private List<runList> runerolelist = new List<runList> ();
		public  List<runList> Runerolelist
		{
			get{ return runerolelist; }
			set{ runerolelist = value;}
		}

		public runeRoleBase(JsonData jsonData)
		{
			JsonData temp = UtilJson.getData (jsonData,"roleRuneList");

			// If roleRuneList is not an array, the list stays empty.
			if (temp.IsArray) {
				for (int i = 0; i < temp.Count; i++) {
					runList itrunList=new runList(temp[i]);
					Runerolelist.Add (itrunList);
				}	
			} 
		
		}
	}
}
