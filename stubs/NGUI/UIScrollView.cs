// Stand-in for the NGUI UI kit's UIScrollView and UIDragScrollView (no Unity here): a scrolled area and the marker that routes drags on a child to it.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
}
