// Stand-in for Unity's MonoBehaviour: the base of the game's scripts, whose Awake, Start, Update... the engine calls by name.
namespace UnityEngine {

	public class MonoBehaviour : Behaviour {

		internal bool awoken;
		internal bool started;
		/// <summary>True between an OnEnable call and the matching OnDisable.</summary>
		internal bool live;
	}
}
