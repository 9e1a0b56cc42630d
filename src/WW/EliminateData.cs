/*
 * Pairs a type id with a combo count in a small mutable record; it can only be built with both
 * values given.
 */
using UnityEngine;

namespace WW{
	public class eliminateData {
		private int typeId;
		private int comboNum;
		
		public  int TypeId {
			get {
				return typeId;
			}
			set {
				typeId = value;
			}
		}
		
		public  int ComboNum {
			get {
				return comboNum;
			}
			set {
				comboNum = value;
			}
		}
		
		public eliminateData(int typeId, int comboNum){
			this.TypeId = typeId;
			this.ComboNum = comboNum;
		}
	}
}
