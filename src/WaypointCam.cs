using UnityEngine;

public class WaypointCam : MonoBehaviour
{
	public static Transform[] waypoints;

	public Color WaypointsColor = new Color(1f, 0f, 0f, 1f);

	public bool draw = true;

	private void Awake()
	{
		// GetComponentsInChildren also returns this object's own transform, so it counts as a
		// waypoint.
		waypoints = base.gameObject.GetComponentsInChildren<Transform>();
	}

	private void OnDrawGizmos()
	{
		if (draw)
		{
			// Re-read on every gizmo draw so edited children show, overwriting the shared static
			// array.
			waypoints = base.gameObject.GetComponentsInChildren<Transform>();
			Transform[] array = waypoints;
			foreach (Transform transform in array)
			{
				Gizmos.color = WaypointsColor;
				Gizmos.DrawSphere(transform.position, 1f);
				Gizmos.color = WaypointsColor;
				Gizmos.DrawWireSphere(transform.position, 6f);
			}
		}
	}
}
