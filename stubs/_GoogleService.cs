// Stand-in for the leaderboard sign-in service: a leaderboard is only printed.

public static class _GoogleService {
	public static void ShowLeaderBoard (string id) {
		System.Console.WriteLine ("leaderboard " + id);
	}
}
