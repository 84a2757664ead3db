namespace GooglePlayGames.BasicApi.SavedGame
{
  /// <summary>
  /// Provided by the client to resolve any conflict that may occur when saving games.
  /// </summary>
  public interface IConflictResolver
  {
    /// <summary>
    /// Result of resolving a conflict, which one of the
    /// current metadata is chosen to win.  This will
    /// also replace the contents of the saved game
    /// with the original contents of this metadata
    /// in the case of UseOriginal, or the contents of
    /// the unmerged data in the case of 'UseUnmerged'.
    /// </summary>
    /// <param name="chosenMetadata.">The chosen current metadata.</param>
    void ChooseMetadata(ISavedGameMetadata chosenMetadata);
  }
}
