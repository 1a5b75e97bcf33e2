// Stand-in for the full-page ad service: an ad is only printed.

public class FullPageAdScript {
	public static FullPageAdScript instance = new FullPageAdScript ();

	public void ShowAd () {
		System.Console.WriteLine ("full-page ad");
	}
}
