/*
 * A panel that hosts a workflow designer. All service lookups go through its 设计面, so they return
 * null until 加载默认的工作流 has run. Loading builds the surface and starts it with 工作流加载器. It then
 * creates a sequential workflow root through the designer host and docks a WorkflowView that uses
 * the drag-and-key filter. Finally it subscribes to selection changes so that 事件 reports the
 * selected step. 添加控件, 设置_要输出的文字 and 改变可视尺寸 use 工作流, 设计器宿主接口 and 查看器 without checking them, so
 * they need that load to have happened first.
 */
using System;
using System.Workflow.ComponentModel.Design;
using System.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using System.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using Microsoft.VisualBasic;

namespace jaltavia
{
    public sealed class 工作流设计器 : System.Windows.Forms.Panel, System.IServiceProvider
    {
        private 设计面 面;
        private WorkflowView 查看器;
        public SequentialWorkflowActivity 工作流;
        private IDesignerHost 设计器宿主接口;
        /// <summary>
        /// Holds the handlers of 事件, which is raised when the selection changes and after 设置_要输出的文字
        /// runs.
        /// </summary>
        private 事件EventHandler 事件Event;

        object System.IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }
        public WorkflowView 得到查看器对象()
        {
            return 查看器;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                清屏();
            }
            base.Dispose(disposing);
        } //Dispose

        protected override object GetService(Type serviceType)
        {
            if (面 != null)
            {
                return 面.GetService(serviceType);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps the workflow view the same size as the panel each time the panel lays out.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            if ((查看器 != null) && (查看器.IsDisposed == false))
            {
                查看器.Width = this.Width;
                查看器.Height = this.Height;
            }
        }

        //读入工作流

        internal void 加载默认的工作流()
        {
            // Clearing first disposes any earlier surface and view, so a second load does not
            // leave two views in the panel.
            清屏();
            面 = new 设计面(this);
            工作流加载器 加载器 = new 工作流加载器();
            面.BeginLoad(加载器);

            设计器宿主接口 = (IDesignerHost)GetService(typeof(IDesignerHost));

            if (设计器宿主接口 != null)
            {
                // Creating the root through the host adds it to the surface's container, so the
                // designer has a component to show.
                工作流 = (SequentialWorkflowActivity)(设计器宿主接口.CreateComponent(typeof(SequentialWorkflowActivity)));
                工作流.Name = "默认工作流";

                查看器 = new WorkflowView(面);
                // The filter gets the surface as its service provider, so pressing Delete can find
                // the selection service.
                查看器.AddDesignerMessageFilter(new 设计器操作消息处理(面, 查看器, 加载器));
                this.Controls.Add(查看器);
                //Activate the designer host
                设计器宿主接口.Activate();

                //This is for property grid to know about the currently selected item
                ISelectionService selSvc = (ISelectionService)GetService(typeof(ISelectionService));
                if (selSvc != null)
                {
                    selSvc.SelectionChanged += 选择完成时;
                    // Selecting the root straight away means the first SelectionChanged already
                    // names a step.
                    selSvc.SetSelectedComponents(new IComponent[] { 工作流 });
                }
            }
        } //LoadDefaultWorkflow

        //改变控件属性中要输出的文字
        public void 设置_要输出的文字(string 文字)
        {
            try
            {
                Activity 控件 = 得到选中的控件();
                if (控件 != null)
                {
                    // When the step has no property with this name, 属性 is null, and SetValue
                    // throws into the catch below.
                    PropertyDescriptor 属性 = TypeDescriptor.GetProperties(控件)["要输出的文字"];
                    属性.SetValue(控件, 文字);
                }
                // The event still fires when nothing is selected, and then its sender is null.
                if (事件Event != null) 事件Event(控件, null);
            }
            catch (Exception)
            {
                // Any exception in the block, such as a missing property, is shown to the user as
                // this message instead of reaching the caller.
                Interaction.MsgBox("请选择结点", MsgBoxStyle.OkOnly, null);
            }

        }

        /// <summary>
        /// Returns false without adding anything when a direct child of the root already has this
        /// name.
        /// </summary>
        public bool 添加控件(string 控件名)
        {
            foreach (Activity i in 工作流.Activities)
            {
                // The comparison ignores case, so "StepA" clashes with an existing "stepa".
                if (i.Name.Equals(控件名, StringComparison.OrdinalIgnoreCase))
                {
                    System.Windows.Forms.MessageBox.Show("名已存在");
                    return false;
                }
            }
            自定义控件A controlA = new 自定义控件A();
            controlA.Name = 控件名;
            controlA.Description = "说明";
            工作流.Activities.Add(controlA);
            // Adding the step to the root's container creates its designer, so the view can draw
            // it.
            设计器宿主接口.RootComponent.Site.Container.Add(controlA);
            // Assumes the step has a child activity named "jaltavia"; the indexer fails if it does
            // not.
            设计器宿主接口.RootComponent.Site.Container.Components[0].Site.Container.Add(controlA.Activities["jaltavia"]);

            // The view is refreshed so the new step appears without waiting for another repaint.
            查看器.Update();
            return true;
        }

        //控心控制当控件选择改变时触发的事件

        public event 事件EventHandler 事件
        {
            // Synchronized runs add and remove under a lock on this instance, so concurrent
            // subscribers cannot overwrite each other's changes to 事件Event.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                事件Event += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                事件Event -= value;
            }
        }
        public delegate void 事件EventHandler(object sender, EventArgs e);

        /// <summary>
        /// Handlers run only when something is selected, so clearing the selection raises nothing.
        /// </summary>
        private void 选择完成时(object sender, EventArgs e)
        {
            if (得到选中的控件() != null)
            {
                if (事件Event != null) 事件Event(得到选中的控件(), null);
            }
        }
        /// <summary>
        /// Returns null when no surface is loaded or nothing is selected, and otherwise returns the
        /// first component in the selection.
        /// </summary>
        private Activity 得到选中的控件()
        {
            ISelectionService selSvc = (ISelectionService)GetService(typeof(ISelectionService));
            if ((selSvc == null) || (selSvc.SelectionCount == 0))
            {
            }
            else
            {
                Object[] selection = new object[selSvc.SelectionCount];
                // The selection collection is copied into an array so that its first element can
                // be read by index.
                selSvc.GetSelectedComponents().CopyTo(selection, 0);
                if (selection[0] is IComponent)
                {
                    return (Activity)(selection[0]);
                }
            }
            return null;
        }

        //修改空间可视范围
        public void 改变可视尺寸(int zoomFactor)
        {
            // Zoom is a percentage: 100 shows the workflow at normal size and 200 at double size.
            查看器.Zoom = zoomFactor;
            查看器.Update();
        } //ChangeZoom

        //清屏
        private void 清屏()
        {
            // Returns at once when no surface has been loaded, so Dispose is safe to call before
            // 加载默认的工作流.
            if (面 == null)
            {
                return;
            }
            //Clear Designer Surface
            面.Dispose();
            //Clear Designer View
            if ((查看器 != null) && (this.Controls.Contains(查看器)))
            {
                this.Controls.Remove(查看器);
                查看器.Dispose();
            }
            // The view is set to null even when it was not in the panel, so OnLayout and later
            // loads do not use the old view.
            查看器 = null;
        } //Clear


        public void InvokeStandardCommand(CommandID cmd)
        {
            try
            {
                IMenuCommandService menuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
                // Nothing happens before a surface is loaded, because GetService then returns
                // null.
                if (menuService != null)
                {
                    menuService.GlobalInvoke(cmd);
                }
            }
            catch (Exception)
            {
                // Failures while invoking the command are swallowed, so the caller never sees them.
            }
        }
    }//工作流设计器（类）
}
