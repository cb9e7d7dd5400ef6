using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Builds scenes with the program's own builder and plays them with its commands; returns what was printed.
static class Player {
	public static string Start (string scene, params string[] commands) {
		return Said (() => Program.Build (scene)) + Do (commands);
	}
	public static string Do (params string[] commands) {
		return Said (() => {
			foreach (string c in commands)
				Program.Do (c);
		});
	}
	public static string Said (System.Action act) {
		var w = new StringWriter ();
		System.Console.SetOut (w);
		act ();
		return w.ToString ();
	}
	public static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }
}
