// Stand-in for the Java side that the Android bridge reaches by class name: Android's Intent and the
// current activity, and the native ad SDK (com.master.sdknew). It serves no ads: every ad asked for
// fails. Calls it does not hold are logged by the bridge and answer the type's default.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace android.content
{
	public class Intent
	{
		public static string ACTION_SEND = "android.intent.action.SEND";
		public static string EXTRA_SUBJECT = "android.intent.extra.SUBJECT";
		public static string EXTRA_TEXT = "android.intent.extra.TEXT";
		string action, type;
		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent setAction(string action)
		{
			this.action = action;
			return this;
		}

		public Intent setType(string type)
		{
			this.type = type;
			return this;
		}

		public Intent putExtra(string name, string value)
		{
			extras[name] = value;
			return this;
		}

		public static Intent createChooser(Intent target, string title)
		{
			Intent chooser = new Intent().setAction("android.intent.action.CHOOSER");
			chooser.extras["android.intent.extra.TITLE"] = title;
			chooser.extras["android.intent.extra.INTENT"] = target;
			return chooser;
		}

		public override string ToString()
		{
			return "Intent { act=" + action + (type == null ? "" : " typ=" + type) + " extras={" + string.Join(", ", extras.Select(e => e.Key + "=" + e.Value)) + "} }";
		}
	}
}

namespace android.app
{
	public class Activity
	{
		public string getPackageName()
		{
			return "com.example.puzzleapp";
		}

		public void startActivity(android.content.Intent intent)
		{
			Debug.Log("startActivity " + intent);
		}
	}
}

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static android.app.Activity currentActivity = new android.app.Activity();
	}
}

namespace com.master.sdknew
{
	public class SDKNew
	{
		// Nothing to set up here.
		public static void start(android.app.Activity activity, AndroidJavaProxy listener)
		{
			listener.Invoke("OnFinishedListener", new object[0]);
		}
	}

	public class StartClass
	{
		internal static AndroidJavaProxy adsListener;
		static AndroidJavaProxy bannerAdsListener;

		public static void setUnityAdsListener(AndroidJavaProxy listener)
		{
			adsListener = listener;
		}

		public static void setUnityBannerAdsListener(AndroidJavaProxy listener)
		{
			bannerAdsListener = listener;
		}

		public static bool loadAndShowIntersAd(string param)
		{
			return loadAndShowIntersAd(param, com.unity3d.player.UnityPlayer.currentActivity);
		}

		public static bool loadAndShowIntersAd(string param, android.app.Activity activity)
		{
			adsListener.Invoke("OnFailedListener", new object[] { "inters", param, "no ad" });
			return false;
		}
	}
}

namespace com.master.sdknew.ads
{
	public class SmartAdsControl
	{
		public static void showIntersAds(string param, android.app.Activity activity)
		{
			StartClass.adsListener.Invoke("OnFailedListener", new object[] { "inters", param, "no ad" });
		}
	}
}

namespace com.master.sdknew.helper
{
	// The exit prompt: the answer is yes.
	public class Notif
	{
		public static void showEndNotif(android.app.Activity activity)
		{
			Debug.Log("exit prompt: yes");
			Application.Quit();
		}
	}
}
