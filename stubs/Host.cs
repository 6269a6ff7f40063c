// Stand-in for the host game's plug-in API: only what the plug-in uses.
namespace MVR.FileManagement
{
}

public class MVRScript
{
	public virtual void Init()
	{
	}
}

public class SuperController
{
	public enum ThumbstickFunction
	{
		GrabNavigate,
		PhysicsGrip
	}

	public static SuperController singleton = new SuperController();
	public bool isOVR;
	public bool isOpenVR;
	public ThumbstickFunction oculusThumbstickFunction;
	public Valve.VR.SteamVR_Action_Boolean selectAction = new Valve.VR.SteamVR_Action_Boolean("select");
	public Valve.VR.SteamVR_Action_Boolean grabNavigateAction = new Valve.VR.SteamVR_Action_Boolean("grabNavigate");
}
