/*
 * Logs a screen view to Google Analytics when the scene starts, named as the game name plus the
 * loaded level, only if an analytics instance exists.
 */
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
  public MonoPInvokeCallbackAttribute(System.Type type) {}
}

public class Analytics : MonoBehaviour
{	
	// Use this for initialization
	void Start ()
	{
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen(GameManager.NOMBRE_JUEGO + "_" + Application.loadedLevelName);
        }
	}
}
