// Part of the stand-in for the phone: the console program. It creates the app, shows its screen
// and carries out the commands read from standard input, one a line, until quit or the end.
using System;
using ConsoleHost;

Platform.Init();
var screen = Screen.Start(() => new LanmeVex.App());
Console.Write(screen.Execute("show"));

string line;
while (!screen.HasQuit && (line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith("#"))
        continue;
    Console.WriteLine();
    Console.WriteLine("> " + line);
    Console.Write(screen.Execute(line));
}
