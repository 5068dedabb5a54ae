/*
 * Flies this object around the shared waypoint list from WaypointCam, turning smoothly toward the
 * current point while always moving along its own forward axis.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour
{
	private int currentWaypoint;

	public float rotateSpeed = 1f;

	public float moveSpeed = 10f;

	public float magnitudeMax = 10f;

	private void Update()
	{
		if (WaypointCam.waypoints.Length > 0)
		{
			Vector3 localTarget = transform.InverseTransformPoint(WaypointCam.waypoints[currentWaypoint].position);
			Vector3 targetPosition = WaypointCam.waypoints[currentWaypoint].position;
			Quaternion rotation = Quaternion.LookRotation(targetPosition - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			transform.position += forward * moveSpeed * Time.deltaTime;
			// localTarget is the offset in this object's space; once it is within magnitudeMax the
			// index advances, wrapping to 0 after the last point so the route loops.
			if (localTarget.magnitude < magnitudeMax)
			{
				currentWaypoint++;
				if (currentWaypoint >= WaypointCam.waypoints.Length)
				{
					currentWaypoint = 0;
				}
			}
		}
	}
}
