using System;
using com.evlalix.network;

// A running timed task of the game (a build, a research...): the server's task and what completing it does.
public class TaskTimer {
	MsgTask task;
	Action<TaskTimer> onComplete;
	public bool completed;

	public TaskTimer(MsgTask task, Action<TaskTimer> onComplete = null) {
		this.task = task;
		this.onComplete = onComplete;
	}

	// Net replaces a task when a ticket shortens it, so the latest copy is looked up by id.
	public MsgTask GetTask() {
		MsgTask latest = Net.Instance.GetTasks().Find(t => t.Id == task.Id);
		return latest ?? task;
	}

	// Completes the task once: later calls do nothing.
	public void OnCompleteButton() {
		if (completed) {
			return;
		}
		completed = true;
		onComplete.Call(this);
	}
}
