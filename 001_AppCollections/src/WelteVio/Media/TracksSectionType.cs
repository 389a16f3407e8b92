/*
 * Media categories with fixed int values from 0 to 15.
 */
namespace WelteVio.Media {
	public enum TracksSectionType : int {
		/// <summary>
		/// Unknown is zero, so an unset or default value reads as Unknown rather than any real
		/// category.
		/// </summary>
		Unknown           = 0,
		Audio             = 1,
		Video             = 2,
		HomeVideos        = 3,
		AudioAndVideo     = 4,
		Podcast           = 5,
		VideoPodcast      = 6,
		TVShow            = 7,
		Book              = 8,
		Audiobook         = 9,
		Ringtone          = 10,
		ItunesU           = 11,
		VoiceMemo         = 12,
		Voiceovers        = 13,
		RemoteVideos      = 14,
		MusicVideos       = 15,
	}
}
