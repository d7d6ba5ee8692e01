using System;
using com.evlalix.network;

// A running timed task: the server's task and what completing it does.
public class TaskTimer {
	MsgTask task;
	Action<TaskTimer> onComplete;
	public bool completed;

	public TaskTimer(MsgTask task, Action<TaskTimer> onComplete = null) {
		this.task = task;
		this.onComplete = onComplete;
	}

	// Net replaces a shortened task: the latest by id
	public MsgTask GetTask() {
		MsgTask latest = Net.Instance.GetTasks().Find(t => t.Id == task.Id);
		return latest ?? task;
	}

	// once
	public void OnCompleteButton() {
		if (completed) {
			return;
		}
		completed = true;
		onComplete.Call(this);
	}
}
