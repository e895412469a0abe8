// Stand-in for Unity's Renderer: keeps whether it is shown and its own material; it draws nothing.
namespace UnityEngine {

	public class Renderer : Component {

		private Material ownMaterial;

		public bool enabled { get; set; } = true;

		/// <summary>This renderer's own material, made on first use.</summary>
		public Material material {
			get {
				if (ownMaterial == null)
					ownMaterial = new Material();
				return ownMaterial;
			}
			set { ownMaterial = value; }
		}
	}
}
