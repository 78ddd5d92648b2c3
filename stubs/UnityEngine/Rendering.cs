// Stand-in for the engine's rendering, plain: nothing is drawn. Renderers, sprites, materials, meshes, fonts,
// cameras and the legacy GUITexture/GUIText keep their state; OnBecameVisible/OnBecameInvisible are sent when
// an object with a Renderer enters or leaves a box (StandIn.ViewSize) around the main camera's position.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Behaviour
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Material material;
		internal bool visible;

		internal static void CheckVisibility()
		{
			Camera cam = Camera.main;
			Vector3 c = cam == null ? Vector3.zero : cam.transform.position;
			Box view = new Box(c, new Vector3(StandIn.ViewSize.x, StandIn.ViewSize.y, 0));
			foreach (GameObject go in World.Objects())
				foreach (Renderer r in go.GetComponents<Renderer>())
				{
					bool live = r.enabled && go.activeInHierarchy && cam != null;
					if (!live) { r.visible = false; continue; }
					bool now = view.Overlaps(new Box(go.transform.position, go.transform.lossyScale), true);
					if (now == r.visible) continue;
					r.visible = now;
					World.Send(go, now ? "OnBecameVisible" : "OnBecameInvisible", null, true);
				}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
	public class MeshRenderer : Renderer { }
	public class ParticleSystemRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public Rect rect = new Rect(0, 0, 1, 1);
		/// <summary>The first enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in World.Objects())
					if (go.tag == "MainCamera" && go.activeInHierarchy) { Camera c = go.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
				return null;
			}
		}
	}

	/// <summary>Its size is read-only here, as in the engine: setting it throws.</summary>
	public class Texture : Object
	{
		public virtual int width { get { return 64; } set { throw new System.NotImplementedException(); } }
		public virtual int height { get { return 64; } set { throw new System.NotImplementedException(); } }
	}
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class Font : Object { }
	public class Mesh : Object { }
	public class Material : Object { public Color color = Color.white; }

	public class MeshFilter : Component
	{
		public Mesh mesh;
		public Mesh sharedMesh;
	}

	public class ParticleSystem : Component
	{
		bool playing;
		public float startSize = 1;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	/// <summary>Legacy screen-space texture: its rectangle is pixelInset placed at the object's viewport position.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = Color.gray;
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			Rect r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return enabled && r.Contains(screenPosition);
		}
	}

	public enum ScaleMode { StretchToFill }

	/// <summary>Immediate-mode drawing: nothing is drawn here (OnGUI is not sent).</summary>
	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}
}
