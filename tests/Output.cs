using System;
using System.IO;
using Xunit;

// The tests share the engine's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Output
{
	/// <summary>
	/// What the stand-ins write to standard output while the action runs.
	/// </summary>
	public static string Of(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString().Replace("\r", "");
	}
}
