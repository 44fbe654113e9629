/*
 * Drives SignInScene through the stub engine and checks which panels end up active, what gets
 * logged and how wide the bar is. Time only moves through Engine.Frame calls with chosen deltaTime
 * values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's scene is static, so all tests stay in this one class.
public class SignInTests {
	/// <summary>
	/// xUnit creates a new class instance for each test, so each test starts from a freshly built
	/// scene.
	/// </summary>
	SignInScene s = new ();

	[Fact]
	public void SignInRefusesTwoCharactersAndAcceptsThree () {
		foreach (var login in new[] { "ab", "abc" }) {
			s = new SignInScene ();
			s.login.text = login;
			s.confirm.GetComponent<MainPanelProxy> ().OnClick ();
			s.confirm.SendMessage ("AnimationEnd");
			// Index 1 follows the Awake/Awake event that is logged while the scene is built.
			Assert.Equal ("MainPanel/Confirmed", s.analytics.events[1]);
			Assert.Equal (login == "ab", s.error.activeInHierarchy);
			Assert.Equal (login == "abc", s.loading.activeSelf && !s.main.activeSelf);
		}
	}

	[Fact]
	public void HideAllErrorPanelsHidesThem () {
		s.panels.showErrorPanel ();
		s.panels.showServerBusyPanel ();
		s.panels.hideAllErrorPanels ();
		Assert.False (s.errors.activeSelf || s.error.activeSelf || s.busy.activeSelf);
	}

	[Fact]
	public void FullBarStartsAgainShowsServerBusyAndRetriesSignIn () {
		s.panels.OnPanel (1);
		Engine.Frame (1.5f);
		// 150 means the bar's sizeDelta.x is -50, since the stub adds it to the loading panel's
		// width of 200.
		Assert.Equal (150, s.bar.rectTransform.rect.width);
		Engine.Frame (0.5f);
		Assert.Equal (0, s.bar.rectTransform.rect.width);
		Assert.True (s.busy.activeInHierarchy && s.confirm.GetComponent<Animation> ().isPlaying);
	}

	[Fact]
	public void AppQuitsAfterTheDelayOnceServerIsBusy () {
		bool quit = false;
		Application.quitting += () => quit = true;
		s.panels.showServerBusyPanel ();
		Engine.Frame (1);
		Assert.False (quit);
		Engine.Frame (0);
		Assert.True (quit);
	}

	[Fact]
	public void FadeCopiesAlphaToImagesAndTexts () {
		s.main.GetComponent<Image> ().color = new Color (1, 1, 1, 0.25f);
		Engine.Frame (0);
		Assert.Equal (0.25f, s.login.color.a);
		Assert.Equal (0.25f, s.confirm.GetComponent<Image> ().color.a);
	}

	[Fact]
	public void AnalyticsLogsAwakeAtStart () =>
		Assert.Equal (new[] { "Awake/Awake" }, s.analytics.events);
}
