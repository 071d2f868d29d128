/*
 * Shows a fixed-size about box whose label gives the program name and, on a second line, the
 * version of the assembly holding fAbout. The single OK button is both the accept and the cancel
 * button, so Enter, Escape and a click all close the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	/// <summary>
	/// About box for MonkeyBuild
	/// </summary>
	public class fAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lName;
		private System.Windows.Forms.Button bOK;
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
			this.lName = new System.Windows.Forms.Label();
			this.bOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lName
			// 
			this.lName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lName.Location = new System.Drawing.Point(12, 12);
			this.lName.Name = "lName";
			this.lName.Size = new System.Drawing.Size(216, 40);
			this.lName.TabIndex = 0;
			this.lName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// bOK
			// 
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(83, 60);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			// 
			// fAbout
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bOK;
			this.ClientSize = new System.Drawing.Size(240, 95);
			this.Controls.Add(this.lName);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About MonkeyBuild";
			this.ResumeLayout(false);

		}
		#endregion

		public fAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			lName.Text = "MonkeyBuild\nVersion " + typeof(fAbout).Assembly.GetName().Version;
		}
	}
}
