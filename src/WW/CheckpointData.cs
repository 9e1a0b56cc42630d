/*
 * Holds one checkpoint's record as seven integers: an id, three star values and three condition
 * values, each behind a plain get/set property with no checks. A record is built either empty or
 * from all seven values at once.
 */
using UnityEngine;

namespace WW{
	public class checkpointData {
		
		
		private int id;
		private int star_1;
		private int star_2;
		private int star_3;
		private int cond_1;
		private int cond_2;
		private int cond_3;
		
		public  int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}
		
		public  int Star_1 {
			get {
				return star_1;
			}
			set {
				star_1 = value;
			}
		}
		
		public  int Star_2 {
			get {
				return star_2;
			}
			set {
				star_2 = value;
			}
		}
		
		public  int Star_3 {
			get {
				return star_3;
			}
			set {
				star_3 = value;
			}
		}
		
		public  int Cond_1 {
			get {
				return cond_1;
			}
			set {
				cond_1 = value;
			}
		}
		
		public  int Cond_2 {
			get {
				return cond_2;
			}
			set {
				cond_2 = value;
			}
		}
		
		public  int Cond_3 {
			get {
				return cond_3;
			}
			set {
				cond_3 = value;
			}
		}
		
		/// <summary>
		/// Arguments come in the same order as each saved checkpoint record: id, three stars, three
		/// conditions. The condition values go straight into the fields, which has the same effect
		/// as the setters.
		/// </summary>
		public checkpointData(int id, int star_1, int star_2, int star_3, int cond_1, int cond_2, int cond_3){
			this.Id = id;
			this.Star_1 = star_1;
			this.Star_2 = star_2;
			this.Star_3 = star_3;
			this.cond_1 = cond_1;
			this.cond_2 = cond_2;
			this.cond_3 = cond_3;
		}
		public checkpointData(){}
	}
}
