using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
  /// <summary>
  /// Defines read-only operations for saved game data metadata.
  /// </summary>
  public interface ISavedGameMetadata
  {
    /// <summary>
    /// Whether the saved game is open on the server or not.
    /// </summary>
    /// <value>Whether the saved game is open on the server or not.</value>
    bool IsOpen { get; }

    /// <summary>
    /// The filename of the saved game.
    /// </summary>
    /// <value>The filename of the saved game.</value>
    string Filename { get; }

    /// <summary>
    /// The description of the saved game.
    /// </summary>
    /// <value>The description of the saved game.</value>
    string Description { get; }

    /// <summary>
    /// Gets the cover image URL for the saved game.
    /// </summary>
    /// <value>The cover image URL for the saved game.</value>
    string CoverImageURL { get; }

    /// <summary>
    /// Gets the total time played in the saved game.
    /// </summary>
    /// <value>The total time played in the saved game.</value>
    TimeSpan TotalTimePlayed { get; }

    /// <summary>
    /// Gets the last modified timestamp.
    /// </summary>
    /// <value>The last modified timestamp.</value>
    DateTime LastModifiedTimestamp { get; }
  }
}
