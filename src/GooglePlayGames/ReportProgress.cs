using GooglePlayGames.BasicApi;
using System;

namespace GooglePlayGames
{
    /// <summary>
    /// Defines the report progress operation delegated used internally when building game services.
    /// </summary>
    /// <param name="id">The achievement/leaderboard to report progress.</param>
    /// <param name="progress">The progress to report.</param>
    /// <param name="callback">The callback to invoke when the operation is finished reporting progress.</param>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
