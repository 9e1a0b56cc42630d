/*
 * Pairs a GameObject with an integer count; both are set in the constructor and stay replaceable
 * through their properties.
 */
using UnityEngine;

namespace WW
{
	internal class AnimationData
	{
		private GameObject obj;
		private int count;

		public AnimationData (GameObject obj, int num)
		{
			this.obj = obj;
			this.count = num;
		}

		public GameObject Obj {
			get {
				return this.obj;
			}
			set {
				obj = value;
			}
		}

		public int Count {
			get {
				return this.count;
			}
			set {
				count = value;
			}
		}
	}
}
