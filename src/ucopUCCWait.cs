/*
 * Provides a build step that checks a UCC log for success, along with the shared operation runner
 * and path helpers. The user control keeps a log file name in a text box, and UpdateOperation
 * copies it into an mbOperation. Execute then runs that operation and writes the outcome to an
 * fLog. mbOperation picks its action from its first argument: run a program, sleep, delete a file
 * through a batch file, run ucc.exe, check a log, or start UT2004.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonkeyBuild
{
	public class ucopUCCWait : ucOperationControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tLogFile;
		private System.Windows.Forms.Label label2;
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
			this.tLogFile = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(18, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 13);
			this.label1.TabIndex = 94;
			this.label1.Text = "Require Successful UCC Make to Continue";
			// 
			// tLogFile
			// 
			this.tLogFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tLogFile.Location = new System.Drawing.Point(51, 28);
			this.tLogFile.Name = "tLogFile";
			this.tLogFile.Size = new System.Drawing.Size(169, 21);
			this.tLogFile.TabIndex = 97;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 98;
			this.label2.Text = "Log File";
			// 
			// ucopUCCWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tLogFile);
			this.Name = "ucopUCCWait";
			this.Size = new System.Drawing.Size(284, 55);
			this.Load += new System.EventHandler(this.ucopUCCWait_Load);
			this.Controls.SetChildIndex(this.tLogFile, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public ucopUCCWait() {
			InitializeComponent();
			// The text box is still empty here, so the stored log name stays empty until
			// UpdateOperation copies the current text; Execute and Export read the stored value,
			// not the text box.
			Operation = new mbOperation("UCCWAIT", tLogFile.Text, "", "");
		}
		public string uLogFile {
			get {return tLogFile.Text;}
			set {tLogFile.Text = value;}
		}
		public void UpdateOperation() {
			Operation.UpdateOperation("UCCWAIT", tLogFile.Text, "", "");
		}
		/// <summary>
		/// Returns 1 when the log reports success, 2 when it does not, and 0 when the file is
		/// missing or an absolute path was given; the log lines quote the current text box value.
		/// </summary>
		public int Execute(fLog l) {
			l.AddLog("Waiting for UCC Success from " + tLogFile.Text);
			int r = Operation.Execute();
			if (r == 1) l.AddLog("UCC Success from " + tLogFile.Text);
			if (r == 2) l.AddLog("UCC Failure from " + tLogFile.Text);
			if (r == 0) l.AddLog("Couldn't find log file " + tLogFile.Text);
			return r;
		}

		private void ucopUCCWait_Load(object sender, System.EventArgs e)
		{
		
		}
		public string Export(){
			return Operation.Export();
		}
	}
	
	internal class mbOperation
	{
		private string aArg1;
		private string aArg2;
		private string aArg3;
		private string aArg4;

		public mbOperation(string arg1, string arg2, string arg3, string arg4)
		{
			aArg1 = arg1;
			aArg2 = arg2;
			aArg3 = arg3;
			aArg4 = arg4;
		}


		/// <summary>
		/// Joins the four arguments with newlines, so a log name UCC.log exports as UCCWAIT,
		/// UCC.log and two empty lines.
		/// </summary>
		public string Export()
		{
			return(aArg1 + "\n" + aArg2 +  "\n" + aArg3 +  "\n" + aArg4);
		}


		/// <summary>
		/// Only UCCWAIT can return something other than 1; every other action falls through to the
		/// final return 1 once it finishes.
		/// </summary>
		public int Execute()
		{
			if (aArg1 == "EXECUTE")
			{
				if (aArg2 != "")
				{
					try {
						System.Diagnostics.Process oProc = System.Diagnostics.Process.Start(aArg2, aArg3);
						if (aArg4 == "Yes") oProc.WaitForExit();
					}
					catch(System.ComponentModel.Win32Exception) {
						System.Windows.Forms.MessageBox.Show("Couldn't execute " + aArg2, "Error");
					}
				}
			}
// WAIT FOR X milliseconds
			if (aArg1 == "WAIT")
				System.Threading.Thread.Sleep(int.Parse(aArg2));

// DELETE FILE
			if (aArg1 == "DELETE")
			{
				// DELETE and UCC both write the same batch file beside the executable, so any old
				// copy is removed and recreated on each run.
				System.IO.FileInfo f = new System.IO.FileInfo(Funcs.AppPath() + "MonkeyBuild_Temp.bat");
				if (f.Exists) f.Delete();
				System.IO.FileStream t = new System.IO.FileStream(Funcs.AppPath() + "MonkeyBuild_Temp.bat", System.IO.FileMode.Create, System.IO.FileAccess.Write);
				System.IO.StreamWriter sw = new System.IO.StreamWriter(t);
				sw.WriteLine("del \"" + aArg2 + "\"");
				sw.Close();
				t.Close();
				System.Diagnostics.Process oProc = System.Diagnostics.Process.Start(Funcs.AppPath() + "MonkeyBuild_Temp.bat");
				oProc.WaitForExit();
			}

			if (aArg1 == "UCC")
			{
				System.IO.FileInfo f = new System.IO.FileInfo(Funcs.AppPath() + "MonkeyBuild_Temp.bat");
				if (f.Exists) f.Delete();
				System.IO.FileStream t = new System.IO.FileStream(Funcs.AppPath() + "MonkeyBuild_Temp.bat", System.IO.FileMode.Create, System.IO.FileAccess.Write);
				System.IO.StreamWriter sw = new System.IO.StreamWriter(t);
				sw.WriteLine("cd " + Funcs.AppPath() + @"..\..\..\System\");
				sw.WriteLine("ucc.exe " + aArg2 + " " + aArg3);
				sw.Close();
				t.Close();
				System.Diagnostics.Process oProc = System.Diagnostics.Process.Start(Funcs.AppPath() + "MonkeyBuild_Temp.bat");
				// The process is awaited only for a make run; other ucc commands keep running
				// after Execute returns.
				if (aArg2 == "make") oProc.WaitForExit();
			}

			if (aArg1 == "UCCWAIT")
			{
				try{
					// The log name is resolved relative to the System folder three levels above
					// the application directory.
					string ftsLog = Funcs.AppPath() + @"..\..\..\System\" + aArg2;
					System.IO.FileInfo logF = new System.IO.FileInfo(ftsLog);
					if (logF.Exists)
					{
						System.IO.StreamReader sr = System.IO.File.OpenText(ftsLog);
						string tLogF = sr.ReadToEnd();
						sr.Close();
						// Success needs this exact text in the log; any other content counts as
						// failure and opens the log in WordPad.
						if (tLogF.IndexOf("Log: Success - 0 error") > -1) return(1);
						System.Diagnostics.Process.Start("wordpad", "\"" + ftsLog + "\"");
						return 2;
					}
					else return 0;
				}
				catch(System.NotSupportedException) {
					System.Windows.Forms.MessageBox.Show("Log file should be the name of a file in UT2004\\System, not an absolute path.", "Error");
					return 0;
				}
			}
			if (aArg1 == "UT2004")
			{
				System.IO.FileInfo ut2004D = new System.IO.FileInfo(Funcs.AppPath() + @"..\..\..\System\UT2004.exe");
				if (ut2004D.Exists) 
				{
					System.Diagnostics.Process oProc = System.Diagnostics.Process.Start(Funcs.AppPath() + @"..\..\..\System\UT2004.exe", aArg2);
					oProc.WaitForExit();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Couldn't find UT2004 executable in\n\n" + ut2004D.DirectoryName, "Error");
				}
			}

			return 1;
		}

		public void UpdateOperation(string arg1, string arg2, string arg3, string arg4) 
		{
			aArg1 = arg1;
			aArg2 = arg2;
			aArg3 = arg3;
			aArg4 = arg4;
		}

	}
	internal class Funcs{
		/// <summary>
		/// Replaces each occurrence by cutting the text at every match: Replace("a.b.c", ".", "/")
		/// builds "a/", then "a/b/", then appends the rest "c" to give "a/b/c".
		/// </summary>
		public static string Replace(string strText, string strFind, string strReplace){
			int iTop = strText.IndexOf(strFind);
			string sTop = "";
			while(iTop != -1)
			{
				sTop += strText.Substring(0, iTop) + strReplace;
				strText = strText.Substring(iTop + strFind.Length);
				iTop = strText.IndexOf(strFind);
			}
			if(strText.Length > 0) {sTop += strText;}
			return sTop;
		}
		/// <summary>
		/// Removes the executable file name from its full path; with ProductName App,
		/// C:\Tools\App.exe yields C:\Tools\ with the trailing backslash kept.
		/// </summary>
		public static string AppPath(){
			return Replace(System.Windows.Forms.Application.ExecutablePath, System.Windows.Forms.Application.ProductName + ".exe", "");			
		}
	}
}
