// HOTween stand-in: a small working replacement that tweens a Vector3 property over game time.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween {
	public enum EaseType { Linear, EaseInOutQuad }

	public class TweenParms {
		internal string property;
		internal Vector3 end;
		internal EaseType ease;
		public TweenParms Prop (string name, object value) {
			property = name;
			end = (Vector3) value;
			return this;
		}
		public TweenParms Ease (EaseType type) {
			ease = type;
			return this;
		}
	}

	public static class HOTween {
		static Driver driver;

		public static void Init (bool permanentInstance, bool renameInstance, bool allowOverwrite) {
			if (!driver)
				driver = new GameObject ("HOTween").AddComponent<Driver> ();
		}

		public static void To (object target, float duration, TweenParms parms) {
			PropertyInfo p = target.GetType ().GetProperty (parms.property);
			driver.tweens.Add (new Tween { target = target, property = p, from = (Vector3) p.GetValue (target), parms = parms, duration = duration });
		}

		class Tween {
			public object target;
			public PropertyInfo property;
			public Vector3 from;
			public TweenParms parms;
			public float duration, elapsed;
		}

		class Driver : MonoBehaviour {
			internal readonly List<Tween> tweens = new List<Tween> ();
			void Update () {
				foreach (Tween t in tweens.ToArray ()) {
					if (!(UnityEngine.Object) t.target) {
						tweens.Remove (t);
						continue;
					}
					t.elapsed += Time.deltaTime;
					float f = Math.Min (1f, t.elapsed / t.duration);
					if (t.parms.ease == EaseType.EaseInOutQuad)
						f = f < 0.5f ? 2 * f * f : 1 - 2 * (1 - f) * (1 - f);
					t.property.SetValue (t.target, t.from + (t.parms.end - t.from) * f);
					if (t.elapsed >= t.duration)
						tweens.Remove (t);
				}
			}
		}
	}
}
