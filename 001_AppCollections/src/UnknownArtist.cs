/*
 * Subclass of FallbackText whose GetDisplayText override returns the fixed label "Unknown Artist",
 * whatever text was passed in.
 */
namespace App.Collections {

	public sealed class UnknownArtist : FallbackText {

		public UnknownArtist() {
		}

		public UnknownArtist(string text)
			: base(text) {
		}

		protected override string GetDisplayText() {
			return "Unknown Artist";
		}

	}

}
