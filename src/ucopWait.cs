/*
 * Provides a build step that pauses for a chosen number of milliseconds, set in a spin box that
 * steps by 250 up to 90000 and starts at 1000. The constructor and UpdateOperation copy the value
 * into a WAIT mbOperation, and Execute logs the wait and runs it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	public class ucopWait : ucOperationControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
	
		private System.Windows.Forms.NumericUpDown Number;
		private System.Windows.Forms.Label Description;
		private System.ComponentModel.IContainer components;	

		private mbOperation Operation;

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) components.Dispose();

			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Number = new System.Windows.Forms.NumericUpDown();
			this.Description = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.Number)).BeginInit();
			this.SuspendLayout();
			// 
			// Number
			// 
			this.Number.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Number.Increment = new System.Decimal(new int[] {
																	 250,
																	 0,
																	 0,
																	 0});
			this.Number.Location = new System.Drawing.Point(139, 3);
			this.Number.Maximum = new System.Decimal(new int[] {
																   90000,
																   0,
																   0,
																   0});
			this.Number.Name = "Number";
			this.Number.Size = new System.Drawing.Size(81, 21);
			this.Number.TabIndex = 0;
			this.Number.Value = new System.Decimal(new int[] {
																 1000,
																 0,
																 0,
																 0});
			// 
			// Description
			// 
			this.Description.AutoSize = true;
			this.Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Description.Location = new System.Drawing.Point(21, 5);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(112, 13);
			this.Description.TabIndex = 1;
			this.Description.Text = "Wait for (milliseconds)";
			// 
			// ucopWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Description);
			this.Controls.Add(this.Number);
			this.Name = "ucopWait";
			this.Size = new System.Drawing.Size(288, 52);
			this.Load += new System.EventHandler(this.ucopWait_Load);
			this.Controls.SetChildIndex(this.Number, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			((System.ComponentModel.ISupportInitialize)(this.Number)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		public ucopWait() {
			InitializeComponent();
			// The spin box has no decimal places, so ToString gives a plain integer such as 1000
			// that the WAIT action can parse.
			Operation = new mbOperation("WAIT", Number.Value.ToString(), "", "");
		}

		private void ucopWait_Load(object sender, System.EventArgs e)
		{
		
		}
		public decimal uMilliseconds
		{
			get{return Number.Value;}
			set{Number.Value = value;}
		}
		
		public void UpdateOperation() {
			Operation.UpdateOperation("WAIT", Number.Value.ToString(), "", "");
		}
		public int Execute(fLog l) {
			l.AddLog("Waiting for " + Number.Value.ToString() + " milliseconds");
			int r = Operation.Execute();
			if (r == 0) l.AddLog("UCC File Not Found");
			return r;
		}
		public string Export(){
			return Operation.Export();
		}

	}
}
