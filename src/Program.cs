using System;
using System.Windows.Forms;

namespace MonkeyBuild
{
	/// <summary>
	/// Start of MonkeyBuild
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new fMain());
		}
	}
}
