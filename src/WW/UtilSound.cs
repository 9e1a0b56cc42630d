/*
 * Sets up sound on the persistent object: one AudioSource, one AudioListener and ten more
 * AudioSources kept in sourceEffect with playOnAwake turned off. Each call to initSound adds
 * another full set of components, and sourceEffect grows by ten.
 */
using UnityEngine;
using System.Collections.Generic;

namespace WW
{
	public class UtilSound : MonoBehaviour
	{
		private static AudioSource source;
		private static List<AudioSource> sourceEffect = new List<AudioSource>();
		private static AudioListener listener;
		private static GameObject obj;

		public static void initSound ()
		{
			obj = EternalGameObject.getInstance ();
			source = obj.AddComponent<AudioSource> ();
			listener = obj.AddComponent<AudioListener> ();
			for (int i = 0; i < 10; i++) {
				AudioSource effect=	obj.AddComponent<AudioSource> ();
				sourceEffect.Add (effect);
				effect.playOnAwake = false;
			}
		}
	}
}
