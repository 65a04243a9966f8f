// Stand-in for the Google Analytics plug-in: no analytics service here, so a screen view is printed.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake()
	{
		instance = this;
	}

	public void LogScreen(string pantalla)
	{
		System.Console.WriteLine("analytics: screen " + pantalla);
	}
}
