// Stand-in for Unity's legacy ParticleEmitter: keeps whether it emits; it makes no particles.
namespace UnityEngine {

	public class ParticleEmitter : Component {

		public bool emit { get; set; } = true;
	}
}
