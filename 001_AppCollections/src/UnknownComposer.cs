/*
 * Subclass of FallbackText whose GetDisplayText override returns the fixed label "Unknown
 * Composer", whatever text was passed in.
 */
namespace App.Collections {

	public sealed class UnknownComposer : FallbackText {

		public UnknownComposer() {
		}

		public UnknownComposer(string text)
			: base(text) {
		}

		protected override string GetDisplayText() {
			return "Unknown Composer";
		}

	}

}
