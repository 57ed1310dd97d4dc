// The example host: starts the game on a save folder and reads the player's commands on standard input.
//   dotnet run --project example -- SAVE_FOLDER [wifi|mobile|none]
using System;
using UnityEngine;

string save = args.Length > 0 ? args[0] : "save";
string network = args.Length > 1 ? args[1] : "wifi";
Scene.Start(save, network == "mobile" ? NetworkReachability.ReachableViaCarrierDataNetwork
    : network == "none" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork);
Console.Write(Scene.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim() == "") continue;
    Console.WriteLine("> " + line);
    try
    {
        Console.Write(Scene.Run(line));
    }
    catch (Exception e)
    {
        Console.WriteLine("exception: " + e);
    }
}
