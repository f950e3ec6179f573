// Stand-in for System.Workflow.Runtime (Windows Workflow Foundation 3, which can't be had here): it runs a
// workflow at once, on the thread that starts it.
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Xml;

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime
    {
        public event EventHandler<WorkflowRuntimeEventArgs> Started;
        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public void StartRuntime()
        {
            Started?.Invoke(this, new WorkflowRuntimeEventArgs());
        }

        // Reads a workflow that WorkflowMarkupSerializer wrote; one that fails validation is not created.
        public WorkflowInstance CreateWorkflow(XmlReader workflowDefinitionReader)
        {
            Activity root = WorkflowMarkupSerializer.Deserialize(workflowDefinitionReader);
            List<ValidationError> errors = new List<ValidationError>();
            // Validation here only rejects sibling activities that share a name. Windows Workflow
            // Foundation also runs each activity's own validators, so this stub creates some
            // workflows that the real runtime would refuse.
            Validate(root, errors);
            if (errors.Count > 0) throw new WorkflowValidationFailedException(errors);
            return new WorkflowInstance(this, root);
        }

        // No two activities under one parent may share a name.
        private static void Validate(Activity activity, List<ValidationError> errors)
        {
            CompositeActivity composite = activity as CompositeActivity;
            if (composite == null) return;
            foreach (IGrouping<string, Activity> same in composite.Activities.GroupBy(a => a.Name).Where(g => g.Count() > 1))
            {
                errors.Add(new ValidationError(same.Count() + " activities under " + composite.Name + " are named " + same.Key));
            }
            foreach (Activity child in composite.Activities) Validate(child, errors);
        }

        internal void Complete()
        {
            WorkflowCompleted?.Invoke(this, new WorkflowCompletedEventArgs());
        }
    }

    public sealed class WorkflowInstance
    {
        private readonly WorkflowRuntime runtime;
        private readonly Activity root;

        internal WorkflowInstance(WorkflowRuntime runtime, Activity root)
        {
            this.runtime = runtime;
            this.root = root;
        }

        public void Start()
        {
            root.Execute();
            runtime.Complete();
        }
    }

    public class WorkflowRuntimeEventArgs : EventArgs
    {
        internal WorkflowRuntimeEventArgs()
        {
        }
    }

    /// <summary>
    /// Unlike Windows Workflow Foundation, these event arguments carry no workflow instance or
    /// output parameters.
    /// </summary>
    public class WorkflowCompletedEventArgs : EventArgs
    {
        internal WorkflowCompletedEventArgs()
        {
        }
    }
}
