namespace jaltavia
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class 窗体:System.Windows.Forms.Form{
    
    //Form 重写 Dispose，以清理组件列表。
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    //Windows 窗体设计器所必需的
    private System.ComponentModel.IContainer components;
    
    //注意: 以下过程是 Windows 窗体设计器所必需的
    //可以使用 Windows 窗体设计器修改它。  
    //不要使用代码编辑器修改它。
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Button1 = new System.Windows.Forms.Button();
        this.Button2 = new System.Windows.Forms.Button();
        this.TextBox1 = new System.Windows.Forms.TextBox();
        this.PropertyGrid1 = new System.Windows.Forms.PropertyGrid();
        this.Button3 = new System.Windows.Forms.Button();
        this.TextBox2 = new System.Windows.Forms.TextBox();
        this.Button4 = new System.Windows.Forms.Button();
        this.Button5 = new System.Windows.Forms.Button();
        this.工作流设计器1 = new 工作流设计器();
        this.SuspendLayout();
        //
        //Button1
        //
        this.Button1.Location = new System.Drawing.Point(3, 12);
        this.Button1.Name = "Button1";
        this.Button1.Size = new System.Drawing.Size(89, 38);
        this.Button1.TabIndex = 0;
        this.Button1.Text = "初始化设计器";
        this.Button1.UseVisualStyleBackColor = true;
        //
        //Button2
        //
        this.Button2.Location = new System.Drawing.Point(110, 12);
        this.Button2.Name = "Button2";
        this.Button2.Size = new System.Drawing.Size(129, 38);
        this.Button2.TabIndex = 2;
        this.Button2.Text = "添加\"自定义按件A\"";
        this.Button2.UseVisualStyleBackColor = true;
        //
        //TextBox1
        //
        this.TextBox1.Location = new System.Drawing.Point(245, 13);
        this.TextBox1.Name = "TextBox1";
        this.TextBox1.Size = new System.Drawing.Size(75, 21);
        this.TextBox1.TabIndex = 3;
        this.TextBox1.Text = "galraro";
        //
        //PropertyGrid1
        //
        this.PropertyGrid1.Location = new System.Drawing.Point(356, 121);
        this.PropertyGrid1.Name = "PropertyGrid1";
        this.PropertyGrid1.Size = new System.Drawing.Size(189, 436);
        this.PropertyGrid1.TabIndex = 4;
        //
        //Button3
        //
        this.Button3.Location = new System.Drawing.Point(372, 12);
        this.Button3.Name = "Button3";
        this.Button3.Size = new System.Drawing.Size(102, 38);
        this.Button3.TabIndex = 5;
        this.Button3.Text = "手动设置\"要输出的文字\"属性";
        this.Button3.UseVisualStyleBackColor = true;
        //
        //TextBox2
        //
        this.TextBox2.Location = new System.Drawing.Point(480, 13);
        this.TextBox2.Name = "TextBox2";
        this.TextBox2.Size = new System.Drawing.Size(84, 21);
        this.TextBox2.TabIndex = 6;
        //
        //Button4
        //
        this.Button4.Location = new System.Drawing.Point(473, 68);
        this.Button4.Name = "Button4";
        this.Button4.Size = new System.Drawing.Size(91, 35);
        this.Button4.TabIndex = 7;
        this.Button4.Text = "从XML文件加载工作流并在引擎中运行";
        this.Button4.UseVisualStyleBackColor = true;
        //
        //Button5
        //
        this.Button5.Location = new System.Drawing.Point(356, 68);
        this.Button5.Name = "Button5";
        this.Button5.Size = new System.Drawing.Size(99, 35);
        this.Button5.TabIndex = 8;
        this.Button5.Text = "保存设计好的工作流到XML文件";
        this.Button5.UseVisualStyleBackColor = true;
        //
        //工作流设计器1
        //
        this.工作流设计器1.Location = new System.Drawing.Point(3, 56);
        this.工作流设计器1.Name = "工作流设计器1";
        this.工作流设计器1.Size = new System.Drawing.Size(338, 501);
        this.工作流设计器1.TabIndex = 1;
        //
        //窗体
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(568, 569);
        this.Controls.Add(this.Button5);
        this.Controls.Add(this.Button4);
        this.Controls.Add(this.TextBox2);
        this.Controls.Add(this.Button3);
        this.Controls.Add(this.PropertyGrid1);
        this.Controls.Add(this.TextBox1);
        this.Controls.Add(this.Button2);
        this.Controls.Add(this.工作流设计器1);
        this.Controls.Add(this.Button1);
        this.Name = "窗体";
        this.Text = "设计器";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    internal virtual System.Windows.Forms.Button Button1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Button1;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            if (_Button1 != null) {
                _Button1.Click -= Button1_Click;
            }
            _Button1 = value;
            if (_Button1 != null) {
                _Button1.Click += Button1_Click;
            }
        }
    }
    private System.Windows.Forms.Button _Button1;

    internal virtual 工作流设计器 工作流设计器1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _工作流设计器1;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _工作流设计器1 = value;
        }
    }
    private 工作流设计器 _工作流设计器1;

    internal virtual System.Windows.Forms.Button Button2
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Button2;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            if (_Button2 != null) {
                _Button2.Click -= Button2_Click;
            }
            _Button2 = value;
            if (_Button2 != null) {
                _Button2.Click += Button2_Click;
            }
        }
    }
    private System.Windows.Forms.Button _Button2;

    internal virtual System.Windows.Forms.TextBox TextBox1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _TextBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _TextBox1 = value;
        }
    }
    private System.Windows.Forms.TextBox _TextBox1;

    internal virtual System.Windows.Forms.PropertyGrid PropertyGrid1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _PropertyGrid1;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _PropertyGrid1 = value;
        }
    }
    private System.Windows.Forms.PropertyGrid _PropertyGrid1;

    internal virtual System.Windows.Forms.Button Button3
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Button3;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            if (_Button3 != null) {
                _Button3.Click -= Button3_Click;
            }
            _Button3 = value;
            if (_Button3 != null) {
                _Button3.Click += Button3_Click;
            }
        }
    }
    private System.Windows.Forms.Button _Button3;

    internal virtual System.Windows.Forms.TextBox TextBox2
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _TextBox2;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _TextBox2 = value;
        }
    }
    private System.Windows.Forms.TextBox _TextBox2;

    internal virtual System.Windows.Forms.Button Button4
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Button4;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            if (_Button4 != null) {
                _Button4.Click -= Button4_Click;
            }
            _Button4 = value;
            if (_Button4 != null) {
                _Button4.Click += Button4_Click;
            }
        }
    }
    private System.Windows.Forms.Button _Button4;

    internal virtual System.Windows.Forms.Button Button5
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Button5;
        }
        [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            if (_Button5 != null) {
                _Button5.Click -= Button5_Click;
            }
            _Button5 = value;
            if (_Button5 != null) {
                _Button5.Click += Button5_Click;
            }
        }
    }
    private System.Windows.Forms.Button _Button5;
    }
}
