namespace GooglePlayGames.BasicApi.SavedGame
{
  /// <summary>
  /// The source location to load saved game data from.
  /// </summary>
  public enum DataSource
  {
    /// <summary>
    /// Cached data may be returned without a round trip. ReadNetworkOnly skips the cache.
    /// </summary>
    ReadCacheOrNetwork = 0,
    ReadNetworkOnly = 1
  }

  /// <summary>
  /// Defines strategies to be used for resolving conflicting snapshot versions.
  /// </summary>
  public enum ConflictResolutionStrategy
  {
    UseLongestPlaytime = 0,
    UseOriginal = 1,
    UseUnmerged = 2,
  }

  /// <summary>
  /// status codes for operations on Saved Games.
  /// </summary>
  public enum SavedGameRequestStatus
  {
    /// <summary>
    /// Success is the only positive code and every error is negative, so a sign check separates
    /// them.
    /// </summary>
    Success = 1,
    TimeoutError = -1,
    InternalError = -2,
    AuthenticationError = -3,

    /// <summary>
    /// The request did not contain enough information.
    /// </summary>
    BadInputError = -4,
  }

  /// <summary>
  /// Status codes for the saved game selector UI.
  /// </summary>
  public enum SelectUIStatus
  {
    /// <summary>
    /// Both positive codes are non-error outcomes. Closing the selector is not treated as a
    /// failure.
    /// </summary>
    SavedGameSelected = 1,
    UserClosedUI = 2,
    InternalError = -1,
    TimeoutError = -2,
    AuthenticationError = -3,

    /// <summary>
    /// The selector might return this if the max
    /// number of games to show was &lt; 1 or &gt; the
    /// maximum allowed.
    /// </summary>
    BadInputError = -4,
  }
}
