// Plays the host's part: sets up the runtime that the argument names (openvr, ovr,
// ovr-physicsgrip or none), starts the plug-in, then steps one frame for each line of standard
// input (the buttons held) and prints InputDataArr.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static VamInputServer.VamInputServer Start(string runtime)
	{
		SuperController.singleton = new SuperController();
		SuperController.singleton.isOpenVR = runtime == "openvr";
		SuperController.singleton.isOVR = runtime.StartsWith("ovr");
		if (runtime == "ovr-physicsgrip")
		{
			SuperController.singleton.oculusThumbstickFunction = SuperController.ThumbstickFunction.PhysicsGrip;
		}
		VamInputServer.VamInputServer plugin = new VamInputServer.VamInputServer();
		plugin.Init();
		return plugin;
	}

	public static float[] Frame(VamInputServer.VamInputServer plugin, string held)
	{
		VRInput.Step(held.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		typeof(VamInputServer.VamInputServer).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
		return Shader.GetGlobalFloatArray("InputDataArr");
	}

	static void Main(string[] args)
	{
		VamInputServer.VamInputServer plugin = Start(args[0]);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(string.Join(" ", Frame(plugin, line)));
		}
	}
}
