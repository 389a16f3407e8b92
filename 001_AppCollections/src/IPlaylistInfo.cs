/*
 * Getter-only contract for a playlist entry's id, title, tags, description, size and date added.
 */
namespace App.Collections {
	
	internal interface IPlaylistInfo {
		long GetTrackId();
		string GetTitle();
		System.Collections.Generic.List<string> GetTags();
		string GetDescription();
		long GetFileSize();
		System.DateTime GetDateAdded();
	}
}
