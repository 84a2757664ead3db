/*
 * Callback signature that receives a multiplayer invitation and a flag saying whether to
 * auto-accept it.
 */
namespace GooglePlayGames.BasicApi
{
  public delegate void InvitationReceivedDelegate(
      GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
      bool shouldAutoAccept);
}
