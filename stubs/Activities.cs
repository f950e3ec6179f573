// Stand-in for System.Workflow.Activities (Windows Workflow Foundation 3, which can't be had here).
using System.Workflow.ComponentModel;

namespace System.Workflow.Activities
{
    // Runs its children one after another.
    public class SequenceActivity : CompositeActivity
    {
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
    }

    public class CodeActivity : Activity
    {
        public event EventHandler ExecuteCode;

        internal override void Execute()
        {
            ExecuteCode?.Invoke(this, EventArgs.Empty);
        }
    }
}
