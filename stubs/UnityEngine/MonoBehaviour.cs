// Stand-in for the Unity engine's MonoBehaviour: messages found by name and coroutines that wait
// in scaled game time.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal bool awoken;
		internal bool started;

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Begin(new Coroutine(routine, null));
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Begin(new Coroutine((IEnumerator)method.Invoke(this, null), methodName));
		}

		Coroutine Begin(Coroutine coroutine)
		{
			if (coroutine.Advance())
				coroutines.Add(coroutine);
			return coroutine;
		}

		public void StopCoroutine(string methodName)
		{
			coroutines.RemoveAll(c => c.name == methodName);
		}

		internal override Component CloneFor(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneFor(owner);
			copy.coroutines = new List<Coroutine>();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}
}
