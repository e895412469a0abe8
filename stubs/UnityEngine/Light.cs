// Stand-in for Unity's Light: keeps its settings; it lights nothing.
namespace UnityEngine {

	public class Light : Behaviour {

		public LightShadows shadows { get; set; }
		public float intensity { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
	}
}
