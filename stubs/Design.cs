// Stand-in for System.Workflow.ComponentModel.Design (Windows Workflow Foundation 3, which can't be had
// here): the designer loader, the root designer that the design surface asks for, and the message filter
// that the canvas (WorkflowView.cs) hands its events to.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace System.Workflow.ComponentModel.Design
{
    public abstract class WorkflowDesignerLoader : BasicDesignerLoader
    {
        public abstract string FileName { get; }

        public abstract TextReader GetFileReader(string filePath);

        public abstract TextWriter GetFileWriter(string filePath);

        // Nothing is read: the workflow is created through the host once loading has begun.
        protected override void PerformLoad(IDesignerSerializationManager serializationManager)
        {
        }

        protected override void PerformFlush(IDesignerSerializationManager serializationManager)
        {
        }

        // The activity and the activities inside it leave the designer's container.
        public void RemoveActivityFromDesigner(Activity activity)
        {
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null)
            {
                foreach (Activity child in composite.Activities) RemoveActivityFromDesigner(child);
            }
            LoaderHost.Container.Remove(activity);
        }
    }

    // The plainest root designer: the design surface needs one to make an activity its root component; the
    // workflow is shown by WorkflowView, so it offers no view of its own.
    internal sealed class ActivityRootDesigner : ComponentDesigner, IRootDesigner
    {
        ViewTechnology[] IRootDesigner.SupportedTechnologies
        {
            get { return new ViewTechnology[0]; }
        }

        object IRootDesigner.GetView(ViewTechnology technology)
        {
            throw new NotSupportedException("The workflow is shown by WorkflowView.");
        }
    }

    // Each method gets the event of the view before the view handles it; returning true ends the view's
    // own handling.
    public abstract class WorkflowDesignerMessageFilter
    {
        public WorkflowView ParentView { get; internal set; }

        protected internal virtual bool OnMouseDown(MouseEventArgs eventArgs) { return false; }
        protected internal virtual bool OnMouseMove(MouseEventArgs eventArgs) { return false; }
        protected internal virtual bool OnMouseUp(MouseEventArgs eventArgs) { return false; }
        protected internal virtual bool OnMouseDoubleClick(MouseEventArgs eventArgs) { return false; }
        protected internal virtual bool OnMouseEnter(MouseEventArgs eventArgs) { return false; }
        protected internal virtual bool OnMouseHover(MouseEventArgs eventArgs) { return false; }
        protected internal virtual bool OnMouseLeave() { return false; }
        protected internal virtual bool OnMouseWheel(MouseEventArgs eventArgs) { return false; }
        protected internal virtual bool OnMouseCaptureChanged() { return false; }
        protected internal virtual bool OnDragEnter(DragEventArgs eventArgs) { return false; }
        protected internal virtual bool OnDragOver(DragEventArgs eventArgs) { return false; }
        protected internal virtual bool OnDragLeave() { return false; }
        protected internal virtual bool OnDragDrop(DragEventArgs eventArgs) { return false; }
        protected internal virtual bool OnGiveFeedback(GiveFeedbackEventArgs gfbevent) { return false; }
        protected internal virtual bool OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent) { return false; }
        protected internal virtual bool OnKeyDown(KeyEventArgs eventArgs) { return false; }
        protected internal virtual bool OnKeyUp(KeyEventArgs eventArgs) { return false; }
        protected internal virtual bool OnShowContextMenu(Point menuPoint) { return false; }
    }
}
