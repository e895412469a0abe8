// Stand-in for Unity's Texture: the base of image assets; it holds no pixels.
namespace UnityEngine {

	public class Texture : Object {
	}
}
