/*
 * Four edge detection mode choices with explicit values zero to three.
 */
using UnityEngine;

namespace UnitySampleAssets
{
	public enum EdgeDetectMode {
			TriangleDepthNormals = 0,
			RobertsCrossDepthNormals = 1,
			SobelDepth = 2,
			SobelDepthThin = 3,
	}
} // namespace UnitySampleAssets
