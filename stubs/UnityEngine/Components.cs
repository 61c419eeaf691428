// A plain stand-in for the Unity engine: cameras, colliders and raycasts, renderers, sound and animation.
using System;

namespace UnityEngine
{
	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject found = Host.Live().Find(go => go.tag == "MainCamera" && go.GetComponent<Camera>() != null);
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		// Perspective with a 60 degree vertical field of view.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float height = MathF.Tan(MathF.PI / 6);
			float x = (position.x * 2 / Screen.width - 1) * height * Screen.width / Screen.height;
			float y = (position.y * 2 / Screen.height - 1) * height;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}
	}

	public class Collider : Component
	{
	}

	// An axis-aligned box centred on its transform's position, sized by its localScale.
	public class BoxCollider : Collider
	{
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in Host.Live())
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null)
					continue;
				float enter = 0, exit = float.MaxValue;
				for (int i = 0; i < 3; i++)
				{
					float a = (go.transform.position[i] - go.transform.localScale[i] / 2 - ray.origin[i]) / ray.direction[i];
					float b = (go.transform.position[i] + go.transform.localScale[i] / 2 - ray.origin[i]) / ray.direction[i];
					enter = MathF.Max(enter, MathF.Min(a, b));
					exit = MathF.Min(exit, MathF.Max(a, b));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hitInfo.collider = box;
					hitInfo.point = ray.origin + ray.direction * enter;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class TextMesh : Component
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Component
	{
		string playing;

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}
}
