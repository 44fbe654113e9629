// The editor's and engine's part: builds the scene and tries each login given.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class SignInScene {
	public GameObject main, confirm, loading, success, errors, error, busy;
	public Text login;
	public Image bar;
	public PanelsController panels;
	public GoogleAnalytics analytics;

	public SignInScene () {
		// Emptying the static scene list first stops objects of an earlier SignInScene from still
		// receiving Frame calls.
		Engine.Unload ();
		// Canvas width 200 passes down to children whose sizeDelta stays 0, through the stub's
		// RectTransform.
		var canvas = new GameObject ("Canvas");
		((RectTransform)canvas.transform).sizeDelta = new Vector2 (200, 0);
		// GoogleAnalytics is read back after AnalyticsAutoStart is added, because AddComponent
		// first adds any types named by RequireComponent attributes.
		analytics = canvas.AddComponent<AnalyticsAutoStart> ().GetComponent<GoogleAnalytics> ();
		main = new GameObject ("MainPanel", canvas);
		login = new GameObject ("Login", main).AddComponent<Text> ();
		confirm = new GameObject ("Confirm", main);
		confirm.AddComponent<MainPanelProxy> ();
		Set (main.AddComponent<MainPanelUIController> (), "analytics", analytics, "loginField", login);
		Set (main.AddComponent<AlphaOneLevel> (), "images", new List<Image> { confirm.GetComponent<Image> () }, "texts", new List<Text> { login });
		loading = new GameObject ("LoadingPanel", canvas);
		bar = new GameObject ("Bar", loading).AddComponent<Image> ();
		Set (loading.AddComponent<BarLoader> (), "barLoad", bar, "maxVal", 2f, "objectForCall", confirm, "method", "OnClick");
		success = new GameObject ("SuccessPanel", canvas);
		success.AddComponent<SuccessPanelController> ();
		errors = new GameObject ("ErrorPanels", canvas);
		error = new GameObject ("Error", errors);
		busy = new GameObject ("ServerBusy", errors);
		Set (busy.AddComponent<DropAppScript> (), "delay", 1f);
		Set (errors.AddComponent<ErrorControlPanels> (), "errorPanel", error, "serverBusyPanel", busy);
		Set (panels = canvas.AddComponent<PanelsController> (), "errorControl", errors.GetComponent<ErrorControlPanels> ());
		// Only the canvas, the main panel and its children stay active; Frame skips inactive
		// objects, so their Awake and Start wait until they are shown.
		foreach (var o in new[] { loading, success, errors, error, busy })
			o.SetActive (false);
		Engine.Frame (0);
	}

	/// <summary>
	/// Writes each name and value pair to a non-public instance field of the component's own type;
	/// an unknown name leaves GetField null and throws.
	/// </summary>
	static void Set (Component component, params object[] fields) {
		for (int i = 0; i < fields.Length; i += 2)
			component.GetType ().GetField ((string)fields[i], BindingFlags.NonPublic | BindingFlags.Instance).SetValue (component, fields[i + 1]);
	}

	static void Main (string[] args) {
		var s = new SignInScene ();
		bool quit = false;
		Application.quitting += () => quit = true;
		for (int i = 0; i < args.Length; i++) {
			// Alpha steps up to 1 over the attempts, e.g. 4 logins give 0.25, 0.5, 0.75 and 1; the
			// Frame lets components update from it before the login is entered.
			s.main.GetComponent<Image> ().color = new Color (1, 1, 1, (i + 1f) / args.Length);
			Engine.Frame (0);
			s.login.text = args[i];
			s.confirm.GetComponent<MainPanelProxy> ().OnClick ();
			// Calls every AnimationEnd method on confirm's components at once, with no frame in
			// between.
			s.confirm.SendMessage ("AnimationEnd");
			var shown = from o in new[] { s.main, s.loading, s.success, s.error, s.busy } where o.activeInHierarchy select o.name;
			Debug.Log ($"\"{args[i]}\": {string.Join (" ", shown)}, alpha {s.login.color.a}");
			s.panels.hideAllErrorPanels ();
		}
		// Then runs half-second frames while the loading panel is active, ending early if
		// Application.quitting is raised.
		while (!quit && s.loading.activeSelf) {
			Engine.Frame (0.5f);
			Debug.Log ($"bar {s.bar.rectTransform.rect.width}, ServerBusy {s.busy.activeInHierarchy}");
		}
	}
}
