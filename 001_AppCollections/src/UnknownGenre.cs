/*
 * Subclass of FallbackText whose GetDisplayText override returns the fixed label "Unknown Genre",
 * whatever text was passed in.
 */
namespace App.Collections {

	public sealed class UnknownGenre : FallbackText {

		public UnknownGenre() {
		}

		public UnknownGenre(string text)
			: base(text) {
		}

		protected override string GetDisplayText() {
			return "Unknown Genre";
		}

	}

}
