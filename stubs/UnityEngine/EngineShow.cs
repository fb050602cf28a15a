// Stand-in for looking at the player's screen: a text listing of what is shown, and of the saved preferences.
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static partial class Engine
	{
		/// <summary>
		/// One line per active object: path, position, sprite name and alpha (tk2dSprite or SpriteRenderer),
		/// TileMapPosition col/row. Returns the text; the caller prints it.
		/// </summary>
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || go.IsAsset || !go.activeInHierarchy) continue;
				Vector3 p = go.transform.position;
				sb.Append(PathOf(go.transform)).Append(" pos=(").Append(F(p.x)).Append(", ").Append(F(p.y)).Append(')');
				foreach (Component c in go.components)
				{
					string type = c.GetType().Name;
					if (type == "tk2dSprite")
					{
						object collection = Get(c, "Collection");
						object id = Get(c, "spriteId");
						MethodInfo byId = collection?.GetType().GetMethod("GetSpriteNameById");
						object name = byId != null && id != null ? byId.Invoke(collection, new[] { id }) : null;
						object color = Get(c, "color");
						sb.Append(" sprite=").Append(name ?? "?");
						if (color is Color col) sb.Append(" alpha=").Append(F(col.a));
					}
					else if (c is SpriteRenderer sr)
						sb.Append(" sprite=").Append(sr.sprite != null ? sr.sprite.name : "none").Append(" alpha=").Append(F(sr.color.a));
					else if (type == "TileMapPosition")
						sb.Append(" tile=").Append(Get(c, "col")).Append(',').Append(Get(c, "row"));
				}
				sb.Append('\n');
			}
			return sb.ToString().TrimEnd('\n');
		}

		/// <summary>The saved PlayerPrefs, one "key = value" a line, sorted by key. Returns the text.</summary>
		public static string Prefs()
		{
			return PlayerPrefs.Dump();
		}

		static string PathOf(Transform t)
		{
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		static string F(float v)
		{
			return v.ToString("0.##", CultureInfo.InvariantCulture);
		}

		static object Get(object o, string name)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (System.Type t = o.GetType(); t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
				if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(o);
				FieldInfo f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
				if (f != null) return f.GetValue(o);
			}
			return null;
		}
	}
}
