// Stand-in for the GameAnalytics plug-in (analytics service): each design event is printed and
// nothing is sent.
using System;
using UnityEngine;

public static class GA
{
	public static GA_API API = new GA_API();

	public class GA_API
	{
		public GA_Design Design = new GA_Design();
	}

	public class GA_Design
	{
		public void NewEvent(string eventName) { Console.WriteLine("[analytics] " + eventName); }
		public void NewEvent(string eventName, float eventValue) { Console.WriteLine("[analytics] " + eventName + " " + eventValue); }
		public void NewEvent(string eventName, Vector3 trackPosition) { Console.WriteLine("[analytics] " + eventName + " at " + trackPosition); }
	}
}
