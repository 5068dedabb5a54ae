// Stand-in for the Unity engine (not the engine): physics bodies and colliders, and the devices
// (camera, sound, light, particles, renderers, animation) reduced to the values they keep.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Acceleration = 5 }

	public enum RigidbodyInterpolation { None = 0, Interpolate = 1 }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float drag, angularDrag = 0.05f, mass = 1;
		public bool isKinematic, useGravity = true;
		public RigidbodyInterpolation interpolation;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += force * (mode == ForceMode.Acceleration ? Time.fixedDeltaTime : Time.fixedDeltaTime / mass);
		}

		public void MovePosition(Vector3 position) { transform.position = position; }

		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
	}

	public class Collision
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip) { }
	}

	public class AudioListener : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public float range = 10, intensity = 1;
	}

	public class ParticleSystem : Component
	{
		public Color startColor;
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		// Enabled, active, and in front of an enabled camera within half its field of view.
		public bool isVisible
		{
			get
			{
				if (!enabled || !gameObject.live)
					return false;
				foreach (var c in Player.Components<Camera>())
				{
					Vector3 d = transform.position - c.transform.position;
					if (c.enabled && d.magnitude > 0 && Vector3.Dot(c.transform.forward, d.normalized) >= Math.Cos(c.fieldOfView * Math.PI / 360))
						return true;
				}
				return false;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Texture : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Color color;
		public Texture texture;
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name) { return playing == name; }
	}
}
