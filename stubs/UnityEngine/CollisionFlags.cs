// Stand-in for Unity's CollisionFlags: which sides of a CharacterController touched something during a Move.
namespace UnityEngine {

	[System.Flags]
	public enum CollisionFlags {
		None = 0,
		Sides = 1,
		Above = 2,
		Below = 4
	}
}
