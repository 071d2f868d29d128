/*
 * Exercises fMain through the WindowTest helpers: each test writes a .seq file to the app folder,
 * loads it, acts on the form, then checks the files or the log window. Each record is five lines:
 * its kind, three fields, then a True/False checked flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MonkeyBuild;
using Xunit;

namespace MonkeyBuild.Tests
{
	/// <summary>
	/// The rules the jobs rest on: the .seq records, Save's fall-through and Run's order.
	/// </summary>
	public class RuleTests : WindowTest
	{
		[Fact]
		public void EveryRecordKindIsLoadedAndSavedBack()
		{
			// All six kinds in one file; the saved text must match the loaded text byte for byte.
			string all = "WAIT\n500\n\n\nTrue\n" + "DELETE\nold.u\n\n\nFalse\n" + "EXECUTE\nprog\n-a b\nYes\nTrue\n"
				+ "UCC\nmake\n-silent\n\nTrue\n" + "UCCWAIT\nucc.log\n\n\nFalse\n" + "UT2004\nDM-Test\n\n\nTrue\n";
			fMain f = Start();
			f.LoadSequence(Seq("all", all));
			Assert.Equal(all, f.GetCurrentOutput());
		}

		[Fact]
		public void SaveFallsThroughToSaveAsWhenTheShownPathIsNoFile()
		{
			fMain f = Start();
			string path = Seq("one", Wait);
			f.LoadSequence(path);
			// This label names no file, so Save opens the file dialog, which ChooseFile answers.
			Get<TextBox>(f, "lSequence").Text = "Unsaved Sequence";
			ChooseFile(App + "other.seq");
			Get<Button>(f, "bSave").PerformClick();
			// The saved copy gains a trailing newline, and the loaded file is left untouched.
			Assert.Equal(Wait + "\n", File.ReadAllText(App + "other.seq"));
			Assert.Equal(Wait, File.ReadAllText(path));
		}

		[Fact]
		public void RunSkipsUncheckedStepsAndStopsAtAFailedUCCWait()
		{
			fMain f = Start();
			// The a.ran step is unchecked, and the c.ran step follows a UCCWAIT on a log that does
			// not exist.
			f.LoadSequence(Seq("run", "EXECUTE\n/bin/touch\n" + App + "a.ran\nYes\nFalse\n" + "EXECUTE\n/bin/touch\n" + App + "b.ran\nYes\nTrue\n"
				+ Wait + "UCCWAIT\nmissing.log\n\n\nTrue\n" + "EXECUTE\n/bin/touch\n" + App + "c.ran\nYes\nTrue\n"));
			Get<Button>(f, "bRun").PerformClick();
			Assert.Equal(new[] {false, true, false}, new[] {"a", "b", "c"}.Select(n => File.Exists(App + n + ".ran")));
			string[] log = Log();
			// Entries 1–4 show the steps in order; the skipped step writes no line.
			Assert.Equal(new[] {"Executing /bin/touch " + App + "b.ran", "Waiting for 250 milliseconds",
				"Waiting for UCC Success from missing.log", "Couldn't find log file missing.log"}, log.Skip(1).Take(4));
			Assert.StartsWith("Finished Sequence", log[5]);
		}
	}
}
