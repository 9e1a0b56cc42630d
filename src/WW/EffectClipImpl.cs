/*
 * Computes a normalized clip rectangle for effects placed under a UIPanel. Start calls Reset. When
 * a root panel is assigned and the UI camera object is found by its scene path, Reset measures the
 * panel's clip region relative to that camera and stores each edge as a fraction of half the
 * window size. It then passes its own game object to ExcuteChild.
 */
using UnityEngine;

namespace WW
{
    public class EffectClipImpl : MonoBehaviour
    {
        /// <summary>
        /// Edges default to -10 and +10 on each axis, and they keep these values whenever Reset
        /// returns early because the panel or the camera is missing.
        /// </summary>
        private float m_MinX = -10;
        private float m_MinY = -10;
        private float m_MaxX = 10;
        private float m_MaxY = 10;

        public UIPanel m_RootPanel;

        private void Start()
        {
            Reset();
        }

        public void Reset()
        {
            if (m_RootPanel != null)
            {
                GameObject uiCamera = GameObject.Find("UI/UIRoot(Clone)/UICamera(Clone)");
                if (uiCamera != null)
                {
                    // The clip centre is the panel position in the camera's local space, plus the
                    // base clip region's centre, plus the clip offset.
                    Vector3 offset = uiCamera.transform.InverseTransformPoint(m_RootPanel.transform.position);
                    offset += new Vector3(m_RootPanel.baseClipRegion.x, m_RootPanel.baseClipRegion.y, 0);
                    offset += new Vector3(m_RootPanel.clipOffset.x, m_RootPanel.clipOffset.y, 0);

                    Vector2 virualResolution = m_RootPanel.GetViewSize();
                    Vector2 clipSoftness = m_RootPanel.clipSoftness;
                    // The clip size is the view size reduced by half the softness on each axis.
                    Vector2 clipValue = virualResolution - clipSoftness * 0.5f;

                    Vector2 windowSize = m_RootPanel.GetWindowSize();
                    float w = windowSize.x;
                    float h = windowSize.y;


                    // Each edge is the distance from the screen centre divided by half the window
                    // size. Example: clipValue.x 800, offset.x 100 and w 1000 give MinX =
                    // -(400-100)/500 = -0.6 and MaxX = (400+100)/500 = 1.0.
                    m_MinX = -(float)(clipValue.x * 0.5f - offset.x) / (w * 0.5f);
                    m_MinY = -(float)(clipValue.y * 0.5f - offset.y) / (h * 0.5f);
                    m_MaxX = +(float)(clipValue.x * 0.5f + offset.x) / (w * 0.5f);
                    m_MaxY = +(float)(clipValue.y * 0.5f + offset.y) / (h * 0.5f);


                    ExcuteChild(gameObject);
                }
            }
        }

        private void ExcuteChild(GameObject go)
        {

        }
    }
}
