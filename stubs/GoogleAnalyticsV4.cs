// Stand-in for the Google Analytics plugin (GoogleAnalyticsV4). Nothing is sent: the screen logged is
// printed and kept.
using System;

public class GoogleAnalyticsV4 {

	private static readonly GoogleAnalyticsV4 instance = new GoogleAnalyticsV4 ();

	public string loggedScreen;

	public static GoogleAnalyticsV4 getInstance () {
		return instance;
	}

	public void LogScreen (string title) {
		loggedScreen = title;
		Console.WriteLine ("GoogleAnalyticsV4.LogScreen " + title);
	}
}
