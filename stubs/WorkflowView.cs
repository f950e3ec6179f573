// Stand-in for the workflow canvas of Windows Workflow Foundation 3 (a renderer, not rebuilt here): it
// draws the designer's root workflow and its steps as named boxes, the selected one filled, selects one by
// a left click, and hands every mouse, drag and key event to its message filters first.
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Workflow.ComponentModel.Design
{
    public class WorkflowView : Control
    {
        private readonly IServiceProvider serviceProvider;
        private readonly List<WorkflowDesignerMessageFilter> filters = new List<WorkflowDesignerMessageFilter>();
        private int zoom = 100;
        private Point scrollPosition;

        public WorkflowView(IServiceProvider parentProvider)
        {
            serviceProvider = parentProvider;
            DoubleBuffered = true;
            BackColor = Color.White;
            ISelectionService selection = Service<ISelectionService>();
            if (selection != null) selection.SelectionChanged += (sender, e) => Invalidate();
            IMenuCommandService menu = Service<IMenuCommandService>();
            // The standard Delete command does what the Delete key does.
            if (menu != null) menu.AddCommand(new MenuCommand((sender, e) => OnKeyDown(new KeyEventArgs(Keys.Delete)), StandardCommands.Delete));
        }

        // In percent: 100 draws the workflow at its normal size.
        public int Zoom
        {
            get { return zoom; }
            set { zoom = value; Invalidate(); }
        }

        public Point ScrollPosition
        {
            get { return scrollPosition; }
            set { scrollPosition = value; Invalidate(); }
        }

        public void AddDesignerMessageFilter(WorkflowDesignerMessageFilter designerMessageFilter)
        {
            designerMessageFilter.ParentView = this;
            filters.Add(designerMessageFilter);
        }

        // Draws the workflow as it is now.
        public new void Update()
        {
            Invalidate();
            base.Update();
        }

        private T Service<T>()
        {
            return (T)serviceProvider.GetService(typeof(T));
        }

        // The root on top and its steps beneath it, one a row, before zoom and scrolling.
        private IEnumerable<(Activity, Rectangle)> Boxes()
        {
            IDesignerHost host = Service<IDesignerHost>();
            CompositeActivity root = host == null ? null : host.RootComponent as CompositeActivity;
            if (root == null) yield break;
            yield return (root, new Rectangle(10, 10, 220, 30));
            int top = 50;
            // Only the root's direct steps get a box. Activities nested inside a step, such as a
            // step's own children, are neither drawn nor clickable here, unlike Windows Workflow
            // Foundation's canvas, which draws them inside their parent.
            foreach (Activity step in root.Activities)
            {
                yield return (step, new Rectangle(30, top, 180, 30));
                top += 40;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ISelectionService selection = Service<ISelectionService>();
            e.Graphics.TranslateTransform(-scrollPosition.X, -scrollPosition.Y);
            e.Graphics.ScaleTransform(zoom / 100f, zoom / 100f);
            foreach ((Activity activity, Rectangle box) in Boxes())
            {
                if (selection != null && selection.GetComponentSelected(activity)) e.Graphics.FillRectangle(Brushes.LightBlue, box);
                e.Graphics.DrawRectangle(Pens.Black, box);
                e.Graphics.DrawString(activity.Name, Font, Brushes.Black, box);
            }
        }

        // True when a filter handled the event, which ends the view's own handling of it.
        private bool Filtered(Func<WorkflowDesignerMessageFilter, bool> handles)
        {
            return filters.Any(handles);
        }

        private MouseEventArgs AtCursor()
        {
            Point point = PointToClient(MousePosition);
            return new MouseEventArgs(MouseButtons, 0, point.X, point.Y, 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (Filtered(f => f.OnMouseDown(e))) return;
            base.OnMouseDown(e);
            ISelectionService selection = Service<ISelectionService>();
            if (e.Button != MouseButtons.Left || selection == null) return;
            Point point = new Point((e.X + scrollPosition.X) * 100 / zoom, (e.Y + scrollPosition.Y) * 100 / zoom);
            foreach ((Activity activity, Rectangle box) in Boxes())
            {
                if (box.Contains(point)) selection.SetSelectedComponents(new[] { activity });
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Filtered(f => f.OnMouseUp(e))) return;
            base.OnMouseUp(e);
            // The view has no context menu of its own to show.
            if (e.Button == MouseButtons.Right) Filtered(f => f.OnShowContextMenu(PointToScreen(e.Location)));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Filtered(f => f.OnMouseWheel(e))) return;
            base.OnMouseWheel(e);
            ScrollPosition = new Point(scrollPosition.X, scrollPosition.Y - e.Delta);
        }

        protected override void OnMouseMove(MouseEventArgs e) { if (!Filtered(f => f.OnMouseMove(e))) base.OnMouseMove(e); }
        protected override void OnMouseDoubleClick(MouseEventArgs e) { if (!Filtered(f => f.OnMouseDoubleClick(e))) base.OnMouseDoubleClick(e); }
        protected override void OnMouseEnter(EventArgs e) { if (!Filtered(f => f.OnMouseEnter(AtCursor()))) base.OnMouseEnter(e); }
        protected override void OnMouseHover(EventArgs e) { if (!Filtered(f => f.OnMouseHover(AtCursor()))) base.OnMouseHover(e); }
        protected override void OnMouseLeave(EventArgs e) { if (!Filtered(f => f.OnMouseLeave())) base.OnMouseLeave(e); }
        protected override void OnMouseCaptureChanged(EventArgs e) { if (!Filtered(f => f.OnMouseCaptureChanged())) base.OnMouseCaptureChanged(e); }
        protected override void OnDragEnter(DragEventArgs e) { if (!Filtered(f => f.OnDragEnter(e))) base.OnDragEnter(e); }
        protected override void OnDragOver(DragEventArgs e) { if (!Filtered(f => f.OnDragOver(e))) base.OnDragOver(e); }
        protected override void OnDragLeave(EventArgs e) { if (!Filtered(f => f.OnDragLeave())) base.OnDragLeave(e); }
        protected override void OnDragDrop(DragEventArgs e) { if (!Filtered(f => f.OnDragDrop(e))) base.OnDragDrop(e); }
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e) { if (!Filtered(f => f.OnGiveFeedback(e))) base.OnGiveFeedback(e); }
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e) { if (!Filtered(f => f.OnQueryContinueDrag(e))) base.OnQueryContinueDrag(e); }
        protected override void OnKeyDown(KeyEventArgs e) { if (!Filtered(f => f.OnKeyDown(e))) base.OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { if (!Filtered(f => f.OnKeyUp(e))) base.OnKeyUp(e); }
    }
}
