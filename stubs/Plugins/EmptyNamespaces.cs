// Stand-in for outside libraries the game only names in using-directives (tweening, UI effects, coroutine timing, mobile ads): nothing from them is used.
// A namespace reaches a referencing project only through a type in it, so each holds one empty marker class.
namespace DG
{
    internal static class NamespaceMarker
    {
    }
}

namespace DG.Tweening
{
    internal static class NamespaceMarker
    {
    }
}

namespace Coffee.UIEffects
{
    internal static class NamespaceMarker
    {
    }
}

namespace MovementEffects
{
    internal static class NamespaceMarker
    {
    }
}

namespace GoogleMobileAds.Api
{
    internal static class NamespaceMarker
    {
    }
}
