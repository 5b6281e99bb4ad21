// Stand-in for DOTween: the scripts only import DG.Tweening and call nothing from it, so this
// file only declares the namespace.
namespace DG.Tweening
{
	public static class DOTween { }
}
