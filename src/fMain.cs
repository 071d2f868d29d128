/*
 * Keeps an ordered list of build-operation controls in the flow panel, runs them in that order,
 * and stores them as line-based .seq text files in the application folder. On start it reads a
 * default sequence path from Sequence.def, loads that file and fills the drop-down of local .seq
 * files. GetCurrentOutput turns the panel's controls into text for both save paths, and
 * LoadSequence parses the same layout back into new controls. CurrentSequencePath and the
 * read-only lSequence box both hold the current file and are set together by loading and Save As.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
	/// <summary>
	/// Form for MonkeyBuild
	/// </summary>
	public class fMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dispose checks this container for null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private ucopWait ucopWait1;
		private ucopExecute ucopExecute1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem setDefaultSequenceToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem linksToolStripMenuItem;
		private ToolStripMenuItem unrealWikiToolStripMenuItem;
		private ToolStripMenuItem mireRixToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem aboutMonkeyBuildToolStripMenuItem;
		private TabPage tabBuild;
		private GroupBox groupBox1;
		private TextBox lSequence;
		private GroupBox gSeq;
		private Button btnAdd;
		private Button bRun;
		/// <summary>
		/// The order of this panel's child controls is both the run order and the order written to
		/// the file.
		/// </summary>
		private FlowLayoutPanel flow;
		private TabControl tabs;
		private ToolStripMenuItem newSequenceToolStripMenuItem;
		private ToolStripMenuItem loadSequenceToolStripMenuItem;
		private ToolStripMenuItem saveSequenceToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private GroupBox groupBox2;
		private ComboBox cLoadLocal;
		private Button bLoad;
		private Button bSave;

		/// <summary>
		/// File that Save overwrites; set at form load, by a successful LoadSequence and by Save
		/// As.
		/// </summary>
		public string CurrentSequencePath;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setDefaultSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.linksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unrealWikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mireRixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMonkeyBuildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabBuild = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lSequence = new System.Windows.Forms.TextBox();
			this.gSeq = new System.Windows.Forms.GroupBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.bRun = new System.Windows.Forms.Button();
			this.flow = new System.Windows.Forms.FlowLayoutPanel();
			this.tabs = new System.Windows.Forms.TabControl();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.bLoad = new System.Windows.Forms.Button();
			this.cLoadLocal = new System.Windows.Forms.ComboBox();
			this.bSave = new System.Windows.Forms.Button();
			this.ucopWait1 = new MonkeyBuild.ucopWait();
			this.ucopExecute1 = new MonkeyBuild.ucopExecute();
			this.menuStrip1.SuspendLayout();
			this.tabBuild.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gSeq.SuspendLayout();
			this.tabs.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.linksToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.menuStrip1.Size = new System.Drawing.Size(335, 24);
			this.menuStrip1.Stretch = false;
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSequenceToolStripMenuItem,
            this.loadSequenceToolStripMenuItem,
            this.saveSequenceToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.setDefaultSequenceToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// newSequenceToolStripMenuItem
			// 
			this.newSequenceToolStripMenuItem.Name = "newSequenceToolStripMenuItem";
			this.newSequenceToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.newSequenceToolStripMenuItem.Text = "New Sequence";
			this.newSequenceToolStripMenuItem.Click += new System.EventHandler(this.newSequenceToolStripMenuItem_Click);
			// 
			// loadSequenceToolStripMenuItem
			// 
			this.loadSequenceToolStripMenuItem.Name = "loadSequenceToolStripMenuItem";
			this.loadSequenceToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.loadSequenceToolStripMenuItem.Text = "Load Sequence";
			this.loadSequenceToolStripMenuItem.Click += new System.EventHandler(this.loadSequenceToolStripMenuItem_Click);
			// 
			// saveSequenceToolStripMenuItem
			// 
			this.saveSequenceToolStripMenuItem.Name = "saveSequenceToolStripMenuItem";
			this.saveSequenceToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.saveSequenceToolStripMenuItem.Text = "Save Sequence";
			this.saveSequenceToolStripMenuItem.Click += new System.EventHandler(this.saveSequenceToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.saveAsToolStripMenuItem.Text = "Save Sequence As...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// setDefaultSequenceToolStripMenuItem
			// 
			this.setDefaultSequenceToolStripMenuItem.Name = "setDefaultSequenceToolStripMenuItem";
			this.setDefaultSequenceToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.setDefaultSequenceToolStripMenuItem.Text = "Set Default Sequence";
			this.setDefaultSequenceToolStripMenuItem.Click += new System.EventHandler(this.setDefaultSequenceToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// linksToolStripMenuItem
			// 
			this.linksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unrealWikiToolStripMenuItem,
            this.mireRixToolStripMenuItem});
			this.linksToolStripMenuItem.Name = "linksToolStripMenuItem";
			this.linksToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
			this.linksToolStripMenuItem.Text = "Links";
			// 
			// unrealWikiToolStripMenuItem
			// 
			this.unrealWikiToolStripMenuItem.Name = "unrealWikiToolStripMenuItem";
			this.unrealWikiToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.unrealWikiToolStripMenuItem.Text = "UnrealWiki";
			this.unrealWikiToolStripMenuItem.Click += new System.EventHandler(this.unrealWikiToolStripMenuItem_Click);
			// 
			// mireRixToolStripMenuItem
			// 
			this.mireRixToolStripMenuItem.Name = "mireRixToolStripMenuItem";
			this.mireRixToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.mireRixToolStripMenuItem.Text = "MireRix Interactive";
			this.mireRixToolStripMenuItem.Click += new System.EventHandler(this.mireRixToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMonkeyBuildToolStripMenuItem});
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.aboutToolStripMenuItem.Text = "About";
			// 
			// aboutMonkeyBuildToolStripMenuItem
			// 
			this.aboutMonkeyBuildToolStripMenuItem.Name = "aboutMonkeyBuildToolStripMenuItem";
			this.aboutMonkeyBuildToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.aboutMonkeyBuildToolStripMenuItem.Text = "About MonkeyBuild";
			this.aboutMonkeyBuildToolStripMenuItem.Click += new System.EventHandler(this.aboutMonkeyBuildToolStripMenuItem_Click);
			// 
			// tabBuild
			// 
			this.tabBuild.Controls.Add(this.groupBox2);
			this.tabBuild.Controls.Add(this.groupBox1);
			this.tabBuild.Controls.Add(this.gSeq);
			this.tabBuild.Location = new System.Drawing.Point(4, 22);
			this.tabBuild.Name = "tabBuild";
			this.tabBuild.Padding = new System.Windows.Forms.Padding(3);
			this.tabBuild.Size = new System.Drawing.Size(400, 618);
			this.tabBuild.TabIndex = 0;
			this.tabBuild.Text = "Build Sequence";
			this.tabBuild.UseVisualStyleBackColor = true;
			this.tabBuild.Click += new System.EventHandler(this.tabBuild_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lSequence);
			this.groupBox1.Controls.Add(this.bSave);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 44);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current Sequence";
			// 
			// lSequence
			// 
			this.lSequence.Location = new System.Drawing.Point(6, 16);
			this.lSequence.Name = "lSequence";
			this.lSequence.ReadOnly = true;
			this.lSequence.Size = new System.Drawing.Size(245, 21);
			this.lSequence.TabIndex = 7;
			this.lSequence.TextChanged += new System.EventHandler(this.lSequence_TextChanged);
			// 
			// gSeq
			// 
			this.gSeq.Controls.Add(this.btnAdd);
			this.gSeq.Controls.Add(this.bRun);
			this.gSeq.Controls.Add(this.flow);
			this.gSeq.Location = new System.Drawing.Point(6, 111);
			this.gSeq.Name = "gSeq";
			this.gSeq.Size = new System.Drawing.Size(320, 494);
			this.gSeq.TabIndex = 0;
			this.gSeq.TabStop = false;
			this.gSeq.Text = "Build Operations";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(6, 463);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(103, 25);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add Operation";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// bRun
			// 
			this.bRun.Location = new System.Drawing.Point(115, 463);
			this.bRun.Name = "bRun";
			this.bRun.Size = new System.Drawing.Size(195, 25);
			this.bRun.TabIndex = 1;
			this.bRun.Text = "Run Sequence";
			this.bRun.UseVisualStyleBackColor = true;
			this.bRun.Click += new System.EventHandler(this.bRun_Click);
			// 
			// flow
			// 
			this.flow.AutoScroll = true;
			this.flow.Location = new System.Drawing.Point(3, 20);
			this.flow.Name = "flow";
			this.flow.Size = new System.Drawing.Size(311, 434);
			this.flow.TabIndex = 0;
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.tabBuild);
			this.tabs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabs.Location = new System.Drawing.Point(-1, 3);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.Size = new System.Drawing.Size(408, 644);
			this.tabs.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cLoadLocal);
			this.groupBox2.Controls.Add(this.bLoad);
			this.groupBox2.Location = new System.Drawing.Point(6, 56);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(320, 49);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Load Local Sequence";
			// 
			// bLoad
			// 
			this.bLoad.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bLoad.Location = new System.Drawing.Point(257, 22);
			this.bLoad.Name = "bLoad";
			this.bLoad.Size = new System.Drawing.Size(53, 17);
			this.bLoad.TabIndex = 6;
			this.bLoad.Text = "Load";
			this.bLoad.UseVisualStyleBackColor = true;
			this.bLoad.Click += new System.EventHandler(this.bLoad_Click);
			// 
			// cLoadLocal
			// 
			this.cLoadLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cLoadLocal.FormattingEnabled = true;
			this.cLoadLocal.Location = new System.Drawing.Point(6, 20);
			this.cLoadLocal.Name = "cLoadLocal";
			this.cLoadLocal.Size = new System.Drawing.Size(245, 21);
			this.cLoadLocal.TabIndex = 7;
			// 
			// bSave
			// 
			this.bSave.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bSave.Location = new System.Drawing.Point(256, 18);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(53, 17);
			this.bSave.TabIndex = 5;
			this.bSave.Text = "Save";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// ucopWait1
			// 
			this.ucopWait1.Location = new System.Drawing.Point(0, 0);
			this.ucopWait1.Name = "ucopWait1";
			this.ucopWait1.Owner = null;
			this.ucopWait1.Size = new System.Drawing.Size(276, 43);
			this.ucopWait1.TabIndex = 0;
			this.ucopWait1.uCheck = true;
			this.ucopWait1.uMilliseconds = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// ucopExecute1
			// 
			this.ucopExecute1.Location = new System.Drawing.Point(0, 0);
			this.ucopExecute1.Name = "ucopExecute1";
			this.ucopExecute1.Owner = null;
			this.ucopExecute1.Size = new System.Drawing.Size(278, 50);
			this.ucopExecute1.TabIndex = 0;
			this.ucopExecute1.uArgs = "";
			this.ucopExecute1.uCheck = true;
			this.ucopExecute1.uProg = "";
			// 
			// fMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(335, 637);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.tabs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "fMain";
			this.Text = "MonkeyBuild for UTXMP";
			this.Resize += new System.EventHandler(this.fMain_Resize);
			this.Load += new System.EventHandler(this.fMain_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tabBuild.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gSeq.ResumeLayout(false);
			this.tabs.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public fMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fMain_Load(object sender, System.EventArgs e)
		{
			// Starting path used when no Sequence.def exists; the file itself need not exist.
			CurrentSequencePath = Funcs.AppPath() + "Unsaved Sequence.seq";
			System.IO.FileInfo f = new System.IO.FileInfo(Funcs.AppPath() + "Sequence.def");
			if(f.Exists)
			{
				// Only the first line of Sequence.def is read, matching the single line that
				// ChangeDefaultSequence writes. If the named file is missing, LoadSequence does
				// nothing, but this path still becomes current.
				System.IO.StreamReader sr = System.IO.File.OpenText(Funcs.AppPath()+"Sequence.def");
				CurrentSequencePath = sr.ReadLine();
				sr.Close();
				LoadSequence(CurrentSequencePath);
			}
			lSequence.Text = CurrentSequencePath;
			UpdateLocalList();
		}

		private void fMain_Resize(object sender, System.EventArgs e)
		{


		}

		/// <summary>
		/// Fills the local drop-down with every .seq file in the application folder, each passed
		/// through Funcs.Replace with ".seq" and an empty string; bLoad_Click appends ".seq" back
		/// to rebuild the path.
		/// </summary>
		private void UpdateLocalList()
		{
			// Cleared first because this runs after every save, and re-adding would otherwise list
			// files twice.
			cLoadLocal.Items.Clear();
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Funcs.AppPath());
			System.IO.FileInfo[] rgFiles = di.GetFiles("*.seq");
			foreach(System.IO.FileInfo fi in rgFiles)
			{
				cLoadLocal.Items.Add(Funcs.Replace(fi.Name,".seq",""));
			}
		}

		/// <summary>
		/// Runs each checked operation in panel order and writes start and finish lines to a new
		/// log window. Each known control type is tested explicitly, so a control of any other type
		/// is passed over.
		/// </summary>
		private void bRun_Click(object sender, System.EventArgs e)
		{
			int i=0;
			fLog l = new fLog();
			l.Show();
			l.AddLog("Started Sequence @ " + System.DateTime.Now);
			for(;i<flow.Controls.Count;i++)
			{
				if(flow.Controls[i] is ucopDelete)
				{
					// Unchecked operations are skipped; UpdateOperation is always called just
					// before Execute, as GetCurrentOutput does before Export.
					if(((ucopDelete)(flow.Controls[i])).uCheck)
					{
						((ucopDelete)(flow.Controls[i])).UpdateOperation();
						((ucopDelete)(flow.Controls[i])).Execute(l);
					}
				}
				else if(flow.Controls[i] is ucopExecute)
				{
					if(((ucopExecute)(flow.Controls[i])).uCheck)
					{
						((ucopExecute)(flow.Controls[i])).UpdateOperation();
						((ucopExecute)(flow.Controls[i])).Execute(l);
					}
				}
				else if(flow.Controls[i] is ucopWait)
				{
					if(((ucopWait)(flow.Controls[i])).uCheck)
					{
						((ucopWait)(flow.Controls[i])).UpdateOperation();
						((ucopWait)(flow.Controls[i])).Execute(l);
					}
				}
				else if(flow.Controls[i] is ucopUCC)
				{
					if(((ucopUCC)(flow.Controls[i])).uCheck)
					{
						((ucopUCC)(flow.Controls[i])).UpdateOperation();
						((ucopUCC)(flow.Controls[i])).Execute(l);
					}
				}
				else if(flow.Controls[i] is ucopUCCWait)
				{
					if(((ucopUCCWait)(flow.Controls[i])).uCheck)
					{
						((ucopUCCWait)(flow.Controls[i])).UpdateOperation();
						int retCode = ((ucopUCCWait)(flow.Controls[i])).Execute(l);
						// A return of 1 moves on to the next operation; any other value ends the
						// loop, so later operations never run. With UCC, UCCWait, UT2004 and a
						// return of 0, UT2004 is skipped, but the finish line is still logged.
						if(retCode == 1)
						{
							continue;
						} 
						else 
						{
							break;
						}
					}
				}
				else if(flow.Controls[i] is ucopUT2004)
				{
					if(((ucopUT2004)(flow.Controls[i])).uCheck)
					{
						((ucopUT2004)(flow.Controls[i])).UpdateOperation();
						((ucopUT2004)(flow.Controls[i])).Execute(l);
					}
				}
			}
			l.AddLog("Finished Sequence @ " + System.DateTime.Now);
		}

		/// <summary>
		/// Appends a default EXECUTE operation; Owner is set after the control joins the panel, the
		/// same order LoadSequence uses.
		/// </summary>
		public void AddOperation()
		{
			ucopExecute u = new ucopExecute();
			flow.Controls.Add(u);
			u.Owner = flow;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The dialog is given the panel itself and shown modally; a form shown with ShowDialog
			// is not disposed on close, hence the explicit Dispose.
			fNewOp f = new fNewOp(flow);
			f.ShowDialog();
			f.Dispose();
		}

		private void tabBuild_Click(object sender, System.EventArgs e)
		{

		}

		private void add_Click(object sender, System.EventArgs e)
		{

		}

		private void manage_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Builds the file text: for each known operation, its Export text and then its check
		/// state, each followed by a newline. LoadSequence reads a keyword line, three value lines
		/// and this check line per record, so Export's text must fill exactly those first four
		/// lines for a save to load back. An empty panel returns null, and WriteLine then writes
		/// only a newline.
		/// </summary>
		public string GetCurrentOutput()
		{
			int i=0;
			string o=null;
			for(;i<flow.Controls.Count;i++)
			{
				if(flow.Controls[i] is ucopDelete)
				{
					((ucopDelete)(flow.Controls[i])).UpdateOperation();
					// A bool prints as "True" or "False", and LoadSequence unchecks only on the
					// exact text "False".
					o = o + ((ucopDelete)(flow.Controls[i])).Export() + "\n" + ((ucopDelete)(flow.Controls[i])).uCheck + "\n";
				}
				else if(flow.Controls[i] is ucopExecute)
				{
					((ucopExecute)(flow.Controls[i])).UpdateOperation();
					o = o + ((ucopExecute)(flow.Controls[i])).Export() + "\n" + ((ucopExecute)(flow.Controls[i])).uCheck + "\n";
				}
				else if(flow.Controls[i] is ucopWait)
				{
					((ucopWait)(flow.Controls[i])).UpdateOperation();
					o = o + ((ucopWait)(flow.Controls[i])).Export() + "\n" + ((ucopWait)(flow.Controls[i])).uCheck + "\n";
				}
				else if(flow.Controls[i] is ucopUCC)
				{
					((ucopUCC)(flow.Controls[i])).UpdateOperation();
					o = o + ((ucopUCC)(flow.Controls[i])).Export() + "\n" + ((ucopUCC)(flow.Controls[i])).uCheck + "\n";
				}
				else if(flow.Controls[i] is ucopUCCWait)
				{
					((ucopUCCWait)(flow.Controls[i])).UpdateOperation();
					o = o + ((ucopUCCWait)(flow.Controls[i])).Export() + "\n" + ((ucopUCCWait)(flow.Controls[i])).uCheck + "\n";
				}
				else if(flow.Controls[i] is ucopUT2004)
				{
					((ucopUT2004)(flow.Controls[i])).UpdateOperation();
					o = o + ((ucopUT2004)(flow.Controls[i])).Export() + "\n" + ((ucopUT2004)(flow.Controls[i])).uCheck + "\n";
				}
			}
			return o;
		}

		private void manage_Click_1(object sender, System.EventArgs e)
		{
			tabs.SelectedIndex = 1;

		}

		/// <summary>
		/// Starts the dialog at the displayed path; on OK, FileMode.Create truncates any existing
		/// file before writing. The local list is refreshed even when the dialog is cancelled.
		/// </summary>
		private void bSaveAs_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog sv = new System.Windows.Forms.SaveFileDialog();
			sv.Title = "Save Sequence As";
			sv.InitialDirectory = Funcs.AppPath();
			sv.Filter = "Sequence files (*.seq)|*.seq";
			sv.FilterIndex=1;
			sv.RestoreDirectory=true;
			sv.FileName = lSequence.Text;
			if(sv.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				CurrentSequencePath = sv.FileName;
				lSequence.Text = sv.FileName;
				System.IO.FileStream oFileStream = new System.IO.FileStream(sv.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				System.IO.StreamWriter sw = new System.IO.StreamWriter(oFileStream);
				// WriteLine adds one more newline after the text; on loading, that blank line
				// matches no keyword and is skipped.
				sw.WriteLine(GetCurrentOutput());
				sw.Close();
				oFileStream.Close();
			}
			UpdateLocalList();
		}

		/// <summary>
		/// Clears the panel and label without asking, unlike the New Sequence menu item;
		/// CurrentSequencePath is left unchanged.
		/// </summary>
		private void add_Click_1(object sender, System.EventArgs e)
		{
			flow.Controls.Clear();
			lSequence.Text = "Unsaved Sequence";
		}

		private void lSequence_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			bSave_Click(sender,e);
		}

		/// <summary>
		/// The existence test uses the displayed text, so after New Sequence sets it to "Unsaved
		/// Sequence" the test fails and Save As opens. Otherwise the file at CurrentSequencePath is
		/// overwritten.
		/// </summary>
		private void bSave_Click(object sender, System.EventArgs e)
		{
			System.IO.FileInfo f = new System.IO.FileInfo(lSequence.Text);
			if(!f.Exists)
			{
				bSaveAs_Click(sender,e);
				return;
			}
			else
			{
				System.IO.FileStream oFileStream = new System.IO.FileStream(CurrentSequencePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				System.IO.StreamWriter sw = new System.IO.StreamWriter(oFileStream);
				sw.WriteLine(GetCurrentOutput());
				sw.Close();
				oFileStream.Close();
				UpdateLocalList();
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			bSaveAs_Click(sender,e);
		}

		/// <summary>
		/// Cancelling the dialog leaves the current sequence untouched.
		/// </summary>
		public void LoadSequenceAction()
		{
			System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
			op.Title = "Load Sequence";
			op.InitialDirectory = Funcs.AppPath();
			op.Filter = "Sequence files (*.seq)|*.seq";
			op.FilterIndex=1;
			op.RestoreDirectory=true;
			if(op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				LoadSequence(op.FileName);
			}
		}

		/// <summary>
		/// A missing path changes nothing, not even the panel. If the file ends part-way through a
		/// record, ReadLine returns null for the remaining fields.
		/// </summary>
		public void LoadSequence(string path)
		{
			System.IO.FileInfo f = new System.IO.FileInfo(path);
			if(f.Exists)
			{
				// Cleared only after the existence check, so a bad path keeps the current
				// operations.
				flow.Controls.Clear();
				System.IO.StreamReader sr = System.IO.File.OpenText(path);
				string s="";
				// Each record is a keyword line followed by exactly four lines, the last being the
				// checkbox state. A WAIT of 500 milliseconds reads as "WAIT", "500", two ignored
				// lines, "True", so three operations take 15 lines. A line that matches no keyword is
				// skipped on its own.
				while((s=sr.ReadLine())!=null)
				{
					if(s == "WAIT")
					{
						ucopWait u = new ucopWait();
						// Convert.ToDecimal turns a null line into 0 and throws on non-numeric
						// text; such an exception leaves the reader open and the panel partly
						// filled.
						u.uMilliseconds = System.Convert.ToDecimal(sr.ReadLine());
						sr.ReadLine();
						sr.ReadLine();
						// Any text other than "False", including null at end of file, leaves
						// uCheck as the new control set it.
						if(sr.ReadLine() == "False")
						{
							u.uCheck=false;
						}
						flow.Controls.Add(u);
						u.Owner = flow;
					}
					if(s=="DELETE")
					{
						ucopDelete ud = new ucopDelete();
						ud.uDelete = sr.ReadLine();
						sr.ReadLine();
						sr.ReadLine();
						if(sr.ReadLine() == "False")
						{
							ud.uCheck=false;
						}
						flow.Controls.Add(ud);
						ud.Owner = flow;
					}
					if(s == "EXECUTE")
					{
						ucopExecute ur = new ucopExecute();
						ur.uProg = sr.ReadLine();
						ur.uArgs = sr.ReadLine();
						// EXECUTE is the only record that uses all three value lines; the others
						// skip one or two.
						ur.uExit = sr.ReadLine();
						if(sr.ReadLine() == "False")
						{
							ur.uCheck=false;
						}
						flow.Controls.Add(ur);
						ur.Owner = flow;
					}
					if(s == "UCC")
					{
						ucopUCC uc = new ucopUCC();
						uc.uUCCOp = sr.ReadLine();
						uc.uArgs = sr.ReadLine();
						sr.ReadLine();
						if(sr.ReadLine() == "False")
						{
							uc.uCheck=false;
						}
						flow.Controls.Add(uc);
						uc.Owner = flow;
					}
					if(s == "UCCWAIT")
					{
						ucopUCCWait uw = new ucopUCCWait();
						uw.uLogFile = sr.ReadLine();
						sr.ReadLine();
						sr.ReadLine();
						if(sr.ReadLine() == "False")
						{
							uw.uCheck=false;
						}
						flow.Controls.Add(uw);
						uw.Owner = flow;
					}
					if(s == "UT2004")
					{
						ucopUT2004 ug = new ucopUT2004();
						ug.uArgs = sr.ReadLine();
						sr.ReadLine();
						sr.ReadLine();
						if(sr.ReadLine() == "False")
						{
							ug.uCheck=false;
						}
						flow.Controls.Add(ug);
						ug.Owner = flow;
					}
				}
				sr.Close();
				// Label and path change only after the whole file has been read.
				lSequence.Text = path;
				CurrentSequencePath = path;
			}
		}

		private void tabMan_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Writes the chosen path as the sole line of Sequence.def, which fMain_Load reads on the
		/// next start; the open sequence is not reloaded.
		/// </summary>
		public void ChangeDefaultSequence()
		{
			System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
			op.Title = "Set Default Sequence";
			op.InitialDirectory = Funcs.AppPath();
			op.Filter = "Sequence files (*.seq)|*.seq";
			op.FilterIndex=1;
			op.RestoreDirectory=true;
			if(op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				System.IO.FileStream oFileStream = new System.IO.FileStream(Funcs.AppPath() + "Sequence.def", System.IO.FileMode.Create, System.IO.FileAccess.Write);
				System.IO.StreamWriter sw = new System.IO.StreamWriter(oFileStream);
				sw.WriteLine(op.FileName);
				sw.Close();
				oFileStream.Close();				
			}
		}

		private void aboutMonkeyBuildToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			fAbout f = new fAbout();
			f.ShowDialog();
			f.Dispose();
		}

		private void unrealWikiToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Process.Start("http://wiki.beyondunreal.com/");
		}

		private void mireRixToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Process.Start("http://www.mirerix.example/");
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void saveSequenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			bSave_Click(sender,e);
		}

		private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			bSaveAs_Click(sender,e);
		}

		private void newSequenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// On Yes the panel and label are cleared, while CurrentSequencePath keeps the previous
			// file.
			DialogResult d = MessageBox.Show("Really start new sequence?","Confirm New Sequence",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if(d == DialogResult.Yes)
			{
				flow.Controls.Clear();
				lSequence.Text = "Unsaved Sequence";
			}
		}

		private void loadSequenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadSequenceAction();
		}

		private void setDefaultSequenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ChangeDefaultSequence();
		}

		private void bLoad_Click(object sender, System.EventArgs e)
		{
			// The path is rebuilt from the selected name in the application folder; LoadSequence
			// ignores it if no such file exists.
			LoadSequence(Funcs.AppPath()+cLoadLocal.Text+".seq");
		}
	}
}
