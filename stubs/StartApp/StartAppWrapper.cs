/*
 * Stand-in for the StartApp ads plug-in: no ad server, loadAd loads one ad at once, and a shown ad is
 * reported as a log line.
 */
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void loadAd ()
		{
			loaded = true;
		}

		public static void showAd ()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log ("ad shown: StartApp");
		}

		// The back key shows a loaded ad in place of leaving the game.
		public static bool onBackPressed (string gameObjectName)
		{
			if (!loaded)
				return false;
			showAd ();
			return true;
		}
	}
}
