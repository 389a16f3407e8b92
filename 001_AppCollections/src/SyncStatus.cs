/*
 * Sync progress states; the default value zero means Idle.
 */
namespace App.Collections {
	public enum SyncStatus {
		Idle,
		Running,
		Completed
	}
}
