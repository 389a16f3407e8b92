/*
 * Holds the mutable state of one sync run for other code to read and update: its status, the
 * cancel and failure flags, item counters, byte totals, the current item's name, section and
 * artwork, and a per-section count of uploaded items. The constructor sets the starting values.
 * UpdateCanContinue then turns the free and remaining byte counts into the CanContinue flag, so
 * callers should set both counts before calling it.
 */
using System.Collections.Generic;
namespace DeviceConfig
{
    public class SyncSession
    {
        private App.Collections.SyncStatus sessionState;
        private bool syncCanceled;
        private bool uploadFailed;
        private bool syncTerminatedByWrongHash;
        private bool canContinue;

        private uint uploadedItemsCount;
        private uint processingItemNumber;
        private uint totalItemsCount;
        private string currentProcessedItemName; WelteVio.Media.TracksSectionType currentProcessedSectionType; ulong wrottenBytesCount; ulong remainingBytesToUpload; ulong deviceTotalByteSize; 
        /// <summary>
        /// The constructor never assigns this, so it stays 0 until a caller sets it, and until then
        /// UpdateCanContinue always yields false.
        /// </summary>
        ulong deviceFreeByteSize;
        private WelteVio.Media.TracksSectionType syncedDatasType;


        private byte[] currentItemArtwork;
        /// <summary>
        /// Maps each section type to a count of uploaded items; the constructor seeds it with
        /// exactly ten section types, each at zero.
        /// </summary>
        private bool isNewArtwork; private Dictionary<WelteVio.Media.TracksSectionType, uint> uploadedItemsData;
        /// <summary>
        /// Only the device's total size comes from the caller. Every flag starts false and the
        /// status starts at Idle.
        /// </summary>
        public SyncSession(ulong totalByteSize)
        { UploadedItemsData = new Dictionary<WelteVio.Media.TracksSectionType, uint>() { { WelteVio.Media.TracksSectionType.Audio, 0 }, { WelteVio.Media.TracksSectionType.Voiceovers, 0 }, { WelteVio.Media.TracksSectionType.Audiobook, 0 },
            { WelteVio.Media.TracksSectionType.TVShow, 0 }, { WelteVio.Media.TracksSectionType.Podcast, 0 }, { WelteVio.Media.TracksSectionType.Ringtone, 0 }, { WelteVio.Media.TracksSectionType.Video, 0 }, { WelteVio.Media.TracksSectionType.VoiceMemo, 0 }, { WelteVio.Media.TracksSectionType.RemoteVideos, 0 }, { WelteVio.Media.TracksSectionType.MusicVideos, 0 }
        }; DeviceTotalByteSize = totalByteSize;
            SessionState = App.Collections.SyncStatus.Idle;
            SyncTerminatedByWrongHash = false; UploadFailed = false;
            // The item number starts at 1, while the byte counters below start at 0.
            SyncCanceled = false; ProcessingItemNumber = 1;
            RemainingBytesToUpload = 0;

            WrottenBytesCount = 0;
        }
        public App.Collections.SyncStatus SessionState { get { return sessionState; } set { sessionState = value; } } public bool SyncCanceled { get { return syncCanceled; } set { syncCanceled = value; } } public bool UploadFailed { get { return uploadFailed; } set { uploadFailed = value; } } public bool SyncTerminatedByWrongHash { get { return syncTerminatedByWrongHash; } set { syncTerminatedByWrongHash = value; } }
        public bool CanContinue { get { return canContinue; } set { canContinue = value; } } public uint UploadedItemsCount { get { return uploadedItemsCount; } set { uploadedItemsCount = value; } }

        public uint ProcessingItemNumber { get { return processingItemNumber; } set { processingItemNumber = value; } } public uint TotalItemsCount { get { return totalItemsCount; } set { totalItemsCount = value; } } public string CurrentProcessedItemName { get { return currentProcessedItemName; } set { currentProcessedItemName = value; } } public WelteVio.Media.TracksSectionType CurrentProcessedSectionType { get { return currentProcessedSectionType; } set { currentProcessedSectionType = value; } } public ulong WrottenBytesCount { get { return wrottenBytesCount; } set { wrottenBytesCount = value; } }


        public ulong RemainingBytesToUpload { get { return remainingBytesToUpload; } set { remainingBytesToUpload = value; } } public ulong DeviceTotalByteSize { get { return deviceTotalByteSize; } set { deviceTotalByteSize = value; } } public ulong DeviceFreeByteSize { get { return deviceFreeByteSize; } set { deviceFreeByteSize = value; } }

        public WelteVio.Media.TracksSectionType SyncedDatasType { get { return syncedDatasType; } set { syncedDatasType = value; } }


        /// <summary>
        /// Assigning UploadedItemsData swaps out the whole dictionary, so the ten zeroed entries
        /// from the constructor are lost unless the new dictionary has them.
        /// </summary>
        public byte[] CurrentItemArtwork { get { return currentItemArtwork; } set { currentItemArtwork = value; } } public bool IsNewArtwork { get { return isNewArtwork; } set { isNewArtwork = value; } } public Dictionary<WelteVio.Media.TracksSectionType, uint> UploadedItemsData { get { return uploadedItemsData; } set { uploadedItemsData = value; } }
        /// <summary>
        /// CanContinue is only refreshed when this is called; setting the byte counts alone does
        /// not change it.
        /// </summary>
        public void UpdateCanContinue()
        {
            // The comparison is strict, so equal values yield false: free 500 with remaining 500
            // gives false, and free 501 gives true.
            CanContinue = DeviceFreeByteSize > RemainingBytesToUpload;
        }
    }
}
