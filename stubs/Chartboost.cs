// A plain stand-in for the Chartboost ad service, which can't be had here: it shows no ad and writes
// a line that one was asked for.
using System;

namespace Chartboost
{
	public static class CBBinding
	{
		public static void init () { }
		public static void showInterstitial (string location) { Console.WriteLine("ad service: interstitial asked for at " + location + ", none shown"); }
	}
}
