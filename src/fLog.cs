using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	/// <summary>
	/// Log window of a sequence run
	/// </summary>
	public class fLog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lLog;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lLog = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lLog
			// 
			this.lLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lLog.HorizontalScrollbar = true;
			this.lLog.Location = new System.Drawing.Point(0, 0);
			this.lLog.Name = "lLog";
			this.lLog.Size = new System.Drawing.Size(400, 300);
			this.lLog.TabIndex = 0;
			// 
			// fLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.lLog);
			this.Name = "fLog";
			this.Text = "MonkeyBuild Log";
			this.ResumeLayout(false);

		}
		#endregion

		public fLog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Adds one line and repaints at once, since the run holds the UI thread.
		/// </summary>
		public void AddLog(string s)
		{
			lLog.Items.Add(s);
			lLog.TopIndex = lLog.Items.Count - 1;
			Refresh();
		}
	}
}
