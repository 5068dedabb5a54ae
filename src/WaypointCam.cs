/*
 * Publishes its child transforms as a static waypoint array that FlyCam follows, drawing each as
 * spheres in the editor.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
	public static Transform[] waypoints;

	public Color WaypointsColor = new Color(1f, 0f, 0f, 1f);

	public bool draw = true;

	private void Awake()
	{
		// GetComponentsInChildren includes this object's own transform, so it becomes waypoint 0.
		waypoints = gameObject.GetComponentsInChildren<Transform>();
	}

	private void OnDrawGizmos()
	{
		if (draw)
		{
			waypoints = gameObject.GetComponentsInChildren<Transform>();
			foreach (Transform waypoint in waypoints)
			{
				Gizmos.color = WaypointsColor;
				Gizmos.DrawSphere(waypoint.position, 1f);
				Gizmos.color = WaypointsColor;
				Gizmos.DrawWireSphere(waypoint.position, 6f);
			}
		}
	}
}
