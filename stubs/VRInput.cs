// Stand-in for the SteamVR and Oculus controller runtimes. Buttons are plain words, held in this
// frame or in the one before; the host steps one frame at a time.
using System.Collections.Generic;

public static class VRInput
{
	static HashSet<string> held = new HashSet<string>();
	static HashSet<string> before = new HashSet<string>();

	public static void Step(IEnumerable<string> buttons)
	{
		before = held;
		held = new HashSet<string>(buttons);
	}

	public static bool Get(string button)
	{
		return held.Contains(button);
	}

	public static bool GetDown(string button)
	{
		return held.Contains(button) && !before.Contains(button);
	}

	public static bool GetUp(string button)
	{
		return !held.Contains(button) && before.Contains(button);
	}
}

public static class OVRInput
{
	public enum Button
	{
		One,
		PrimaryThumbstick
	}

	public enum Controller
	{
		Touch
	}

	/// <summary>
	/// The controller argument is ignored in this stub, unlike OVRInput, where it limits which
	/// controller's button is read.
	/// </summary>
	public static bool Get(Button button, Controller controller)
	{
		return VRInput.Get(button.ToString());
	}

	public static bool GetDown(Button button, Controller controller)
	{
		return VRInput.GetDown(button.ToString());
	}

	public static bool GetUp(Button button, Controller controller)
	{
		return VRInput.GetUp(button.ToString());
	}
}

namespace Valve.VR
{
	public enum SteamVR_Input_Sources
	{
		LeftHand,
		RightHand
	}

	public class SteamVR_Action_Boolean
	{
		string name;

		public SteamVR_Action_Boolean(string name)
		{
			this.name = name;
		}

		public bool GetState(SteamVR_Input_Sources source)
		{
			return VRInput.Get(source + "." + name);
		}

		public bool GetStateDown(SteamVR_Input_Sources source)
		{
			return VRInput.GetDown(source + "." + name);
		}

		public bool GetStateUp(SteamVR_Input_Sources source)
		{
			return VRInput.GetUp(source + "." + name);
		}
	}
}
