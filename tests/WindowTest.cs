using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using MonkeyBuild;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MonkeyBuild.Tests
{
	/// <summary>
	/// Drives fMain as a user would: buttons and menu items by name, modal dialogs answered by
	/// a timer that runs inside their message loop.
	/// </summary>
	public abstract class WindowTest : IDisposable
	{
		// Funcs.AppPath() of the test exe: its own output folder.
		protected static readonly string App = AppDomain.CurrentDomain.BaseDirectory;
		protected const string Wait = "WAIT\n250\n\n\nTrue\n";
		protected const string Exec = "EXECUTE\n/bin/echo\nhi\nYes\nFalse\n";

		protected WindowTest()
		{
			foreach(string pattern in new[] {"*.seq", "*.def", "*.ran"})
				foreach(string s in Directory.GetFiles(App, pattern)) File.Delete(s);
		}

		// The answer still waiting for a modal form; a failed test leaves it for none.
		static Timer pending;

		public void Dispose()
		{
			if(pending != null) pending.Dispose();
			foreach(Form o in Application.OpenForms.Cast<Form>().ToArray()) o.Dispose();
		}

		protected static fMain Start()
		{
			fMain f = new fMain();
			f.Show();
			return f;
		}

		protected static string Seq(string name, string text)
		{
			File.WriteAllText(App + name + ".seq", text);
			return App + name + ".seq";
		}

		protected static T Get<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		protected static void Menu(fMain f, string name)
		{
			f.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Name == name).PerformClick();
		}

		/// <summary>
		/// The lines of the run's log window.
		/// </summary>
		protected static string[] Log()
		{
			return Get<ListBox>(Application.OpenForms.OfType<fLog>().Single(), "lLog").Items.Cast<string>().ToArray();
		}

		protected static FlowLayoutPanel Flow(fMain f)
		{
			return Get<FlowLayoutPanel>(f, "flow");
		}

		/// <summary>
		/// Runs answer on the next modal form that opens, from inside its message loop.
		/// </summary>
		protected static void OnModal(Action<Form> answer)
		{
			Timer t = pending = new Timer();
			t.Interval = 50;
			t.Tick += delegate {
				Form m = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal);
				if(m == null) return;
				t.Stop();
				t.Dispose();
				answer(m);
			};
			t.Start();
		}

		/// <summary>
		/// Types a path into the file dialog and presses its Save or Open button.
		/// </summary>
		protected static void ChooseFile(string path)
		{
			OnModal(d => {
				d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
				d.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			});
		}
	}
}
