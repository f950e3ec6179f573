using System;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;

namespace jaltavia
{
	/// <summary>
	/// Message filter for the canvas that scrolls by mouse drag and deletes the selection with
	/// Delete; returning true stops the view's default handling.
	/// </summary>
	internal sealed class 设计器操作消息处理 : WorkflowDesignerMessageFilter
	{
		/// <summary>
		/// True only between a mouse-down and the next event that ends a drag; every other mouse
		/// event clears it so scrolling cannot stick on.
		/// </summary>
		private bool 鼠标按下;
		// Where the cursor was at the mouse-down or the last move of the drag.
		private Point 上次位置;
		private IServiceProvider 提供者;
		private WorkflowView 查看器;
        private WorkflowDesignerLoader 加载器;

        public 设计器操作消息处理(IServiceProvider provider, WorkflowView workflowView, WorkflowDesignerLoader loader)
		{
			提供者=provider;
            查看器 = workflowView;
            加载器 = loader;
		}

		//Handle mouse drag events for scrolling on the canvas
		protected override bool OnMouseDown(MouseEventArgs eventArgs)
		{
			鼠标按下 = true;
			上次位置 = eventArgs.Location;
			return false;
		}

		protected override bool OnMouseMove(MouseEventArgs eventArgs)
		{
			if (鼠标按下 == true) {
                // The scroll position moves by how far the mouse moved since the last event.
                查看器.ScrollPosition = new Point(查看器.ScrollPosition.X + eventArgs.X - 上次位置.X, 查看器.ScrollPosition.Y + eventArgs.Y - 上次位置.Y);
                上次位置 = eventArgs.Location;
			}
			return false;
		}

		protected override bool OnMouseUp(MouseEventArgs eventArgs)
		{
			鼠标按下 = false;
			return false;
		}

		protected override bool OnMouseDoubleClick(MouseEventArgs eventArgs)
		{
			// Returning true suppresses the default double-click action.
			鼠标按下 = false;
			//如果返回真默认的操作不执行
			return true;
		}

		protected override bool OnMouseEnter(MouseEventArgs eventArgs)
		{
			鼠标按下 = false;
			return false;
		}

		protected override bool OnMouseHover(MouseEventArgs eventArgs)
		{
			鼠标按下 = false;
			return false;
		}

		protected override bool OnMouseLeave()
		{
			鼠标按下 = false;
			return false;
		}

		protected override bool OnMouseWheel(MouseEventArgs eventArgs)
		{
			// Returning true swallows the wheel, so the view neither scrolls nor zooms on it.
			鼠标按下 = false;
			//如果返回真默认的操作不执行
			return true;
		}

		protected override bool OnMouseCaptureChanged()
		{
			鼠标按下 = false;
			return false;
		}

		protected override bool OnDragEnter(DragEventArgs eventArgs)
		{
			//如果返回真默认的操作不执行
			return false;
		}

		protected override bool OnDragOver(DragEventArgs eventArgs)
		{
			//如果返回真默认的操作不执行
			return false;
		}

		protected override bool OnDragLeave()
		{
			return false;
		}

		protected override bool OnDragDrop(DragEventArgs eventArgs)
		{
			return false;
		}

		protected override bool OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
		{
			return false;
		}

		//还没有处理的消息
		protected override bool OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
		{
			return false;
		}
		//当设计工作流的画布上有键按下时被调用
		//传递一个KeyEventArgs变量把被按下的键值记录下来
		//如果按下的键是Del则删除选定的对象
		protected override bool OnKeyDown(KeyEventArgs eventArgs)
		{
			if (eventArgs.KeyCode == Keys.Delete) {
				// The selection service comes from the provider passed in at construction, which
				// is the design surface.
				ISelectionService selSvc=(ISelectionService)提供者.GetService(typeof(ISelectionService));
				if ((selSvc != null) && (selSvc.PrimarySelection is Activity)) {
					Activity activity = (Activity)(selSvc.PrimarySelection);
					CompositeActivity parent = activity.Parent;
					if (parent != null) {
						// The step is detached from its parent before the view is refreshed; the
						// root workflow has no parent, so it stays in the tree and in the designer.
						parent.Activities.Remove(activity);
                        ParentView.Update();
                        加载器.RemoveActivityFromDesigner(activity);
					}
				}
			}
			 
			//如果返回真默认的操作不执行
			return true;
		}

		/// <summary>
		/// Returning true on key up and key down means no default keyboard handling reaches the
		/// view.
		/// </summary>
		protected override bool OnKeyUp(KeyEventArgs eventArgs)
		{
			//如果返回真默认的操作不执行
			return true;
		}


		/// <summary>
		/// Returning true suppresses the designer's context menu.
		/// </summary>
		protected override bool OnShowContextMenu(Point menuPoint)
		{
			return true;
		}
	}//设计消息处理器
}
