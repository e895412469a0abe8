// Stand-in for Unity's Material: keeps the colour a renderer is tinted with.
namespace UnityEngine {

	public class Material : Object {

		public Color color { get; set; } = Color.white;
	}
}
