// Stand-in for Unity's AndroidJavaObject, here only as the Java ad plugin com.example.googleplayplugin.playads:
// a plain ad stand-in. playintads requests an interstitial (then loaded), displayInterstitial shows it once.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal static bool interstitial_loaded;
		public AndroidJavaObject (string className, params object[] args) { }
		public void Call (string methodName, params object[] args)
		{
			if (methodName == "playintads") interstitial_loaded = true;
			else if (methodName == "displayInterstitial" && interstitial_loaded) {
				interstitial_loaded = false;
				Engine.Print ("ad: interstitial shown");
			}
		}
		public T Call<T> (string methodName, params object[] args)
		{
			return methodName == "isInterstitialLoaded" ? (T)(object)interstitial_loaded : default (T);
		}
	}
}
