/*
 * Builds a form around a workflow designer control, a property grid and one WorkflowRuntime. The
 * constructor creates the runtime and fixes the file path. Load then subscribes to the designer's
 * event and the runtime's events before starting the runtime. Buttons pass text-box values to the
 * designer, serialize the designer's workflow as markup into the file, or read that file back to
 * create and start a workflow instance. The file is the only link between saving and loading.
 */
using System;
using System.Workflow.Runtime;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.IO;
using System.Xml;
using System.Workflow.Activities;
using System.Windows.Forms;
using System.Workflow.ComponentModel;
using Microsoft.VisualBasic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Diagnostics;




namespace jaltavia
{
    public partial class 窗体:System.Windows.Forms.Form
    {
        /// <summary>
        /// Relative path, resolved against the current directory; Button5 writes it and Button4
        /// reads it, so a load runs whatever was last saved there.
        /// </summary>
        private string 文件;
        public 窗体()
        {
            Load += 设计器_Load;
            // The runtime exists before Load fires, because the Load handler subscribes to its
            // events and starts it.
            引擎 = new WorkflowRuntime();
            文件 = "galraro.xml";
            InitializeComponent();
        }


        private void Button1_Click(System.Object sender, System.EventArgs e)
        {
            this.工作流设计器1.加载默认的工作流();
        }
        private void Button2_Click(System.Object sender, System.EventArgs e)
        {
            this.工作流设计器1.添加控件(this.TextBox1.Text);
        }
        public void 工作流设计器1_事件(object sender, EventArgs e)
        {
            // Whatever object raises the designer's event becomes the grid's selection, so the
            // grid shows that sender's properties.
            this.PropertyGrid1.SelectedObject = sender;
            // Mono's grid repaints only for a new object, so a changed value of the same one needs this.
            this.PropertyGrid1.Refresh();
        }
        private void 设计器_Load(object sender, EventArgs e)
        {
            this.工作流设计器1.事件 += this.工作流设计器1_事件;
            引擎.Started += this.引擎_Started;
            引擎.WorkflowCompleted += this.引擎_WorkflowCompleted;
            // Both handlers are attached before StartRuntime, so the Started notification and
            // later completions are not missed.
            引擎.StartRuntime();
        }

        //手动设置"要输出的文字"属性
        private void Button3_Click(System.Object sender, System.EventArgs e)
        {
            this.工作流设计器1.设置_要输出的文字(this.TextBox2.Text);
        }
        //自定义控件的引擎相关函数,从XML文件加载并启动工作流
        private void Button4_Click(System.Object sender, System.EventArgs e)
        {
            WorkflowInstance instance = null;
            try
            {
                // The reader is closed whether CreateWorkflow returns or throws.
                using (XmlReader reader = XmlReader.Create(this.文件))
                {
                    instance = this.引擎.CreateWorkflow(reader);
                    reader.Close();
                }
            }
            catch (WorkflowValidationFailedException ex)
            {
                // Validation problems are only printed to the console; the method then returns
                // without starting anything.
                foreach (ValidationError err in ex.Errors)
                {
                    Console.WriteLine(err.ErrorText);
                }
                return;
            }
            // Only reached when CreateWorkflow succeeded; a validation failure returns above, so
            // instance is non-null here. Other exceptions (missing file, bad XML) propagate uncaught.
            instance.Start();
        }
        //引擎启动
        public void 引擎_Started(Object o, WorkflowRuntimeEventArgs e)
        {
            Console.WriteLine("引擎启动");
        }
        //工作流完成
        public void 引擎_WorkflowCompleted(Object o, WorkflowCompletedEventArgs e)
        {
            Console.WriteLine("实例完成");
        }
        //简单的递归的读取所有结点
        public void 列结点(Object obj)
        {
            //都是复合结点
            if (obj is CompositeActivity)
            {
                // Prints a composite first and then recurses into each child, giving a depth-first
                // pre-order; e.g. a sequence holding two activities prints three lines, sequence
                // first. Objects that are not Activity are skipped silently.
                CompositeActivity cA = (CompositeActivity)obj;
                Console.WriteLine(string.Format("说明:{0},名称:{1},类型:{2}", cA.Description, cA.QualifiedName, cA.GetType().ToString()));
                foreach (Object o in cA.Activities)
                {
                    列结点(o);
                }
                //都是单结点
            }
            else if (obj is Activity)
            {
                Activity nA = (Activity)obj;
                Console.WriteLine(string.Format("说明:{0},名称:{1},类型:{2}", nA.Description, nA.QualifiedName, nA.GetType().ToString()));
            }
        }
        //保存设计好的工作流到XML文件
        private void Button5_Click(System.Object sender, System.EventArgs e)
        {
            WorkflowMarkupSerializer s = new WorkflowMarkupSerializer();
            // The writer is closed whether the save succeeds, reports errors or throws.
            using (XmlWriter w = XmlWriter.Create(this.文件))
            {
                // The session is opened before Serialize, which records problems in DSM.Errors
                // rather than throwing them.
                DesignerSerializationManager DSM = new DesignerSerializationManager();
                DSM.CreateSession();
                s.Serialize(DSM, w, this.工作流设计器1.工作流);
                // Errors are checked only after Serialize; on failure the file may hold partial
                // output.
                if (DSM.Errors.Count > 0)
                {//如果有序列化问题
                    //首先必须保证能顺序序列化,
                    //动作名称必须唯一
                    throw new Exception("出现错误:" + DSM.Errors.Count.ToString());
                }
                else
                {
                    // Flushes and closes on success; the using block still disposes the writer on
                    // every path.
                    w.Flush();
                    w.Close();
                }
            }
        }
        //工作流引擎
        private WorkflowRuntime 引擎;
        //窗体启动时从这里开始执行
        [STAThread()]
        public static void Main()
        {
            // Runs the message loop on the STA thread and returns only when this form closes.
            System.Windows.Forms.Application.Run(new 窗体());
        }

    }


}
