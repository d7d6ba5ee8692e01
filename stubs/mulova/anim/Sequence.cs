// Stand-in for the in-house animation helper (mulova.anim): runs queued acts one after another.
using System;
using System.Collections.Generic;

namespace mulova.anim
{
	public class Sequence
	{
		public class Act
		{
			internal readonly Action<Action> run;

			public Act(Action<Action> run) {
				this.run = run;
			}
		}

		readonly List<Act> acts = new List<Act>();
		int generation;

		// only serial play is used
		public Sequence(bool serial) {
		}

		public void Add(Act act) {
			acts.Add(act);
		}

		public void Add(Action action) {
			acts.Add(new Act(done => {
				action();
				done();
			}));
		}

		public void Play(Action onDone) {
			Next(new List<Act>(acts), 0, ++generation, onDone);
		}

		void Next(List<Act> list, int i, int gen, Action onDone) {
			if (gen != generation) {
				return;
			}
			if (i >= list.Count) {
				onDone.Call();
				return;
			}
			bool called = false;
			list[i].run(() => {
				if (!called) {
					called = true;
					Next(list, i + 1, gen, onDone);
				}
			});
		}

		// pending continuations are ignored from now on
		public void Stop() {
			generation++;
		}

		public void ClearSequence() {
			acts.Clear();
		}
	}
}
