// Stand-in for the Android plug-in com.ixlator.adplugin.AdPlugIn, reached through UnityEngine.AndroidJavaClass.
// It shows no real ad, bills nothing and signs in nowhere. It writes each call with its arguments to the log,
// keeps the callbacks that subscribeUnityCallBackFunctions registers and sends them as UnitySendMessage does
// (to that object's method, one string, on the next frame). An interstitial or reward video is always ready;
// a shown interstitial closes at once and a reward video finishes at once. A purchase or a restore answers
// unpaid: only a test's own call sets AnswerPaid. Other queries answer 0 or empty.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaClass
	{
		// The plug-in's callback kinds, as IxlatorIAPSDK numbers them.
		private const int CALLBACK_TYPE_PURCHASE = 2;
		private const int CALLBACK_TYPE_ADS_HIDE = 7;
		private const int CALLBACK_TYPE_REWARDADS_FINISHED = 10;
		private const int CALLBACK_TYPE_REWARDADS_INTERRUPT = 11;

		public static bool AnswerPaid;
		public static bool InterruptVideo;

		private static readonly Dictionary<int, string[]> m_Callbacks = new Dictionary<int, string[]>();
		private readonly string m_ClassName;

		public AndroidJavaClass(string className)
		{
			m_ClassName = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Log(methodName, args);
			switch (methodName)
			{
				case "subscribeUnityCallBackFunctions":
					m_Callbacks[(int)args[0]] = new string[] { (string)args[1], (string)args[2] };
					break;
				case "showBigAd":
				case "showBigAdWithPlacement":
					Send(CALLBACK_TYPE_ADS_HIDE, "");
					break;
				case "showIncentivizedVideo":
					Send(InterruptVideo ? CALLBACK_TYPE_REWARDADS_INTERRUPT : CALLBACK_TYPE_REWARDADS_FINISHED, "");
					break;
				case "purchase":
					Send(CALLBACK_TYPE_PURCHASE, args[0] + "|" + (AnswerPaid ? 1 : 0) + "|0");
					break;
				case "restorePurchase":
					Send(CALLBACK_TYPE_PURCHASE, "|" + (AnswerPaid ? 1 : 0) + "|1");
					break;
			}
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Log(methodName, args);
			if (methodName.StartsWith("isBigAdAvailable") || methodName.StartsWith("ifSucFetchIncentivizedVideo"))
				return (T)(object)1;
			return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
		}

		private void Log(string methodName, object[] args)
		{
			Debug.Log(m_ClassName + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		private static void Send(int callback, string message)
		{
			string[] target;
			if (m_Callbacks.TryGetValue(callback, out target))
				UnityPlayer.UnitySendMessage(target[0], target[1], message);
		}
	}
}
