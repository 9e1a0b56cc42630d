/*
 * Vertical form of LoopScrollRect: it measures items by height and maps the scroll axis to y. In
 * UpdateItems it adds or removes cells at both ends so the content just covers the viewport.
 */
using UnityEngine;

namespace UnityEngine.UI {
    [AddComponentMenu("UI/Loop Vertical Scroll Rect", 51), DisallowMultipleComponent]
    public class LoopVerticalScrollRect : LoopScrollRect {
        /// <summary>
        /// An item's extent is the spacing plus the grid cell height, or plus the item's preferred
        /// height when there is no grid: spacing 5 and cell height 100 give 105.
        /// </summary>
        protected override float GetSize(RectTransform item) {
            float num = contentSpacing;

            if (m_GridLayout != null)
                num += m_GridLayout.cellSize.y;
            else
                num += LayoutUtility.GetPreferredHeight(item);

            return num;
        }

        protected override float GetDimension(Vector2 vector) {
            return vector.y;
        }

        protected override Vector2 GetVector(float value) {
            return new Vector2(0, value);
        }

        protected override void Awake() {
            base.Awake();

            directionSign = -1;
            GridLayoutGroup layout = content.GetComponent<GridLayoutGroup>();

            if (layout != null) {
                GridLayoutGroup.Constraint cons = layout.constraint;
            }
        }

        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds) {
            bool changed = false;
            // Bottom edge: cells are added at the end while the view reaches below the content,
            // and totalSize offsets the unchanged contentBounds. Example with min y values: view
            // -500, content -300, item size 105. Two cells are added, since -500 < -405 is true
            // and -500 < -510 is false.
            if (viewBounds.min.y < contentBounds.min.y) {
                float size = NewItemAtEnd();
                float totalSize = size;
                // A size of 0 means nothing was added, which ends the loop.
                while (size > 0 && viewBounds.min.y < contentBounds.min.y - totalSize) {
                    size = NewItemAtEnd();
                    totalSize += size;
                }

                if (totalSize > 0) changed = true;
            }
            else if (viewBounds.min.y > contentBounds.min.y + threshold) {
                float size = DeleteItemAtEnd();
                float totalSize = size;
                while (size > 0 && viewBounds.min.y > contentBounds.min.y + threshold + totalSize) {
                    size = DeleteItemAtEnd();
                    totalSize += size;
                }

                if (totalSize > 0) changed = true;
            }

            // The top edge mirrors the bottom, using NewItemAtStart and DeleteItemAtStart against
            // max.y.
            if (viewBounds.max.y > contentBounds.max.y) {
                float size = NewItemAtStart();
                float totalSize = size;
                while (size > 0 && viewBounds.max.y > contentBounds.max.y + totalSize) {
                    size = NewItemAtStart();
                    totalSize += size;
                }

                if (totalSize > 0) changed = true;
            }
            else if (viewBounds.max.y < contentBounds.max.y - threshold) {
                float size = DeleteItemAtStart();
                float totalSize = size;
                while (size > 0 && viewBounds.max.y < contentBounds.max.y - threshold - totalSize) {
                    size = DeleteItemAtStart();
                    totalSize += size;
                }

                if (totalSize > 0) changed = true;
            }

            return changed;
        }
    }
}
