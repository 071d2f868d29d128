/*
 * Holds a single argument string for starting UT2004 as one operation. It passes that string to
 * mbOperation at construction and in UpdateOperation, and runs the stored operation in Execute
 * after logging the current text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	public class ucopUT2004 : ucOperationControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tArgs;
		private System.ComponentModel.IContainer components;
		private mbOperation Operation;
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.tArgs = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(135, 13);
			this.label1.TabIndex = 94;
			this.label1.Text = "Start UT2004 with arguments";
			// 
			// tArgs
			// 
			this.tArgs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tArgs.Location = new System.Drawing.Point(21, 25);
			this.tArgs.Name = "tArgs";
			this.tArgs.Size = new System.Drawing.Size(199, 21);
			this.tArgs.TabIndex = 95;
			// 
			// ucopUT2004
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tArgs);
			this.Name = "ucopUT2004";
			this.Size = new System.Drawing.Size(284, 52);
			this.Controls.SetChildIndex(this.tArgs, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public ucopUT2004() {
			InitializeComponent();
			// The argument box is empty here, so a step that is never updated runs with no
			// arguments.
			Operation = new mbOperation("UT2004", tArgs.Text, "", "");
		}
		public string uArgs {
			get {return tArgs.Text;}
			set {tArgs.Text = value;}
		}
		public void UpdateOperation() {
			Operation.UpdateOperation("UT2004", tArgs.Text, "", "");
		}
		/// <summary>
		/// Arguments "DM-Test?Game=X" log "Starting UT2004 DM-Test?Game=X".
		/// </summary>
		public int Execute(fLog l) {
			l.AddLog("Starting UT2004 " + tArgs.Text);
			return Operation.Execute();
		}
		public string Export(){
			return Operation.Export();
		}
	}
}
