namespace GooglePlayGames.BasicApi.SavedGame
{
  /// <summary>
  /// Invoked when a conflict between two versions of a saved game has to be resolved.
  /// </summary>
  public delegate void ConflictCallback(
      IConflictResolver resolver,
      ISavedGameMetadata original,
      byte[] originalData,
      ISavedGameMetadata unmerged,
      byte[] unmergedData);
}
