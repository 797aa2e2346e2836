/*
 * Chartboost SDK enums: the reasons an ad impression can fail, and the level categories used when
 * reporting player progress.
 */
namespace ChartboostSDK
{
	public enum CBImpressionError
	{
		Internal = 0,
		InternetUnavailable = 1,
		TooManyConnections = 2,
		WrongOrientation = 3,
		FirstSessionInterstitialsDisabled = 4,
		NetworkFailure = 5,
		NoAdFound = 6,
		/// <summary>
		/// Value 7 is skipped, so the codes are not contiguous.
		/// </summary>
		ImpressionAlreadyVisible = 8,
		NoHostActivity = 9,
		UserCancellation = 10,
		InvalidLocation = 11,
		VideoUnAvailable = 12,
		VideoIdMissing = 13,
		ErrorPlayingVideo = 14,
		InvalidResponse = 15,
		AssetsDownloadFailure = 16,
		ErrorCreatingView = 17,
		ErrorDisplayingView = 18,
	}

	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5,
	}
}
