using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	/// <summary>
	/// Base of every operation control: the check box that turns the operation on or off, and
	/// the button that takes it out of the sequence.
	/// </summary>
	public class ucOperationControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.CheckBox cCheck;
		private System.Windows.Forms.Button bRemove;
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.FlowLayoutPanel aOwner;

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
			this.cCheck = new System.Windows.Forms.CheckBox();
			this.bRemove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cCheck
			// 
			this.cCheck.Checked = true;
			this.cCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cCheck.Location = new System.Drawing.Point(3, 5);
			this.cCheck.Name = "cCheck";
			this.cCheck.Size = new System.Drawing.Size(15, 14);
			this.cCheck.TabIndex = 90;
			// 
			// bRemove
			// 
			this.bRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bRemove.Location = new System.Drawing.Point(224, 2);
			this.bRemove.Name = "bRemove";
			this.bRemove.Size = new System.Drawing.Size(56, 22);
			this.bRemove.TabIndex = 91;
			this.bRemove.Text = "Remove";
			this.bRemove.UseVisualStyleBackColor = true;
			this.bRemove.Click += new System.EventHandler(this.bRemove_Click);
			// 
			// ucOperationControl
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.cCheck);
			this.Controls.Add(this.bRemove);
			this.Name = "ucOperationControl";
			this.Size = new System.Drawing.Size(284, 52);
			this.ResumeLayout(false);

		}
		#endregion
		public ucOperationControl() {
			InitializeComponent();
		}
		/// <summary>
		/// Unchecked operations are skipped by Run and saved as "False".
		/// </summary>
		public bool uCheck
		{
			get{return cCheck.Checked;}
			set{cCheck.Checked = value;}
		}
		/// <summary>
		/// The panel the control sits in; set after the control is added to it.
		/// </summary>
		public System.Windows.Forms.FlowLayoutPanel Owner
		{
			get{return aOwner;}
			set{aOwner = value;}
		}

		private void bRemove_Click(object sender, System.EventArgs e)
		{
			aOwner.Controls.Remove(this);
			Dispose();
		}
	}
}
