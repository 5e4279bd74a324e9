using System;
using System.Collections.Generic;

namespace Telvovel.velraLor.ProgressMonitor {
    public class ProgressReporter {

        /// <summary>
        /// Maintains a stack of current task keys.  This should always match the 
        /// tree structure of the user interface.
        /// The current task identifier describes what operation is going on, and where it is.
        /// e.g. "CalculateNDivisions//step1"
        /// Useful for logging, and anywhere here the ID of the current position is needed.
        /// </summary>
        public string CurrentTaskKey { get { return TaskKeyStack.Peek(); } }


        #region ProgressReporting public methods

        /// <summary>
        /// Creates and defines a task, with completion defined by incrementing in discreet units.
        /// </summary>        
        /// <param name="description">Description of the task, displayed on the progress monitor.</param>
        /// <param name="max">The number of increments in this task</param>
        public void CreateTask(string key, string parentKey, string description, int max) {
            this.RaiseTaskCreated(key, parentKey, description, max);
        }


        /// <summary>
        /// Creates a new indeteriminate task, a task which does not have a known point of completion.
        /// </summary>
        public void CreateIndeterminateTask(string key, string parentKey, string description) {
            RaiseTaskCreated(key, parentKey, description);
        }
        
        
        /// <summary>
        /// Tells the controller to progressively turn on the completion indicator for a certain task
        /// </summary>
        public void BeginTask(string key) {
            TaskKeyStack.Push(key);
            RaiseTaskStarted();
        }


        /// <summary>
        /// Increments the completion bar, indicating the process is slowly getting closer to completion
        /// Used on tasks where we know the point of completion.
        /// </summary>
        public void Increment(int increment = 1) {
            RaiseTaskIncremented(increment);
        }

        /// <summary>
        /// Signifies to the controller that the task in process is complete.
        /// </summary>
        public void EndTask() {
            RaiseTaskCompleted();
            TaskKeyStack.Pop();
        }


        #endregion // ProgressReporting public methods

        public int step1ResultCount = 0;
        public int step2ResultCount = 0;
        public int step3ResultCount = 0;
        public int step3ResultProgressStepsize = 0;

        #region Public events
        public event EventHandler<TaskEventArgs> TaskStarted;
        public event EventHandler<TaskCreatedEventArgs> TaskCreated;
        public event EventHandler<TaskIncrementedEventArgs> TaskIncremented;
        public event EventHandler<TaskEventArgs> TaskFinished;
        #endregion // Public events

        #region private event handlers
        private void RaiseTaskStarted()
        {
            if (this.TaskStarted != null) {
                this.TaskStarted(this, new TaskEventArgs(this.CurrentTaskKey));
            }
        }


        private void RaiseTaskCreated(string key, string parentKey, string desc, int max)
        {
            if (this.TaskCreated != null) {
                this.TaskCreated(this, new TaskCreatedEventArgs(key, parentKey, desc, true, max));
            }
        }
        /// <summary>
        /// An indeterminate task is raised with HasKnownEndpoint false and Max 0.
        /// </summary>
        private void RaiseTaskCreated(string key, string parentKey, string desc)
        {
            if (this.TaskCreated != null) {
                this.TaskCreated(this, new TaskCreatedEventArgs(key, parentKey, desc, false, 0));
            }
        }


        private void RaiseTaskIncremented(int increment)
        {
            if (this.TaskIncremented != null) {
                this.TaskIncremented(this, new TaskIncrementedEventArgs(this.CurrentTaskKey, increment));
            }
        }


        private void RaiseTaskCompleted()
        {
            if (this.TaskFinished != null) {
                this.TaskFinished(this, new TaskEventArgs(this.CurrentTaskKey));
            }
        }
        #endregion // private event handlers


        /// <summary>
        /// Maintains data about when a task is "current".  The main use for this is
        /// defining when an individual task ends.
        /// </summary>
        private Stack<string> TaskKeyStack { get; } = new Stack<string>();
    }


    public class TaskEventArgs : EventArgs 
    {
        public TaskEventArgs(string key)
        {	        
            Key = key;
        }
        public string Key { get; }
    }

    public class TaskCreatedEventArgs : TaskEventArgs
    {
        public TaskCreatedEventArgs(string key,
            string parentKey,
            string desc,
            bool hasKnownEndpoint,
            int max)
		    : base(key)
	    {
		    ParentKey = parentKey;
            Description = desc;
            HasKnownEndpoint = hasKnownEndpoint;
            Max = max;
	    }

        public string ParentKey { get; }
        public string Description { get; }
        public bool HasKnownEndpoint { get; }
        public int Max { get; }
    }

    public class TaskIncrementedEventArgs : TaskEventArgs
    {
        public TaskIncrementedEventArgs(string key, int increment)
            : base(key)
        {
            Increment = increment;           
        }
        public int Increment { get; }
    }
}
