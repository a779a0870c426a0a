// The host's part of the game, as Unity's player would do it: loads a scene, plays the actions
// given on the command line, then prints the screen.
//   dotnet run --project example -- [--lang ja|en] [--save DIR] SCENE [ACTION ...]
// Actions: wait:SECONDS  tap:OBJECT  click:BUTTON  call:OBJECT.METHOD[:ARG]  type:FIELD:TEXT
// (call:CommonParameter.METHOD[:ARG] calls the saved game's own method, e.g. set_BaitGetCount:199)
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
	/// <summary>Whether waits keep step with the clock, as on a phone.</summary>
	public static bool paced = true;

	public static int Main(string[] args)
	{
		try {
			Console.Write(Play(args));
			return 0;
		} catch (ArgumentException e) {
			Console.Error.WriteLine(e.Message);
			return 1;
		}
	}

	public static string Play(params string[] args)
	{
		int i = 0;
		for (; args[i].StartsWith("--"); i += 2) {
			if (args[i] == "--lang") {
				CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(args[i + 1]);
			} else if (args[i] == "--save") {
				Application.persistentDataPath = Path.GetFullPath(args[i + 1]);
			}
		}
		Host.sceneBuilder = Scenes.Build;
		Host.LoadScene(args[i]);
		Host.Frame();
		return Act(args.Skip(i + 1).ToArray());
	}

	/// <summary>Plays the actions in the scene on screen, then prints it.</summary>
	public static string Act(params string[] actions)
	{
		var log = new StringBuilder();
		foreach (string action in actions) {
			Do(action, log);
		}
		return log + Screen();
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
	}

	static void Do(string action, StringBuilder log)
	{
		string[] parts = action.Split(new[] { ':' }, 2);
		string rest = parts.Length > 1 ? parts[1] : "";
		switch (parts[0]) {
		case "wait":
			Host.Run(float.Parse(rest, CultureInfo.InvariantCulture), paced);
			return;
		case "tap":
			Host.Tap(Find(rest));
			return;
		case "click":
			if (!Host.Click(Find(rest).GetComponent<Selectable>())) log.AppendLine(action + ": nothing happens");
			break;
		case "call":
			string[] call = rest.Split(new[] { ':' }, 2);
			int dot = call[0].LastIndexOf('.');
			string method = call[0].Substring(dot + 1);
			string name = call[0].Substring(0, dot);
			// "CommonParameter" is the saved game, to prepare it as a developer would in the editor.
			// The shop's and Restore's methods are reached only through the store's purchases.
			object[] targets = name == "CommonParameter" ? new object[] { CommonParameter.Instance } : Find(name).GetComponents<MonoBehaviour>().Where(c => !(c is shop || c is Restore)).ToArray();
			var target = targets.Select(c => new { c, m = c.GetType().GetMethod(method) }).FirstOrDefault(x => x.m != null) ?? throw new ArgumentException("no method " + call[0] + " to call");
			if (Host.FindAll<EventSystem>().Any(e => !e.enabled)) {
				log.AppendLine(action + ": nothing happens");
				break;
			}
			var parameters = target.m.GetParameters();
			target.m.Invoke(target.c, parameters.Length == 0 ? null : new[] { Convert(call[1], parameters[0].ParameterType) });
			break;
		case "type":
			string[] typed = rest.Split(new[] { ':' }, 2);
			InputField field = Find(typed[0]).GetComponent<InputField>();
			field.text = typed[1];
			field.onEndEdit.Invoke(typed[1]);
			break;
		default:
			throw new ArgumentException("unknown action " + action);
		}
		Host.Frame();
	}

	static object Convert(string value, Type type)
	{
		return type.IsEnum ? Enum.Parse(type, value) : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	/// <summary>The scene, its texts, images, gauges, sliders and buttons, and what played.</summary>
	public static string Screen()
	{
		var screen = new StringBuilder("scene: " + Host.sceneName + "\n");
		foreach (GameObject go in Host.SceneObjects().Where(g => g.activeInHierarchy)) {
			foreach (Component c in go.GetComponents<Behaviour>().Where(b => b.enabled || b is Button)) {
				if (c is Text t && t.text != "") screen.AppendLine("text " + go.name + ": " + t.text.Replace("\n", " / "));
				if (c is Image im && im.sprite != null) screen.AppendLine("image " + go.name + ": " + im.sprite.name);
				if (c is Image ic && !ic.color.Equals(Color.white)) screen.AppendLine("color " + go.name + ": " + ic.color);
				if (c is Image ig && Scenes.gauges.Contains(ig)) screen.AppendLine(string.Format(CultureInfo.InvariantCulture, "gauge {0}: {1:F3}", go.name, ig.fillAmount));
				if (c is SpriteRenderer sr && sr.sprite != null) screen.AppendLine("sprite " + go.name + (go.transform.parent == null ? "" : " on " + go.transform.parent.name) + ": " + sr.sprite.name);
				if (c is Slider sl) screen.AppendLine(string.Format(CultureInfo.InvariantCulture, "slider {0}: {1:F2}", go.name, sl.value));
				if (c is ScrollRect sc) screen.AppendLine(string.Format(CultureInfo.InvariantCulture, "scroll {0}: {1:F2}", go.name, sc.horizontalNormalizedPosition));
				if (c is Button b) screen.AppendLine("button " + go.name + (b.enabled ? "" : " (off)"));
			}
		}
		string last = null;
		int times = 0;
		foreach (string played in Host.played.Concat(new string[] { null })) {
			if (played == last) { times++; continue; }
			if (last != null) screen.AppendLine("played " + last + (times > 1 ? " x" + times : ""));
			last = played;
			times = 1;
		}
		return screen.ToString();
	}
}
