/*
 * A workflow step that prints "输出" followed by its 要输出的文字 text to the console when it runs. The
 * constructor's InitializeComponent builds a single child CodeActivity named "jaltavia" and wires
 * its ExecuteCode event to jaltavia_ExecuteCode. The text is not held in a field. It lives in the
 * registered dependency property 要输出的文字Property, and the public property reads and writes through
 * GetValue and SetValue.
 */
using System;
using System.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace jaltavia
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class 自定义控件A:System.Workflow.Activities.SequenceActivity
    {
        
        //Component Designer generated code. Do not modify.
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
                this.CanModifyActivities = true;
                this.jaltavia = new System.Workflow.Activities.CodeActivity();
                this.jaltavia.Name = "jaltavia";
                this.jaltavia.ExecuteCode += new System.EventHandler(jaltavia_ExecuteCode);
                this.Activities.Add(this.jaltavia);
                this.Name = "自定义控件A";
                this.CanModifyActivities = false;
        }

        /// <summary>
        /// The generated property pattern wraps _jaltavia. The setter carries
        /// MethodImplOptions.Synchronized, so each set locks the instance.
        /// </summary>
        private System.Workflow.Activities.CodeActivity jaltavia {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _jaltavia;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _jaltavia = value;
            }
        }
        [AccessedThroughProperty("jaltavia")]
        private System.Workflow.Activities.CodeActivity _jaltavia;
        /// <summary>
        /// This is the storage key that GetValue and SetValue use below. No default value is
        /// registered, so an unset text reads back as null, and the step then prints just "输出".
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty 要输出的文字Property = System.Workflow.ComponentModel.DependencyProperty.Register("要输出的文字", typeof(string), typeof(自定义控件A));

        /// <summary>
        /// InitializeComponent runs in every constructor. Every instance, including one read back
        /// from saved markup, therefore already holds its "jaltavia" child, and the tests look it
        /// up by that name.
        /// </summary>
        public 自定义控件A()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }


        /// <summary>
        /// Category decides the property grid group the text appears under. Visible asks designer
        /// serialization to write the value out, and a saved and reloaded step does print its text.
        /// </summary>
        [System.ComponentModel.Category("自定义分类")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("测试时在控制台上输出的文字")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string 要输出的文字
        {
            get
            {
                return Conversions.ToString(this.GetValue(要输出的文字Property));
            }
            set
            {
                this.SetValue(要输出的文字Property, value);
            }
        }
        /// <summary>
        /// This runs when the sequence reaches its only child, so every run of the step prints
        /// exactly one line.
        /// </summary>
        private void jaltavia_ExecuteCode(object sender, System.EventArgs e)
        {
            //记录动作状态
            Console.WriteLine("输出" + this.要输出的文字);
        }
    }
}
