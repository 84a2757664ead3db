/*
 * Declares the native client contract for loading and updating state by integer slot, with
 * completion reported to an OnStateLoadedListener.
 */
namespace GooglePlayGames.Native
{
  using GooglePlayGames.BasicApi;
  using GooglePlayGames.BasicApi.Multiplayer;
  using GooglePlayGames.BasicApi.SavedGame;
  using GooglePlayGames.Native.PInvoke;
  using Types = GooglePlayGames.Native.Cwrapper.Types;

  internal interface AppStateClient
  {
    void LoadState(int slot, OnStateLoadedListener listener);

    void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
  }
}
