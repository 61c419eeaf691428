using UnityEngine;

/// <summary>
/// Measures a duration on scaled time. Toggle() is true once each time the duration has run.
/// </summary>
public class Timer : MonoBehaviour
{
	float duration;
	float startTime;

	public void SetTimeDuration(float seconds)
	{
		duration = seconds;
	}

	public void StartTimer()
	{
		startTime = Time.time;
	}

	public bool Toggle()
	{
		if (Time.time - startTime < duration)
			return false;
		StartTimer();
		return true;
	}
}
