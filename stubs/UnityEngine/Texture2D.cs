// Stand-in for Unity's Texture2D: a 2-D image asset that keeps only its name and size.
namespace UnityEngine {

	public class Texture2D : Texture {

		public int width { get; private set; }
		public int height { get; private set; }

		/// <summary>A blank placeholder, as Resources.Load returns for art.</summary>
		public Texture2D () {
		}

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}
}
