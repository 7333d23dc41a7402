/*
 * Holds one countdown: Initialize arms it with a duration, cookie and callback, and Update
 * subtracts frame time until it reaches zero or below. CallCallback passes the cookie to the
 * callback if one was given.
 */
using System;
using UnityEngine;

public class TimerObject
{
    public float Duration { get; private set; }
	
	public System.Object Cookie { get; private set; }
	
	public Action<System.Object> Callback { get; private set; }
	
	private float timer;

	public bool IsTimerDone
	{
		// A duration of zero or less counts as done before any Update.
		get { return timer <= 0; }
	}

	public void Initialize(float duration, System.Object cookie, Action<System.Object> callback)
	{
		Duration = duration;
		Cookie = cookie;
		Callback = callback;
		
		timer = Duration;
	}

    public void Update(float dt)
	{
		if(!IsTimerDone)
        {
			timer -= dt;
        }
	}

	public void CallCallback()
	{
		if (Callback != null)
		{
		    Callback.Invoke(Cookie);
		}
	}
}
