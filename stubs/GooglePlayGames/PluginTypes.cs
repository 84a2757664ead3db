// Stand-ins for types of the Google Play Games plug-in that its files in src/GooglePlayGames name.
// Only so that those files compile: nothing calls them.
namespace GooglePlayGames.BasicApi {
	public interface OnStateLoadedListener {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {
	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}

namespace GooglePlayGames.Native.PInvoke {
	internal static class NativeCalls {
	}
}

namespace GooglePlayGames.Native.Cwrapper {
	internal static class Types {
	}
}
