/*
 * Wraps Tapjoy calls. Event and purchase tracking are queued in TrackEventSender, which runs one
 * queued call each time at least duration seconds of unscaled time have gone by. User level, user
 * id and cohort are set directly, without the queue.
 */
using System;
using TapjoyUnity;
using UnityEngine;

public static class TapjoyBridge
{
	public static void TrackEvent(object category, object eventName, object param1, object param2, long val = 1)
	{
		TrackEventSender.Send(delegate
		{
			Tapjoy.TrackEvent(category.ToText(), eventName.ToText(), param1.ToText(), param2.ToText(), val);
		});
	}

	public static void TrackEvent(object category, object eventName, long val = 1)
	{
		TrackEventSender.Send(delegate
		{
			Tapjoy.TrackEvent(category.ToText(), eventName.ToText(), val);
		});
	}

	public static void TrackEvent(object category, object eventName, object tag)
	{
		TrackEventSender.Send(delegate
		{
			// The tag fills the first parameter slot. The second slot is null and the value is 0.
			Tapjoy.TrackEvent(category.ToText(), eventName.ToText(), tag.ToText(), null, 0);
		});
	}

	public static void SetUserLevel(int level)
	{
		// Not queued, so it runs at once, before any pending events.
		Tapjoy.SetUserLevel(level);
	}

	public static void SetUserID(string id)
	{
		Tapjoy.SetUserID(id);
	}

	public static void TrackPurchase(string productId, string currencyCode, double price, string campaignId=null)
	{
		TrackEventSender.Send(delegate
		{
			Tapjoy.TrackPurchase(productId, currencyCode, price, campaignId);
		});
	}

	public static void SetUserCohort(int index, string value)
	{
		Tapjoy.SetUserCohortVariable(index, value);
	}
}

public class TrackEventSender : SingletonBehaviour<TrackEventSender>
{
	/// <summary>
	/// Add and the dequeue in Update both lock on this instance when touching the queue.
	/// </summary>
	private System.Collections.Generic.Queue<Action> actions = new System.Collections.Generic.Queue<Action>();
	private float time;
	public float duration = 0.5f;

	protected override void AwakeImpl()
	{
	}

	protected override void OnDestroyImpl()
	{
	}

	private void Update()
	{
		// Time keeps adding up while the queue is empty. After a pause, the first new event runs
		// on the next frame, and later ones follow at least 0.5 s apart.
		if (actions.Count > 0 && time >= duration)
		{
			// The timer resets before the action runs, so each gap is measured from the previous
			// send.
			time = 0;
			Action a = null;
			lock (this)
			{
				a = actions.Dequeue();
			}
			a();
		}
		else
		{
			time += Time.unscaledDeltaTime;
		}
	}

	public static void Send(Action a)
	{
		Instance.Add(a);
	}

	private void Add(Action a)
	{
		// Null actions are dropped here, so Update never dequeues one.
		if (a != null)
		{
			lock (this)
			{
				actions.Enqueue(a);
			}
		}
	}
}
