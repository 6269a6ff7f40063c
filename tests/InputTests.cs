/*
 * xUnit tests that start the plug-in for one runtime through Program.Start, step it one frame per
 * set of held buttons through Program.Frame, and compare the whole shader array against the
 * expected slots.
 */
using System.Linq;
using Xunit;

public class InputTests
{
	// Runs the plug-in over the frames (buttons held in each) and checks, frame by frame, which
	// slots read 1; all others must read 0.
	static void Check(string runtime, params (string held, int[] ones)[] frames)
	{
		// VRInput is static, so this empties its held set; otherwise the last buttons of an
		// earlier Check would count as held before, and first-frame presses would not read as
		// down.
		VRInput.Step(new string[0]);
		VamInputServer.VamInputServer plugin = Program.Start(runtime);
		foreach ((string held, int[] ones) in frames)
		{
			// For ones {0, 4} this gives 1, 0, 0, 0, 1 and fifteen zeros, so the array must also
			// be exactly 20 long.
			float[] expected = Enumerable.Range(0, 20).Select(i => ones.Contains(i) ? 1f : 0f).ToArray();
			Assert.Equal(expected, Program.Frame(plugin, held));
		}
	}

	[Fact]
	public void SelectFillsSlotsZeroToFive()
	{
		Check("openvr", ("LeftHand.select", new[] { 0, 4 }), ("LeftHand.select RightHand.select", new[] { 1, 4, 5 }), ("", new[] { 2, 3 }), ("", new int[0]));
		Check("ovr", ("One", new[] { 0, 1, 4, 5 }), ("One", new[] { 4, 5 }), ("", new[] { 2, 3 }));
	}

	[Fact]
	public void GrabNavigateFillsSlotsSixToElevenButNotUnderPhysicsGrip()
	{
		Check("openvr", ("RightHand.grabNavigate", new[] { 7, 11 }), ("", new[] { 9 }));
		Check("ovr", ("PrimaryThumbstick", new[] { 6, 7, 10, 11 }), ("", new[] { 8, 9 }));
		Check("ovr-physicsgrip", ("One PrimaryThumbstick", new[] { 0, 1, 4, 5 }), ("", new[] { 2, 3 }));
	}

	[Fact]
	public void NoRuntimeReadsZero()
	{
		Check("none", ("LeftHand.select RightHand.grabNavigate One PrimaryThumbstick", new int[0]), ("", new int[0]));
	}
}
