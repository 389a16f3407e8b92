namespace App.Collections {

	/// <summary>
	/// Shows the text given, or the label of the derived class when none was given.
	/// </summary>
	public abstract class FallbackText {

		private readonly string text;

		protected FallbackText() {
		}

		protected FallbackText(string text) {
			this.text = text;
		}

		protected abstract string GetDisplayText();

		public override string ToString() {
			return string.IsNullOrEmpty(text) ? GetDisplayText() : text;
		}

	}

}
