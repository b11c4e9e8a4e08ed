using System;
using System.IO;
using Xunit;

// The tests share the engine's static state, so they run one after another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Output {

	// What the stand-ins print while the action runs.
	public static string Of (Action action) {
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		action ();
		return log.ToString ();
	}
}
