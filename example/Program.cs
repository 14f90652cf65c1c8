// The start: builds the scene named on the command line and runs it from commands on standard input.
// UPLOAD_URL points SaveData at the upload server; DATA_PATH is the app's persistentDataPath.
using UnityEngine;

if (args.Length != 1 || !Session.Scenes.Contains(args[0]))
{
    Console.Error.WriteLine("usage: Example " + string.Join("|", Session.Scenes));
    return 2;
}
var uploadUrl = Environment.GetEnvironmentVariable("UPLOAD_URL") ?? "http://localhost:5080/upload";
var dataPath = Environment.GetEnvironmentVariable("DATA_PATH") is string path ? Path.GetFullPath(path) : Application.persistentDataPath;
var session = new Session(args[0], uploadUrl, dataPath);
Console.WriteLine(session.Report());
string line;
while (!session.Quit && (line = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected)
        Console.WriteLine("> " + line);
    var result = session.Run(line);
    if (result != null)
        Console.WriteLine(result);
}
Console.WriteLine(session.Quit ? "the app quit" : "end of input");
return 0;
