/*
 * Keeps a static stack of UI root objects. pushScene sets a non-null object's active state (hidden
 * by default) and pushes it. popScene removes the top object and reactivates it, and peek returns
 * the top without changing it. MainUI is a stored reference that showMainUi pushes with the given
 * visibility.
 */
using UnityEngine;
using System.Collections.Generic;

namespace WW
{
    public class SceneManagers
    {
        private static Stack<GameObject> scenes = new Stack<GameObject>();

        public static void pushScene(GameObject gameObject, bool isActive = false)
        {
            if (gameObject != null)
            {
                gameObject.SetActive(isActive);
                scenes.Push(gameObject);
            }
        }

        public static GameObject popScene()
        {
            // Pop and Peek throw InvalidOperationException when the stack is empty.
            GameObject scene = scenes.Pop();
            scene.SetActive(true);
            return scene;
        }

        private static GameObject mainUI;

        public static GameObject MainUI
        {
            get { return mainUI; }
            set { mainUI = value; }
        }

        public static GameObject peek()
        {
            return scenes.Peek();
        }

        public static void showMainUi(bool isShow)
        {
            // Every call pushes mainUI again, so repeated calls leave several entries for the same
            // object.
            if (MainUI != null)
                pushScene(mainUI, isShow);
        }
    }
}
