// Stand-in for the game engine's scripting API (namespace UnityEngine): only the members that the
// scripts in src/ call, plus Motore, the frame loop that the engine runs and the host drives. It
// draws nothing: the host reads what is visible and prints it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object oggetto)
		{
			return !ReferenceEquals(oggetto, null);
		}
	}

	public sealed class GameObject : Object
	{
		public GameObject genitore;
		public int layer;
		private bool attivo = true;
		internal List<Component> componenti = new List<Component>();

		/// <summary>
		/// The object joins the scene at once; its scripts start on the next frame, in the order
		/// in which the objects were made.
		/// </summary>
		public GameObject(string nome, GameObject genitore = null)
		{
			name = nome;
			this.genitore = genitore;
			if (genitore != null) layer = genitore.layer;
			Motore.oggetti.Add(this);
		}

		public bool activeSelf { get { return attivo; } }

		public bool activeInHierarchy { get { return attivo && (genitore == null || genitore.activeInHierarchy); } }

		public void SetActive(bool valore)
		{
			attivo = valore;
			if (!valore) Motore.coroutine.RemoveAll(c => !c.padrone.gameObject.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componente.name = name;
			componenti.Add(componente);
			return componente;
		}

		public Component GetComponent(Type tipo)
		{
			return componenti.FirstOrDefault(c => tipo.IsInstanceOfType(c));
		}

		public Component GetComponent(string tipo)
		{
			return componenti.FirstOrDefault(c => c.GetType().Name == tipo);
		}

		/// <summary>Only objects active in the hierarchy are found.</summary>
		public static GameObject Find(string nome)
		{
			return Motore.oggetti.FirstOrDefault(o => o.name == nome && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Component GetComponent(Type tipo) { return gameObject.GetComponent(tipo); }

		public Component GetComponent(string tipo) { return gameObject.GetComponent(tipo); }

		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour padrone;
		internal IEnumerator passi;
		internal int fotogramma;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool avviato;

		/// <summary>Runs to the first yield at once; the rest runs on later frames.</summary>
		public Coroutine StartCoroutine(IEnumerator passi)
		{
			Coroutine c = new Coroutine { padrone = this, passi = passi, fotogramma = Motore.fotogramma };
			if (passi.MoveNext()) Motore.coroutine.Add(c);
			return c;
		}

		public static void print(object messaggio)
		{
			Debug.Log(messaggio);
		}
	}

	public class Texture : Object
	{
		public Texture(string nome) { name = nome; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(string nome) : base(nome) { }
	}

	public class AudioClip : Object
	{
		public AudioClip(string nome) { name = nome; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play() { Motore.Scrivi("sound: play " + (clip ? clip.name : "nothing")); }

		public void Stop() { Motore.Scrivi("sound: stop"); }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 punto)
		{
			return punto.x >= x && punto.x < x + width && punto.y >= y && punto.y < y + height;
		}

		public override string ToString() { return x + "," + y + " " + width + "x" + height; }
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		internal static bool esc;

		public static bool GetKey(KeyCode tasto) { return tasto == KeyCode.Escape && esc; }
	}

	public class Camera
	{
		public static Camera main = new Camera();
		public int cullingMask = -1;
	}

	public static class LayerMask
	{
		/// <summary>The project's layers by number; a name that is not there gives -1.</summary>
		public static List<string> strati = new List<string> { "Default" };

		public static int NameToLayer(string nome) { return strati.IndexOf(nome); }
	}

	public static class Resources
	{
		/// <summary>Art is found by name in the Resources folder beside the program.</summary>
		public static Object Load(string nome)
		{
			string percorso = Path.Combine(AppContext.BaseDirectory, "Resources", nome + ".png");
			return File.Exists(percorso) ? new Texture2D(nome) : null;
		}

		public static T Load<T>(string nome) where T : Object
		{
			return Load(nome) as T;
		}
	}

	public static class Application
	{
		public static string persistentDataPath = ".";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void OpenURL(string url) { Motore.Scrivi("open url: " + url); }

		public static void Quit()
		{
			Motore.uscito = true;
			Motore.Scrivi("quit");
		}
	}

	public static class Debug
	{
		public static void Log(object messaggio) { Motore.Scrivi("log: " + messaggio); }
	}

	/// <summary>A real HTTP GET, made when the object is made; the coroutine that yields it goes
	/// on in a later frame.</summary>
	public class WWW
	{
		private static HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text = string.Empty;
		public string error;

		public WWW(string url)
		{
			try
			{
				HttpResponseMessage risposta = cliente.GetAsync(url).GetAwaiter().GetResult();
				text = risposta.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!risposta.IsSuccessStatusCode) error = (int)risposta.StatusCode + " " + risposta.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public static string EscapeURL(string testo) { return Uri.EscapeDataString(testo); }
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		private static Vector2 origine;

		public static Rect Window(int id, Rect area, WindowFunction contenuto, string titolo, GUIStyle stile)
		{
			Motore.gui.Add("window '" + titolo + "' " + area);
			origine = new Vector2(area.x, area.y);
			contenuto(id);
			origine = new Vector2(0, 0);
			return area;
		}

		/// <summary>Holds what the host typed last, once; else the text it was given.</summary>
		public static string TextField(Rect area, string testo, GUIStyle stile)
		{
			if (Motore.testoDigitato != null) testo = Motore.testoDigitato;
			Motore.testoDigitato = null;
			Motore.gui.Add("field '" + testo + "' " + Assoluto(area));
			return testo;
		}

		/// <summary>True when a touch ends inside it; GUI rectangles count y down from the top.</summary>
		public static bool Button(Rect area, string testo, GUIStyle stile)
		{
			Rect assoluto = Assoluto(area);
			Motore.gui.Add("button '" + testo + "' " + assoluto);
			return Input.touches.Any(t => t.phase == TouchPhase.Ended && assoluto.Contains(new Vector2(t.position.x, Screen.height - t.position.y)));
		}

		private static Rect Assoluto(Rect area)
		{
			return new Rect(origine.x + area.x, origine.y + area.y, area.width, area.height);
		}
	}

	/// <summary>
	/// The engine's frame loop: Start once before an object's first Update, then Update, the
	/// coroutines and OnGUI of enabled scripts on active objects. An exception in a script is
	/// printed and the frame goes on.
	/// </summary>
	public static class Motore
	{
		public static TextWriter uscita = Console.Out;
		public static List<GameObject> oggetti = new List<GameObject>();
		internal static List<Coroutine> coroutine = new List<Coroutine>();
		public static List<string> gui = new List<string>();
		public static string testoDigitato;
		public static int fotogramma;
		public static bool uscito;

		public static void Scrivi(string riga) { uscita.WriteLine(riga); }

		/// <summary>Empties the scene and the engine's state, as a new process would have it.</summary>
		public static void Azzera()
		{
			oggetti.Clear();
			coroutine.Clear();
			gui.Clear();
			testoDigitato = null;
			fotogramma = 0;
			uscito = false;
			Input.touches = new Touch[0];
			Input.esc = false;
			Camera.main = new Camera();
		}

		public static void Fotogramma(Touch[] tocchi, bool esc)
		{
			fotogramma++;
			Input.touches = tocchi;
			Input.esc = esc;
			List<MonoBehaviour> script = oggetti.SelectMany(o => o.componenti).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour s in script)
			{
				if (!s.avviato && Attivo(s))
				{
					s.avviato = true;
					Chiama(s, "Start");
				}
			}
			// What a script switches on during the Update pass has its Update from the next frame.
			foreach (MonoBehaviour s in script.Where(s => s.avviato && Attivo(s)).ToList())
			{
				if (Attivo(s)) Chiama(s, "Update");
			}
			foreach (Coroutine c in coroutine.ToList())
			{
				if (c.fotogramma == fotogramma || !coroutine.Contains(c)) continue;
				try
				{
					if (!c.passi.MoveNext()) coroutine.Remove(c);
				}
				catch (Exception e)
				{
					coroutine.Remove(c);
					Errore(c.padrone, "coroutine", e);
				}
			}
			gui.Clear();
			foreach (MonoBehaviour s in script)
			{
				if (s.avviato && Attivo(s)) Chiama(s, "OnGUI");
			}
			Input.touches = new Touch[0];
			Input.esc = false;
		}

		private static bool Attivo(Behaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		private static void Chiama(MonoBehaviour s, string metodo)
		{
			MethodInfo m = s.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return;
			try
			{
				m.Invoke(s, null);
			}
			catch (TargetInvocationException e)
			{
				Errore(s, metodo, e.InnerException);
			}
		}

		private static void Errore(MonoBehaviour s, string dove, Exception e)
		{
			string riga = (e.StackTrace ?? string.Empty).Split('\n')[0].Trim();
			Scrivi("error in " + s.GetType().Name + "." + dove + " on " + s.name + ": " + e.GetType().Name + ": " + e.Message + " " + riga);
		}
	}
}
