// Stand-in for the analytics SDK, which sends each event to its server: here an event is written to
// standard output as one line, its name and then each field as key=value in the order added.
using System;
using System.Collections.Generic;
using System.Text;

public static class BELNERENProvider
{
	public static void SendEvent(string eventName, Dictionary<string, string> fields)
	{
		StringBuilder line = new StringBuilder(eventName);
		foreach(KeyValuePair<string, string> field in fields)
		{
			line.Append(' ').Append(field.Key).Append('=').Append(field.Value);
		}
		Console.WriteLine(line);
	}
}
