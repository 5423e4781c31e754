// The EasyMobile demo scenes, built in code: the names DemoUtils' scene loads use, each with the
// game scene's sound object, the "EasyMobile" services object (EM_Manager, Advertising,
// Notifications; the first one kept across loads, later copies destroy themselves) and a canvas
// holding the demo's controller and its DemoUtils. Scenes DemoUtils names whose controllers aren't
// in the source (GameServicesDemo, GifDemo, UtilitiesDemo, NativeUIDemo,
// GameServicesDemo_SavedGames) are not built.
using EasyMobile;
using EasyMobile.Demo;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	private static void RegisterDemos()
	{
		Engine.RegisterScene("DemoHome", BuildDemoHome);
		Engine.RegisterScene("AdvertisingDemo", BuildAdvertisingDemo);
		Engine.RegisterScene("InAppPurchasingDemo", BuildInAppPurchasingDemo);
		Engine.RegisterScene("NotificationsDemo", BuildNotificationsDemo);
		Engine.RegisterScene("SharingDemo", BuildSharingDemo);
	}

	/// <summary>The EasyMobile services object every demo scene holds, after the sound object (DemoUtils.PlayButtonSound plays through it).</summary>
	private static GameObject DemoServices()
	{
		GameObject sound = BuildSound();
		BindAll();
		Activate(sound);
		GameObject go = Root("EasyMobile");
		Add<EM_Manager>(go);
		Add<Advertising>(go);
		Add<Notifications>(go);
		return go;
	}

	/// <summary>The demo's canvas with its DemoUtils (the buttons' scene loads).</summary>
	private static GameObject DemoCanvas(out DemoUtils utils)
	{
		GameObject canvas = Root("Canvas");
		utils = Add<DemoUtils>(SceneBinder.Child(canvas.transform, "DemoUtils"));
		return canvas;
	}

	/// <summary>A status row DemoUtils.DisplayBool fills: an Image with a Text beneath it.</summary>
	private static GameObject DemoInfo(Transform parent, string name)
	{
		GameObject row = SceneBinder.Child(parent, name);
		row.AddComponent<Image>();
		SceneBinder.Child(row.transform, "Text").AddComponent<Text>();
		return row;
	}

	private static void BuildDemoHome()
	{
		GameObject services = DemoServices();
		DemoUtils utils;
		GameObject canvas = DemoCanvas(out utils);
		Add<DemoHomeController>(canvas);
		Activate(services, canvas);
	}

	private static void BuildAdvertisingDemo()
	{
		GameObject services = DemoServices();
		DemoUtils utils;
		GameObject canvas = DemoCanvas(out utils);
		AdvertisingDemo demo = canvas.AddComponent<AdvertisingDemo>();
		demo.demoUtils = utils;
		demo.isAutoLoadInfo = DemoInfo(canvas.transform, "isAutoLoadInfo");
		demo.isAdRemovedInfo = DemoInfo(canvas.transform, "isAdRemovedInfo");
		demo.isInterstitialAdReadyInfo = DemoInfo(canvas.transform, "isInterstitialAdReadyInfo");
		demo.isRewardedAdReadyInfo = DemoInfo(canvas.transform, "isRewardedAdReadyInfo");
		SceneBinder.Bind(demo);
		Activate(services, canvas);
	}

	private static void BuildInAppPurchasingDemo()
	{
		GameObject services = DemoServices();
		DemoUtils utils;
		GameObject canvas = DemoCanvas(out utils);
		InAppPurchasingDemo demo = canvas.AddComponent<InAppPurchasingDemo>();
		demo.demoUtils = utils;
		demo.isInitInfo = DemoInfo(canvas.transform, "isInitInfo");
		SceneBinder.Bind(demo);
		Activate(services, canvas);
	}

	private static void BuildNotificationsDemo()
	{
		GameObject services = DemoServices();
		DemoUtils utils;
		GameObject canvas = DemoCanvas(out utils);
		GameObject handler = Root("NotificationHandler");
		Add<NotificationHandler>(handler);
		Activate(services, canvas, handler);
	}

	private static void BuildSharingDemo()
	{
		GameObject services = DemoServices();
		DemoUtils utils;
		GameObject canvas = DemoCanvas(out utils);
		Add<SharingDemo>(canvas);
		// The background fades through its colours; the chooser buttons send theirs to the clock.
		GameObject background = SceneBinder.Child(canvas.transform, "Background");
		background.AddComponent<Image>();
		ColorHandler fader = background.AddComponent<ColorHandler>();
		fader.colors = new[] { Color.red, Color.green, Color.blue, Color.yellow };
		foreach (Color color in fader.colors)
		{
			GameObject chooser = SceneBinder.Child(canvas.transform, "ColorChooser");
			chooser.AddComponent<Image>().color = color;
			chooser.AddComponent<Button>();
			chooser.AddComponent<ColorChooser>();
		}
		Activate(services, canvas);
	}
}
