using UnityEngine;
using WW;

namespace WW
{
	/// <summary>
	/// Empty component; Start and OnDestroy do nothing.
	/// </summary>
	public class FightLoadDirect : MonoBehaviour {

		// Use this for initialization
		void Start () {
		}
		
		void OnDestroy(){
		}
	}
}
