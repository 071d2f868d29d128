/*
 * Holds a ucc command picked or typed in a combo box, plus its arguments, for a single operation.
 * It passes them to mbOperation at construction and in UpdateOperation. Execute logs the current
 * text and then runs the stored operation. The fourth field is always empty for this kind.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	public class ucopUCC : ucOperationControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cUCCOp;
		private System.Windows.Forms.Label label2;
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
			this.cUCCOp = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tArgs = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 13);
			this.label1.TabIndex = 94;
			this.label1.Text = "UCC";
			// 
			// cUCCOp
			// 
			this.cUCCOp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cUCCOp.Items.AddRange(new object[] {
														"make",
														"batchexport",
														"compress",
														"decompress"});
			this.cUCCOp.Location = new System.Drawing.Point(80, 3);
			this.cUCCOp.Name = "cUCCOp";
			this.cUCCOp.Size = new System.Drawing.Size(140, 21);
			this.cUCCOp.TabIndex = 95;
			this.cUCCOp.Text = "make";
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
			// ucopUCC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cUCCOp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tArgs);
			this.Name = "ucopUCC";
			this.Size = new System.Drawing.Size(284, 54);
			this.Controls.SetChildIndex(this.tArgs, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cUCCOp, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public ucopUCC() {
			InitializeComponent();
			// At this point the command is "make" and the arguments are empty.
			Operation = new mbOperation("UCC", cUCCOp.Text, tArgs.Text, "");
		}
		/// <summary>
		/// The ucc command, e.g. "make"; only "make" is waited for.
		/// </summary>
		public string uUCCOp {
			get {return cUCCOp.Text;}
			set {cUCCOp.Text = value;}
		}
		public string uArgs {
			get {return tArgs.Text;}
			set {tArgs.Text = value;}
		}
		/// <summary>
		/// Needed before Execute whenever the command or arguments have changed, because the
		/// operation keeps only what it was last given.
		/// </summary>
		public void UpdateOperation() {
			Operation.UpdateOperation("UCC", cUCCOp.Text, tArgs.Text, "");
		}
		/// <summary>
		/// Command "make" with arguments "-silent" logs "Running ucc make -silent".
		/// </summary>
		public int Execute(fLog l) {
			l.AddLog("Running ucc " + cUCCOp.Text + " " + tArgs.Text);
			return Operation.Execute();
		}
		public string Export(){
			return Operation.Export();
		}
	}
}
