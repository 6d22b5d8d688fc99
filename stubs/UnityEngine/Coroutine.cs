// Stand-in for the Unity engine's Coroutine: a routine resumed by the frame loop once what it
// yielded has passed.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal string name;
		IEnumerator routine;
		float resumeAt;
		int frame;

		internal Coroutine(IEnumerator routine, string name)
		{
			this.routine = routine;
			this.name = name;
		}

		internal bool Ready
		{
			get { return Time.frameCount > frame && Time.time >= resumeAt - 0.0001f; }
		}

		// Runs to the next yield; false once the routine has ended.
		internal bool Advance()
		{
			if (!routine.MoveNext())
				return false;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			frame = Time.frameCount;
			resumeAt = Time.time + (wait != null ? wait.seconds : 0);
			return true;
		}
	}
}
