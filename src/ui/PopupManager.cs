using System;
using System.Collections.Generic;
using UnityEngine;

// one blank popup per type, made again after a scene change destroyed it
public static class PopupManager {
	static readonly Dictionary<Type, PopupBase> popups = new Dictionary<Type, PopupBase>();

	public static T Open<T>(object seed = null, Action<T> callback = null) where T : PopupBase {
		PopupBase p;
		if (!popups.TryGetValue(typeof(T), out p) || !p) {
			p = Player.Create<T>();
			popups[typeof(T)] = p;
		}
		p.Open(seed, callback == null ? (Action<PopupBase>)null : x => callback((T)x));
		return (T)p;
	}
}
