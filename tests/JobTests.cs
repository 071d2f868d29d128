/*
 * Each test starts the main window, drives one button or menu item, and checks the operation
 * panel, the text boxes or the sequence text. Dialogs are answered by a handler given to OnModal
 * before the click that opens them. File choosers are answered by ChooseFile before the menu item.
 * A sequence is five lines per operation: the kind, three fields and the checked state, as in
 * "WAIT\n250\n\n\nFalse\n".
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using MonkeyBuild;
using Xunit;

namespace MonkeyBuild.Tests
{
	/// <summary>
	/// One test a job of the main window.
	/// </summary>
	public class JobTests : WindowTest
	{
		[Fact]
		public void StartLoadsTheDefaultSequenceAndListsLocalOnes()
		{
			string path = Seq("first", Wait);
			Seq("second", Exec);
			// Sequence.def names the sequence loaded at start, one path followed by a newline.
			File.WriteAllText(App + "Sequence.def", path + "\n");
			fMain f = Start();
			Assert.IsType<ucopWait>(Assert.Single(Flow(f).Controls.Cast<Control>()));
			Assert.Equal(path, Get<TextBox>(f, "lSequence").Text);
			// The order of the local list is not fixed, so the items are sorted before comparing.
			Assert.Equal(new object[] {"first", "second"}, Get<ComboBox>(f, "cLoadLocal").Items.Cast<object>().OrderBy(o => o));
		}

		[Fact]
		public void AddOperationAddsEachKind()
		{
			fMain f = Start();
			for(int i = 0; i < 6; i++)
			{
				// A for-loop variable is a single variable shared by every iteration, so each
				// handler gets its own copy.
				int kind = i;
				// Index i picks the i-th list entry, so the six rounds add the six kinds in list
				// order, matching the types asserted below.
				OnModal(d => { Get<ListBox>(d, "lKind").SelectedIndex = kind; Get<Button>(d, "bOK").PerformClick(); });
				Get<Button>(f, "btnAdd").PerformClick();
			}
			Assert.Equal(new[] {typeof(ucopWait), typeof(ucopDelete), typeof(ucopExecute), typeof(ucopUCC), typeof(ucopUCCWait), typeof(ucopUT2004)},
				Flow(f).Controls.Cast<Control>().Select(c => c.GetType()));
			// Owner is set by fNewOp.bOK_Click. Without it, the Remove button has no panel to
			// leave.
			Assert.All(Flow(f).Controls.Cast<ucOperationControl>(), c => Assert.Same(Flow(f), c.Owner));
		}

		[Fact]
		public void CheckBoxTurnsAnOperationOffAndRemoveTakesItOut()
		{
			fMain f = Start();
			f.LoadSequence(Seq("one", Wait + Wait));
			Control first = Flow(f).Controls[0];
			Get<CheckBox>(first, "cCheck").Checked = false;
			// Only the first operation changes: its last line becomes "False", while the second
			// keeps "True".
			Assert.Equal("WAIT\n250\n\n\nFalse\n" + Wait, f.GetCurrentOutput());
			// Remove takes the control out of the panel, so only the second operation is written.
			Get<Button>(first, "bRemove").PerformClick();
			Assert.Equal(Wait, f.GetCurrentOutput());
		}

		[Fact]
		public void NewSequenceAsksThenEmptiesTheSequence()
		{
			fMain f = Start();
			f.LoadSequence(Seq("one", Wait));
			// Answering No keeps the loaded operation. Answering Yes below empties the panel and
			// resets the name box.
			OnModal(d => d.DialogResult = DialogResult.No);
			Menu(f, "newSequenceToolStripMenuItem");
			Assert.Equal(1, Flow(f).Controls.Count);
			OnModal(d => d.DialogResult = DialogResult.Yes);
			Menu(f, "newSequenceToolStripMenuItem");
			Assert.Equal(0, Flow(f).Controls.Count);
			Assert.Equal("Unsaved Sequence", Get<TextBox>(f, "lSequence").Text);
		}

		[Fact]
		public void SaveWritesTheSequenceToItsFile()
		{
			fMain f = Start();
			string path = Seq("one", Wait);
			f.LoadSequence(path);
			// The file is blanked first, so the assertion proves Save wrote it again. The saved
			// text has one newline more than GetCurrentOutput.
			File.WriteAllText(path, "");
			Get<Button>(f, "bSave").PerformClick();
			Assert.Equal(Wait + "\n", File.ReadAllText(path));
			File.WriteAllText(path, "");
			Menu(f, "saveSequenceToolStripMenuItem");
			Assert.Equal(Wait + "\n", File.ReadAllText(path));
		}

		[Fact]
		public void SaveAsWritesWhereTheUserChooses()
		{
			fMain f = Start();
			f.LoadSequence(Seq("one", Exec));
			ChooseFile(App + "chosen.seq");
			Menu(f, "saveAsToolStripMenuItem");
			Assert.Equal(Exec + "\n", File.ReadAllText(App + "chosen.seq"));
			Assert.Equal(App + "chosen.seq", f.CurrentSequencePath);
			// The new file's name without its extension, "chosen", joins the local list.
			Assert.Contains("chosen", Get<ComboBox>(f, "cLoadLocal").Items.Cast<string>());
		}

		[Fact]
		public void LoadSequenceLoadsTheChosenFile()
		{
			fMain f = Start();
			string path = Seq("one", Exec);
			ChooseFile(path);
			Menu(f, "loadSequenceToolStripMenuItem");
			Assert.IsType<ucopExecute>(Assert.Single(Flow(f).Controls.Cast<Control>()));
			Assert.Equal(path, Get<TextBox>(f, "lSequence").Text);
		}

		[Fact]
		public void LoadLocalLoadsTheListedSequence()
		{
			Seq("one", Wait);
			Seq("two", Exec + Wait);
			fMain f = Start();
			Get<ComboBox>(f, "cLoadLocal").SelectedItem = "two";
			Get<Button>(f, "bLoad").PerformClick();
			Assert.Equal(Exec + Wait, f.GetCurrentOutput());
		}

		[Fact]
		public void SetDefaultSequenceIsLoadedAtTheNextStart()
		{
			fMain f = Start();
			string path = Seq("two", Exec + Wait);
			ChooseFile(path);
			Menu(f, "setDefaultSequenceToolStripMenuItem");
			// Setting the default does not load the file: the panel stays empty until a fresh
			// start reads it.
			Assert.Equal(0, Flow(f).Controls.Count);
			Assert.Equal(Exec + Wait, Start().GetCurrentOutput());
		}

		[Fact]
		public void RunSequenceLogsEachStep()
		{
			fMain f = Start();
			// The second step runs /bin/echo with argument hi and waits for it to exit.
			f.LoadSequence(Seq("one", Wait + "EXECUTE\n/bin/echo\nhi\nYes\nTrue\n"));
			Get<Button>(f, "bRun").PerformClick();
			string[] log = Log();
			Assert.StartsWith("Started Sequence", log[0]);
			Assert.Equal(new[] {"Waiting for 250 milliseconds", "Executing /bin/echo hi"}, log.Skip(1).Take(2));
			Assert.StartsWith("Finished Sequence", log[3]);
		}

		[Fact]
		public void LinksHandTheSiteToTheShell()
		{
			// Mono here cannot hand a URL to a browser: reaching Process.Start is all that shows.
			fMain f = Start();
			// Record.Exception returns the exception rather than failing, and IsType then demands
			// exactly Win32Exception.
			Assert.IsType<Win32Exception>(Record.Exception(() => Menu(f, "unrealWikiToolStripMenuItem")));
			Assert.IsType<Win32Exception>(Record.Exception(() => Menu(f, "mireRixToolStripMenuItem")));
		}

		[Fact]
		public void AboutShowsNameAndVersion()
		{
			fMain f = Start();
			string text = null;
			OnModal(d => { text = Get<Label>(d, "lName").Text; Get<Button>(d, "bOK").PerformClick(); });
			Menu(f, "aboutMonkeyBuildToolStripMenuItem");
			// StartsWith leaves the remaining parts of the assembly version unchecked.
			Assert.StartsWith("MonkeyBuild\nVersion 1.0", text);
		}

		[Fact]
		public void ExitClosesTheProgram()
		{
			fMain f = Start();
			Menu(f, "exitToolStripMenuItem");
			// Exit disposes the main form.
			Assert.True(f.IsDisposed);
		}
	}
}
