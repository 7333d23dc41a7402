/*
 * Runs one-shot timers that call a callback with a caller-supplied cookie once their duration has
 * elapsed. RegisterTimer takes a TimerObject from the pool or creates a new one. DoUpdate ticks
 * every running timer, then fires and recycles the finished ones. Destroy fires every remaining
 * timer at once, whatever time is left.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TimerManager : ManagerBase
{
	// store objects in pool
	private Stack<TimerObject> timerObjectPool;
	
	// contains list of timers that are running
	private List<TimerObject> timerObjects;

	public override void Initialize()
	{
		base.Initialize();
		if (timerObjectPool == null)
		{
		    timerObjectPool = new Stack<TimerObject>();
		}
		if (timerObjects == null)
		{
		    timerObjects = new List<TimerObject>();
		}
	}

    public void RegisterTimer(float duration, Action<object> callback, object cookie)
	{
	    TimerObject timerObject = GetTimerObject();
		timerObject.Initialize(duration, cookie, callback);
		timerObjects.Add(timerObject);
	}

	private TimerObject GetTimerObject()
	{
	    TimerObject timerObject = null;
		if (timerObjectPool != null && timerObjectPool.Count > 0)
		{
		    timerObject = timerObjectPool.Pop();
		}

		if (timerObject == null)
		{
		    timerObject = new TimerObject();
		}

		return timerObject;
	}

	private void ReturnTimerObject(TimerObject timerObject)
	{
		// The Contains check keeps the same object from being pushed twice, which would hand it
		// out to two timers.
		if (!timerObjectPool.Contains(timerObject))
		{
		    timerObjectPool.Push(timerObject);
		}
	}

    public override void DoUpdate(float dt)
	{
		for (int i = 0; i < timerObjects.Count; ++i)
		{
		    TimerObject timerObject = timerObjects[i];
		    if (timerObject != null)
		    {
		        timerObject.Update(dt);
		    }
		}

		FinishTimersAndReturnToPool();
	}

	private void FinishTimersAndReturnToPool(bool force = false)
	{
		// Walking backwards lets RemoveAt run without skipping entries. A timer registered from
		// inside a callback is appended past the current index, so it is not examined until a
		// later DoUpdate.
		for (int i = timerObjects.Count - 1; i >= 0; --i)
		{
		    TimerObject timerObject = timerObjects[i];
			if (timerObject != null && timerObject.IsTimerDone | force)
			{
			    timerObject.CallCallback();
			    timerObjects.RemoveAt(i);
			    ReturnTimerObject(timerObject);
			}
		}
	}

	public override void Destroy()
	{
		FinishTimersAndReturnToPool(true);

		base.Destroy();
	}

	public override void RegisterEvents()
	{
	}

    public override void OnEvent(EventId eventId, GameEvent args)
	{
	}
}
