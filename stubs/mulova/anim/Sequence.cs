// Stand-in for the in-house animation helper (mulova.anim): runs queued acts one after another.
using System;
using System.Collections.Generic;

namespace mulova.anim
{
	public class Sequence
	{
		// One step; it calls the continuation it is given when it has finished.
		public class Act
		{
			internal readonly Action<Action> run;

			public Act(Action<Action> run) {
				this.run = run;
			}
		}

		readonly bool serial;
		readonly List<Act> acts = new List<Act>();
		int generation;

		// serial false starts every act at once and finishes when all are done
		public Sequence(bool serial) {
			this.serial = serial;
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
			int gen = ++generation;
			List<Act> list = new List<Act>(acts);
			if (serial) {
				Next(list, 0, gen, onDone);
				return;
			}
			int left = list.Count;
			if (left == 0) {
				onDone.Call();
			}
			foreach (Act a in list) {
				bool called = false;
				a.run(() => {
					if (called || gen != generation) {
						return;
					}
					called = true;
					if (--left == 0) {
						onDone.Call();
					}
				});
			}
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

		// Pending continuations of the running play are ignored from now on.
		public void Stop() {
			generation++;
		}

		public void ClearSequence() {
			acts.Clear();
		}
	}
}
