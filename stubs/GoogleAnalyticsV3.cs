// Stand-in for the analytics tracker that varbase.googleAnalytics holds: it sends nothing and
// prints what it would send.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Motore.Scrivi("analytics: start session"); }

	public void StopSession() { Motore.Scrivi("analytics: stop session"); }

	public void LogScreen(string schermata) { Motore.Scrivi("analytics: screen " + schermata); }

	public void LogEvent(string categoria, string azione, string etichetta, long valore)
	{
		Motore.Scrivi("analytics: event " + categoria + " / " + azione);
	}
}
