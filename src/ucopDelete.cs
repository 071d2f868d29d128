/*
 * Wraps a single file name in an operation control. The text reaches the underlying mbOperation
 * only at construction and through UpdateOperation, so callers update before Execute. The run's
 * log line is built from the box as it reads at that moment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	public class ucopDelete : ucOperationControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tDelete;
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
			this.tDelete = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 94;
			this.label1.Text = "Delete File";
			// 
			// tDelete
			// 
			this.tDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tDelete.Location = new System.Drawing.Point(21, 25);
			this.tDelete.Name = "tDelete";
			this.tDelete.Size = new System.Drawing.Size(199, 21);
			this.tDelete.TabIndex = 95;
			// 
			// ucopDelete
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tDelete);
			this.Name = "ucopDelete";
			this.Size = new System.Drawing.Size(284, 52);
			this.Controls.SetChildIndex(this.tDelete, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public ucopDelete() {
			InitializeComponent();
			// The box is still empty here, so the operation starts with an empty file name.
			Operation = new mbOperation("DELETE", tDelete.Text, "", "");
		}
		public string uDelete {
			get {return tDelete.Text;}
			set {tDelete.Text = value;}
		}
		public void UpdateOperation() {
			Operation.UpdateOperation("DELETE", tDelete.Text, "", "");
		}
		/// <summary>
		/// For example, "My Mod\Old.u" logs "Deleting My Mod\Old.u". The return value is whatever
		/// the operation's Execute returns.
		/// </summary>
		public int Execute(fLog l) {
			l.AddLog("Deleting " + tDelete.Text);
			return Operation.Execute();
		}
		public string Export(){
			return Operation.Export();
		}
	}
}
