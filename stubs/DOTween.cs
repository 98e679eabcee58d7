// Stand-in for the DOTween tween library (namespace DG.Tweening). The menu only names the namespace
// and calls nothing in it. Another assembly sees a namespace only through a type in it, so the
// library's main class stands here, empty.
namespace DG.Tweening {

	internal static class DOTween {
	}
}
