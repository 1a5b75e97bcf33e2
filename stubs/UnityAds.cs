// Stand-in for the rewarded-video ad network: every ad is shown at once and watched to the end.
namespace UnityEngine.Advertisements {

	public enum ShowResult {
		Finished
	}

	public class ShowOptions {
		public System.Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static void Show (string placementId, ShowOptions options) {
			System.Console.WriteLine ("ad " + placementId);
			options.resultCallback (ShowResult.Finished);
		}
	}
}
