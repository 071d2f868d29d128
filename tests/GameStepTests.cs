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
	/// The steps that reach the game folder, run from three folders below the stand-in game
	/// (stubs/UT2004) with MONO_IOMAP=all and stubs/ on PATH, as the README's test command does.
	/// </summary>
	public class GameStepTests : WindowTest
	{
		static readonly string GameSystem = Path.GetFullPath(App + "../../../System/");

		public GameStepTests()
		{
			File.Delete(GameSystem + "UT2004.log");
			File.Delete(GameSystem + "Test.log");
		}

		[Fact]
		public void UT2004StepStartsTheGameWithItsArgumentsAndWaits()
		{
			ucopUT2004 u = new ucopUT2004();
			u.uArgs = "DM-Test?Game=X";
			u.UpdateOperation();
			Assert.Equal(1, u.Execute(new fLog()));
			// The stand-in game writes UT2004.log as it ends: read at once, it shows the step waited.
			Assert.Equal("UT2004.exe DM-Test?Game=X\n", File.ReadAllText(GameSystem + "UT2004.log"));
		}

		[Fact]
		public void UCCWaitPassesOnlyALogWithTheSuccessLine()
		{
			ucopUCCWait u = new ucopUCCWait();
			u.uLogFile = "Test.log";
			u.UpdateOperation();
			fLog l = new fLog();
			Assert.Equal(0, u.Execute(l));
			File.WriteAllText(GameSystem + "Test.log", "Log: Success - 0 error(s), 0 warning(s)\n");
			Assert.Equal(1, u.Execute(l));
			// A failed log is handed to WordPad's stand-in; without one on PATH, Process.Start throws.
			File.WriteAllText(GameSystem + "Test.log", "Error: Bad\n");
			Assert.Equal(2, u.Execute(l));
		}

		[Fact]
		public void RunStopsAtAFailedMake()
		{
			File.WriteAllText(GameSystem + "Test.log", "Error: Bad\n");
			fMain f = Start();
			f.LoadSequence(Seq("run", "UCCWAIT\nTest.log\n\n\nTrue\n" + "UT2004\nDM-Test\n\n\nTrue\n"));
			Get<Button>(f, "bRun").PerformClick();
			Assert.Equal("UCC Failure from Test.log", Log()[2]);
			Assert.False(File.Exists(GameSystem + "UT2004.log"));
		}

		[Fact]
		public void DeleteAndUCCStepsWriteTheBatchFileBeforeTheShellRefusesIt()
		{
			// Mono here will not run a file without the run bit, which FileStream never sets.
			ucopDelete d = new ucopDelete();
			d.uDelete = @"My Mod\Old.u";
			d.UpdateOperation();
			Assert.Throws<Win32Exception>(() => d.Execute(new fLog()));
			Assert.Equal("del \"My Mod\\Old.u\"\n", File.ReadAllText(App + "MonkeyBuild_Temp.bat"));
			ucopUCC u = new ucopUCC();
			u.uArgs = "-silent";
			u.UpdateOperation();
			Assert.Throws<Win32Exception>(() => u.Execute(new fLog()));
			Assert.Equal("cd " + App + @"..\..\..\System\" + "\nucc.exe make -silent\n", File.ReadAllText(App + "MonkeyBuild_Temp.bat"));
		}
	}
}
