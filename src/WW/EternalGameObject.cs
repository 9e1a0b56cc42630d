/*
 * Lazily builds one persistent object that hosts shared components. On the first call, getInstance
 * attaches the helper, SDK, strength, two audio sources, a listener and the sound manager. It also
 * runs DBInit.Init with a null bundle, stops the screen from sleeping, and instantiates a tips
 * root prefab. The object and the prefab both survive scene loads. getMonoHelper goes through
 * getInstance so the helper exists before it is returned.
 */
using UnityEngine;

namespace WW
{
    /// <summary>
    /// 实例化常驻游戏对象
    /// </summary>
    public class EternalGameObject
    {
        private static GameObject eternalObj;
        private static BriraTroHelper monoHelper;
        private static SdkManager monoSdkManager;

        private static D_SoundManager mD_SoundManager;

        public static GameObject getInstance()
        {
            // Unity's overloaded null check also treats a destroyed object as null, so a destroyed
            // object would be rebuilt on the next call.
            if (eternalObj == null)
            {
                eternalObj = new GameObject();
                eternalObj.name = "AuxiliaryObj";
                eternalObj.transform.position = Vector3.zero;
                monoHelper = eternalObj.AddComponent<BriraTroHelper>();
                DBInit.Init((AssetBundle)null);

                monoSdkManager = eternalObj.AddComponent<SdkManager>();

                eternalObj.AddComponent<strengthMgr>();

                AudioSource audio = eternalObj.AddComponent<AudioSource>();
                AudioSource effectAudio = eternalObj.AddComponent<AudioSource>();
                eternalObj.AddComponent<AudioListener>();

                eternalObj.AddComponent<SoundManager>();
                
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                // DontDestroyOnLoad keeps the object and everything attached to it alive across
                // scene changes, so coroutines started on the helper keep running.
                Object.DontDestroyOnLoad(eternalObj);

                GameVariable.tips = GameAuxiliary.getPrefabGlobal("TipsRoot");
                GameVariable.tips.name = "tipsRoot";
                GameVariable.tips.AddComponent<UGUIUtilTips>();
                Object.DontDestroyOnLoad(GameVariable.tips);
            }

            return eternalObj;
        }

        public static BriraTroHelper getMonoHelper()
        {
            getInstance();
            return monoHelper;
        }
    }
}
