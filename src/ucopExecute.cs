/*
 * Holds a program path, its arguments and a Yes or No wait choice for a single operation. The
 * control hands these three to mbOperation when it is built and again in UpdateOperation. Execute
 * logs the current text, then runs that stored operation, so fields edited since the last update
 * are not passed on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	public class ucopExecute : ucOperationControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tProg;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tArgs;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The combo box is editable and starts at "No". Whatever text it shows is passed on
		/// unchecked.
		/// </summary>
		private System.Windows.Forms.ComboBox cExit;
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
			this.tProg = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tArgs = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cExit = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 13);
			this.label1.TabIndex = 94;
			this.label1.Text = "Program";
			// 
			// tProg
			// 
			this.tProg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tProg.Location = new System.Drawing.Point(80, 3);
			this.tProg.Name = "tProg";
			this.tProg.Size = new System.Drawing.Size(140, 21);
			this.tProg.TabIndex = 95;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 96;
			this.label2.Text = "Arguments";
			// 
			// tArgs
			// 
			this.tArgs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tArgs.Location = new System.Drawing.Point(80, 27);
			this.tArgs.Name = "tArgs";
			this.tArgs.Size = new System.Drawing.Size(140, 21);
			this.tArgs.TabIndex = 97;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(21, 54);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(99, 13);
			this.label3.TabIndex = 98;
			this.label3.Text = "Wait for it to exit";
			// 
			// cExit
			// 
			this.cExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cExit.Items.AddRange(new object[] {
														"Yes",
														"No"});
			this.cExit.Location = new System.Drawing.Point(160, 51);
			this.cExit.Name = "cExit";
			this.cExit.Size = new System.Drawing.Size(60, 21);
			this.cExit.TabIndex = 99;
			this.cExit.Text = "No";
			// 
			// ucopExecute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tProg);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tArgs);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cExit);
			this.Name = "ucopExecute";
			this.Size = new System.Drawing.Size(284, 78);
			this.Controls.SetChildIndex(this.cExit, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.tArgs, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.tProg, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public ucopExecute() {
			InitializeComponent();
			// All three fields are at their designer defaults here: empty, empty and "No".
			Operation = new mbOperation("EXECUTE", tProg.Text, tArgs.Text, cExit.Text);
		}
		public string uProg {
			get {return tProg.Text;}
			set {tProg.Text = value;}
		}
		public string uArgs {
			get {return tArgs.Text;}
			set {tArgs.Text = value;}
		}
		/// <summary>
		/// "Yes" makes Execute wait for the program to exit.
		/// </summary>
		public string uExit {
			get {return cExit.Text;}
			set {cExit.Text = value;}
		}
		public void UpdateOperation() {
			Operation.UpdateOperation("EXECUTE", tProg.Text, tArgs.Text, cExit.Text);
		}
		/// <summary>
		/// Program "/bin/echo" with arguments "hi" logs "Executing /bin/echo hi". An empty argument
		/// box still leaves a trailing space.
		/// </summary>
		public int Execute(fLog l) {
			l.AddLog("Executing " + tProg.Text + " " + tArgs.Text);
			return Operation.Execute();
		}
		public string Export(){
			return Operation.Export();
		}
	}
}
