// Stand-in for Unity's Android Java bridge (UnityEngine.AndroidJavaClass / AndroidJavaObject): there is no
// Java side here. Each call is logged (Debug.Log "AndroidJava: Method(args)"). After
// ShowRewardedVideo it answers as the ad network does once a video was watched: it sends UpdateReward with a
// message string to the GameObject named "Advertisement".
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// the message UpdateReward receives after a rewarded video
		public const string RewardMessage = "RewardedVideoWatched";

		protected readonly string javaName;

		public AndroidJavaObject(string className, params object[] args)
		{
			javaName = className;
		}

		public void Call(string methodName, params object[] args)
		{
			string entry = methodName + "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a == null ? "null" : a.ToString())) + ")";
			Debug.Log("AndroidJava: " + entry);
			if (methodName == "ShowRewardedVideo")
			{
				GameObject ad = GameObject.Find("Advertisement");
				if (ad != null)
					ad.SendMessage("UpdateReward", RewardMessage, SendMessageOptions.DontRequireReceiver);
			}
		}

		// a static field of the Java class: an object reference for object types, else the type's default
		public T GetStatic<T>(string fieldName)
		{
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
				return (T)(object)new AndroidJavaObject(javaName + "." + fieldName);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
