// The start: plays the Unity host's part for one script of src/, on the engine stand-in in stubs/.
// It builds the script's scene with FadeInOut on a camera, runs the first frame, sends the player's
// message when one is given, runs the clock while a coroutine is pending or the screen fades (120
// seconds at most), and the stand-in prints what the engine would show.
//   dotnet run --project example -- <Script> [Message]
using System;
using System.Linq;
using UnityEngine;

var scripts = typeof(FadeInOut).Assembly.GetTypes()
	.Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && t.Namespace == null)
	.OrderBy(t => t.Name).ToList();
var type = scripts.Find(t => args.Length > 0 && t.Name == args[0]);
if (type == null) {
	Console.Error.WriteLine(args.Length == 0 ? "no script named" : $"src/ holds no script {args[0]}");
	Console.Error.WriteLine("usage: dotnet run --project example -- <Script> [Message]");
	Console.Error.WriteLine("scripts: " + string.Join(" ", scripts.Select(t => t.Name)));
	return 1;
}
Engine.Add<FadeInOut>();
var script = Engine.Add(type);
// In the level 11 scene the object that the call turns on carries the dialogue.
if (script is TelefonUPL11 call) Engine.Add<TelefonRazgovorL11>(call.DialgStart).Pause = call.Pause;
Engine.Run(Engine.Frame);
if (args.Length > 1) script.gameObject.SendMessage(args[1]);
float darkness;
do {
	darkness = Engine.Darkness;
	Engine.Run(Engine.Frame);
} while ((Engine.Pending || Engine.Darkness != darkness) && Engine.Now < 120);
return 0;
