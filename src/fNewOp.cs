/*
 * Lets the user pick one operation kind from a list and appends a new control of that kind to the
 * sequence panel passed in. The dialog closes itself only after the control is in the panel and
 * its Owner is set. Cancel closes it through its DialogResult and adds nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	/// <summary>
	/// Dialog that adds a new operation to the sequence
	/// </summary>
	public class fNewOp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lKind;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.FlowLayoutPanel aFlow;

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
			this.lKind = new System.Windows.Forms.ListBox();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lKind
			// 
			this.lKind.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKind.Items.AddRange(new object[] {
														"Wait",
														"Delete",
														"Execute",
														"UCC",
														"UCC Wait",
														"UT2004"});
			this.lKind.Location = new System.Drawing.Point(12, 12);
			this.lKind.Name = "lKind";
			this.lKind.Size = new System.Drawing.Size(176, 95);
			this.lKind.TabIndex = 0;
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(32, 115);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(113, 115);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// fNewOp
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(200, 150);
			this.Controls.Add(this.lKind);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fNewOp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Operation";
			this.ResumeLayout(false);

		}
		#endregion

		public fNewOp(System.Windows.Forms.FlowLayoutPanel flow)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The panel is kept so bOK_Click can add to it. Nothing else in this dialog touches
			// it.
			aFlow = flow;
			// Preselecting the first entry, Wait, means OK always has a kind to create.
			lKind.SelectedIndex = 0;
		}

		private void bOK_Click(object sender, System.EventArgs e)
		{
			ucOperationControl u;
			// The cases follow the order of the lKind items. For example, index 3 gives ucopUCC,
			// and index 5 falls to the default case, which gives ucopUT2004.
			switch(lKind.SelectedIndex)
			{
				case 0: u = new ucopWait(); break;
				case 1: u = new ucopDelete(); break;
				case 2: u = new ucopExecute(); break;
				case 3: u = new ucopUCC(); break;
				case 4: u = new ucopUCCWait(); break;
				default: u = new ucopUT2004(); break;
			}
			// Owner is set after the control is added to the panel, as in fMain.AddOperation.
			aFlow.Controls.Add(u);
			// The base control's Remove button takes itself out of this panel, so Owner must point
			// at it.
			u.Owner = aFlow;
			// bOK has no DialogResult of its own, so the dialog is closed here, once the control
			// has been added.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
