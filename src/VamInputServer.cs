/*
 * Each frame, samples the select and grab-navigate buttons of both VR controllers, turns each
 * reading into 1 or 0, and publishes the array to every shader as the global float array
 * InputDataArr. Six helper methods each take the Oculus (OVRInput) path or the OpenVR (SteamVR
 * action) path based on SuperController's runtime flags, and return false when neither is active.
 * Update writes them in a fixed order, so each array slot always holds the same signal.
 */
using UnityEngine;
using MVR.FileManagement;

namespace VamInputServer
{
	public class VamInputServer : MVRScript
	{
		public override void Init()
		{
			base.Init();
		}

		/// <summary>
		/// Slots 0–5 hold select and 6–11 hold grab-navigate, each as down, up and held pairs with
		/// left at the even index and right at the odd one; slots 12–19 are never written and stay
		/// 0.
		/// </summary>
		float[] inputDataArr = new float[20];
		/// <summary>
		/// The property ID is looked up once here rather than hashing the name every frame.
		/// </summary>
		int inputDataArrID = Shader.PropertyToID("InputDataArr");

        void Update()
        {
			inputDataArr[0] = GetSelectDown(Valve.VR.SteamVR_Input_Sources.LeftHand) ? 1 : 0;
			inputDataArr[1] = GetSelectDown(Valve.VR.SteamVR_Input_Sources.RightHand) ? 1 : 0;
			inputDataArr[2] = GetSelectUp(Valve.VR.SteamVR_Input_Sources.LeftHand) ? 1 : 0;
			inputDataArr[3] = GetSelectUp(Valve.VR.SteamVR_Input_Sources.RightHand) ? 1 : 0;
			inputDataArr[4] = GetSelectState(Valve.VR.SteamVR_Input_Sources.LeftHand) ? 1 : 0;
			inputDataArr[5] = GetSelectState(Valve.VR.SteamVR_Input_Sources.RightHand) ? 1 : 0;

			inputDataArr[6] = GetGrabNavigateDown(Valve.VR.SteamVR_Input_Sources.LeftHand) ? 1 : 0;
			inputDataArr[7] = GetGrabNavigateDown(Valve.VR.SteamVR_Input_Sources.RightHand) ? 1 : 0;
			inputDataArr[8] = GetGrabNavigateUp(Valve.VR.SteamVR_Input_Sources.LeftHand) ? 1 : 0;
			inputDataArr[9] = GetGrabNavigateUp(Valve.VR.SteamVR_Input_Sources.RightHand) ? 1 : 0;
			inputDataArr[10] = GetGrabNavigateState(Valve.VR.SteamVR_Input_Sources.LeftHand) ? 1 : 0;
			inputDataArr[11] = GetGrabNavigateState(Valve.VR.SteamVR_Input_Sources.RightHand) ? 1 : 0;

			// Unity fixes a global array's length at its first set, so shaders see 20 floats.
			Shader.SetGlobalFloatArray(inputDataArrID, inputDataArr);
		}

		/// <summary>
		/// Under OVR the source argument is ignored and the combined Touch controller is queried,
		/// so the left and right slots get the same value.
		/// </summary>
		bool GetSelectDown(Valve.VR.SteamVR_Input_Sources source)
		{
			if (SuperController.singleton.isOVR)
			{
				return OVRInput.GetDown(OVRInput.Button.One, OVRInput.Controller.Touch);
			}
			else if (SuperController.singleton.isOpenVR)
			{
				return SuperController.singleton.selectAction.GetStateDown(source);
			}

			return false;
		}

		bool GetSelectUp(Valve.VR.SteamVR_Input_Sources source)
		{
			if (SuperController.singleton.isOVR)
			{
				return OVRInput.GetUp(OVRInput.Button.One, OVRInput.Controller.Touch);
			}
			else if (SuperController.singleton.isOpenVR)
			{
				return SuperController.singleton.selectAction.GetStateUp(source);
			}

			return false;
		}

		bool GetSelectState(Valve.VR.SteamVR_Input_Sources source)
		{
			if (SuperController.singleton.isOVR)
			{
				return OVRInput.Get(OVRInput.Button.One, OVRInput.Controller.Touch);
			}
			else if (SuperController.singleton.isOpenVR)
			{
				return SuperController.singleton.selectAction.GetState(source);
			}

			return false;
		}

		bool GetGrabNavigateUp(Valve.VR.SteamVR_Input_Sources source)
		{
			if (SuperController.singleton.isOVR)
			{
				// When the Oculus thumbstick is set to PhysicsGrip, grab-navigate reads as false
				// even if the thumbstick is clicked.
				return SuperController.singleton.oculusThumbstickFunction != SuperController.ThumbstickFunction.PhysicsGrip && OVRInput.GetUp(OVRInput.Button.PrimaryThumbstick, OVRInput.Controller.Touch);
			}
			else if (SuperController.singleton.isOpenVR)
			{
				return SuperController.singleton.grabNavigateAction.GetStateUp(source);
			}

			return false;
		}

		bool GetGrabNavigateDown(Valve.VR.SteamVR_Input_Sources source)
		{
			if (SuperController.singleton.isOVR)
			{
				return SuperController.singleton.oculusThumbstickFunction != SuperController.ThumbstickFunction.PhysicsGrip && OVRInput.GetDown(OVRInput.Button.PrimaryThumbstick, OVRInput.Controller.Touch);
			}
			else if (SuperController.singleton.isOpenVR)
			{
				return SuperController.singleton.grabNavigateAction.GetStateDown(source);
			}

			return false;
		}

		bool GetGrabNavigateState(Valve.VR.SteamVR_Input_Sources source)
		{
			if (SuperController.singleton.isOVR)
			{
				return SuperController.singleton.oculusThumbstickFunction != SuperController.ThumbstickFunction.PhysicsGrip && OVRInput.Get(OVRInput.Button.PrimaryThumbstick, OVRInput.Controller.Touch);
			}
			else if (SuperController.singleton.isOpenVR)
			{
				return SuperController.singleton.grabNavigateAction.GetState(source);
			}

			return false;
		}
    }
}
