// Stand-in for Unity's shader globals: keeps a copy of each global array by id, so the host can
// read back what shaders would see.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Shader
	{
		static List<string> names = new List<string>();
		static Dictionary<int, float[]> arrays = new Dictionary<int, float[]>();

		public static int PropertyToID(string name)
		{
			if (!names.Contains(name))
			{
				names.Add(name);
			}
			return names.IndexOf(name);
		}

		public static void SetGlobalFloatArray(int id, float[] values)
		{
			arrays[id] = (float[])values.Clone();
		}

		public static float[] GetGlobalFloatArray(string name)
		{
			return arrays[PropertyToID(name)];
		}
	}
}
