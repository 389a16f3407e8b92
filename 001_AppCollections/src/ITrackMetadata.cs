/*
 * Read-only accessors for one track's text fields, track number, explicit flag, section type, file
 * size and date added.
 */
namespace App.Collections {
	internal interface ITrackMetadata {
		/// <summary>
		/// Id, title, description, size and date getters share IPlaylistInfo's signatures.
		/// </summary>
		long GetTrackId ( );
		string GetTitle ( );
		string GetArtist ( );
		string GetAlbum ( );
		string GetGenre ( );
		string GetComposer ( );
		string GetComment ( );
		string GetKind ( );
		string GetFilePath ( );
		string GetLocation ( );
		string GetSortKey ( );
		string GetDisplayName ( );
		int GetTrackNumber ( );
		bool IsExplicit ( );
		WelteVio.Media.TracksSectionType GetSectionType ( );
		string GetDescription ( );
		long GetFileSize ( );
		System.DateTime GetDateAdded ( );
	}
}
