/*
 * Gives each component type T one shared instance that survives scene loads. The Instance getter
 * resolves lazily: the cached static, then any object of type T already in the scene, then a new
 * hidden GameObject carrying T. Awake registers the first instance to wake and destroys the
 * GameObject of any later one, so a subclass that overrides Awake has to call this one to keep
 * that behaviour.
 */
using UnityEngine;

public class MB_Singleton<T> : MonoBehaviour where T : Component
{
    //静态对象(实例都有的)
    private static T _instance = null;
    public static T Instance
    {
        //采用延时实例化 (在使用时才实例化 不使用不实例化 这样不会像 饿汉式那样设计一加载进来就实例化)
        get
        {
            //如果我们实例没有实例化的话
            if (_instance == null)
            {
                //通过类型去找一下
                _instance = FindObjectOfType(typeof(T)) as T;

                //如果类型查找没有实例化的话
                if (_instance == null)
                {
                    GameObject obj = new GameObject();
                    //让我们的单例 不要出现在unity的层级里面
                    obj.hideFlags = HideFlags.HideAndDontSave;

                    //挂上真实的脚本组件
                    _instance = obj.AddComponent(typeof(T)) as T;
                }

            }
            return _instance;
        }
    }

    public virtual void Awake()
    {
        //在我们切换场景的时候不会被移除
        DontDestroyOnLoad(this.gameObject);

        //当我们自身确实是这个类型的游戏对象的话 并且实例为null 
        if (_instance == null)
        {
            _instance = this as T;
        }
        //当我们实例不为空 并且还存在一个我们自身挂载了该脚本的游戏对象的话 自身脚本直接移除
        else if (_instance != this as T)
        {
            // Removes the whole GameObject, not only this component, so anything else attached to
            // the duplicate goes with it.
            Destroy(this.gameObject);
        }
    }
}
