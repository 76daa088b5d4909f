namespace ExcelMailer {
  [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
  public partial class ENewFaForm : System.Windows.Forms.Form {
    //Form 重写 Dispose 以清理组件列表。
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
      try {
        if (disposing && components != null) {
          components.Dispose();
        }
      } finally {
        base.Dispose(disposing);
      }
    }

    //Windows 窗体设计器所必需的
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Button _Button2;
    private System.Windows.Forms.Button _Button1;
    private System.Windows.Forms.TextBox _TextBox1;

    //注意: 以下过程是 Windows 窗体设计器所必需的
    //可以使用 Windows 窗体设计器修改它。  
    //不要使用代码编辑器修改它。
    internal virtual System.Windows.Forms.GroupBox GroupBox1 { get; set; }
    internal virtual System.Windows.Forms.Button Button2 {
      get { return _Button2; }
      set {
        if (_Button2 != null) {
          _Button2.Click -= Button2_Click;
        }
        _Button2 = value;
        if (_Button2 != null) {
          _Button2.Click += Button2_Click;
        }
      }
    }

    internal virtual System.Windows.Forms.Button Button1 {
      get { return _Button1; }
      set {
        if (_Button1 != null) {
          _Button1.Click -= Button1_Click;
        }
        _Button1 = value;
        if (_Button1 != null) {
          _Button1.Click += Button1_Click;
        }
      }
    }

    internal virtual System.Windows.Forms.Label Label1 { get; set; }

    internal virtual System.Windows.Forms.TextBox TextBox1 {
      get { return _TextBox1; }
      set {
        if (_TextBox1 != null) {
          _TextBox1.LostFocus -= TextBox1_LostFocus;
          _TextBox1.TextChanged -= TextBox1_TextChanged;
        }
        _TextBox1 = value;
        if (_TextBox1 != null) {
          _TextBox1.LostFocus += TextBox1_LostFocus;
          _TextBox1.TextChanged += TextBox1_TextChanged;
        }
      }
    }

    internal virtual System.Windows.Forms.Label Label2 { get; set; }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ENewFaForm));
      this.GroupBox1 = new System.Windows.Forms.GroupBox();
      this.Label2 = new System.Windows.Forms.Label();
      this.Button2 = new System.Windows.Forms.Button();
      this.Button1 = new System.Windows.Forms.Button();
      this.Label1 = new System.Windows.Forms.Label();
      this.TextBox1 = new System.Windows.Forms.TextBox();
      this.GroupBox1.SuspendLayout();
      this.SuspendLayout();
      //
      //GroupBox1
      //
      this.GroupBox1.Controls.Add(this.Label2);
      this.GroupBox1.Controls.Add(this.Button2);
      this.GroupBox1.Controls.Add(this.Button1);
      this.GroupBox1.Controls.Add(this.Label1);
      this.GroupBox1.Controls.Add(this.TextBox1);
      this.GroupBox1.Location = new System.Drawing.Point(12, 12);
      this.GroupBox1.Name = "GroupBox1";
      this.GroupBox1.Size = new System.Drawing.Size(494, 149);
      this.GroupBox1.TabIndex = 0;
      this.GroupBox1.TabStop = false;
      //
      //Label2
      //
      this.Label2.AutoSize = true;
      this.Label2.ForeColor = System.Drawing.Color.Red;
      this.Label2.Location = new System.Drawing.Point(125, 109);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(233, 12);
      this.Label2.TabIndex = 3;
      this.Label2.Text = "该名称的方案已经存在，请修改方案名称！";
      this.Label2.Visible = false;
      //
      //Button2
      //
      this.Button2.Location = new System.Drawing.Point(399, 104);
      this.Button2.Name = "Button2";
      this.Button2.Size = new System.Drawing.Size(75, 23);
      this.Button2.TabIndex = 2;
      this.Button2.Text = "退出";
      this.Button2.UseVisualStyleBackColor = true;
      //
      //Button1
      //
      this.Button1.Location = new System.Drawing.Point(19, 104);
      this.Button1.Name = "Button1";
      this.Button1.Size = new System.Drawing.Size(75, 23);
      this.Button1.TabIndex = 1;
      this.Button1.Text = "确认";
      this.Button1.UseVisualStyleBackColor = true;
      //
      //Label1
      //
      this.Label1.AutoSize = true;
      this.Label1.Location = new System.Drawing.Point(17, 27);
      this.Label1.Name = "Label1";
      this.Label1.Size = new System.Drawing.Size(419, 12);
      this.Label1.TabIndex = 1;
      this.Label1.Text = "请在下方文本框中输入方案名称 - 名称中将被过滤的字符：* / \\ : ?  < > |";
      //
      //TextBox1
      //
      this.TextBox1.Location = new System.Drawing.Point(19, 61);
      this.TextBox1.Name = "TextBox1";
      this.TextBox1.Size = new System.Drawing.Size(455, 21);
      this.TextBox1.TabIndex = 0;
      //
      //ENewFaForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(518, 177);
      this.Controls.Add(this.GroupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ENewFaForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "新建邮件发送方案";
      this.TopMost = true;
      this.GroupBox1.ResumeLayout(false);
      this.GroupBox1.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
