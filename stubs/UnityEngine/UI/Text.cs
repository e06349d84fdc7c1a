// Stand-in for UnityEngine.UI, which ButtonScript.cs imports but doesn't call; its widgets are NGUI's.
namespace UnityEngine.UI
{
	public class Text : Behaviour { }
}
