// The start: does the engine's part for the first scene, the splash, and runs 3 s of frames.
using System;
using UnityEngine;

Application.LoadLevel ("splash");
new GameObject ("splash").AddComponent<Splash> ();
Console.WriteLine ("Loaded level: " + Application.loadedLevelName);
PlayerLoop.Run (3f);
Console.WriteLine ("Loaded level: " + Application.loadedLevelName);
