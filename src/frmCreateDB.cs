using System;
using System.Windows.Forms;

namespace UMS
{

#region "UMS/frmCreateDB.cs"
public partial class frmCreateDB : Form
{
	public frmCreateDB()
	{
		InitializeComponent();
	}
	
	public string DBname
	{
		get{ return txtDBName.Text; }
	}
}

#region "UMS/frmCreateDB.Designer.cs"
partial class frmCreateDB
{
	/// <summary>
	/// Designer variable used to keep track of non-visual components.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	
	/// <summary>
	/// Disposes resources used by the form.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	private System.Windows.Forms.Label lblDBName;
	private System.Windows.Forms.TextBox txtDBName;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	void InitializeComponent()
	{
		this.lblDBName = new System.Windows.Forms.Label();
		this.txtDBName = new System.Windows.Forms.TextBox();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// lblDBName
		// 
		this.lblDBName.AutoSize = true;
		this.lblDBName.Location = new System.Drawing.Point(12, 15);
		this.lblDBName.Name = "lblDBName";
		this.lblDBName.Size = new System.Drawing.Size(54, 13);
		this.lblDBName.TabIndex = 0;
		this.lblDBName.Text = "DB name:";
		// 
		// txtDBName
		// 
		this.txtDBName.Location = new System.Drawing.Point(72, 12);
		this.txtDBName.Name = "txtDBName";
		this.txtDBName.Size = new System.Drawing.Size(200, 20);
		this.txtDBName.TabIndex = 1;
		// 
		// btnOK
		// 
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(116, 44);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(197, 44);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		// 
		// frmCreateDB
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(284, 79);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.txtDBName);
		this.Controls.Add(this.lblDBName);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmCreateDB";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Create New DB";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
#endregion
#endregion
}
