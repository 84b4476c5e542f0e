// Stand-in for the Unity engine's physics, sound, old GUI and rendering types that the game's scripts use:
// plain spheres for colliders, bodies that move by their velocity without gravity, and sound that is only recorded.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Bodies here never fall: Unity applies gravity to a Rigidbody by default, but this one moves
	/// only by its velocity.
	/// </summary>
	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;

		public void AddRelativeForce(Vector3 force) {
			velocity = velocity + transform.rotation * force / mass * Time.fixedDeltaTime;
		}

		public void AddRelativeForce(float x, float y, float z) {
			AddRelativeForce(new Vector3(x, y, z));
		}
	}

	public class Collider : Component {
		public bool isTrigger;
		/// <summary>
		/// Unity's Collider has no radius; here every collider is a sphere of this size.
		/// </summary>
		public float radius = 0.5f;
	}

	public class Collision {
		public Collision(GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class GUIStyle {
	}

	public class GUISkin : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		[NonSerialized]
		public List<AudioClip> played = new List<AudioClip>();

		public void Play() {
			isPlaying = true;
			played.Add(clip);
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
		}

		/// <summary>
		/// volumeScale is ignored here, while Unity scales the shot's loudness by it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) {
			played.Add(clip);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class GUITexture : Behaviour {
		public Color color = Color.gray;
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) {
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public static class GUI {
		public static Color backgroundColor = Color.white;

		public static bool Button(Rect position, Texture image) {
			if (Engine.click == null || !position.Contains(Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}

		public static void Label(Rect position, string text) {
			Engine.drawn.Add((position, text));
		}

		public static void Box(Rect position, string text) {
			Engine.drawn.Add((position, text));
		}
	}
}
