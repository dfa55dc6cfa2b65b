// The example: a window with a MapControl that shows a view and uses a standard tool, printing the
// events it receives. The native engine is the stand-in in stubs/ (see README): the view's window
// shows the drawable's background colour, and no map is drawn.
//
//   Example.exe [--close-after SECONDS]
using System;
using System.Drawing;
using System.Windows.Forms;
using Daldatec.Engine;
using Daldatec.Engine.Forms;
using Daldatec.Internal.Engine;
using View = Daldatec.Engine.View;

static class Program
{
	[STAThread]
	static int Main(string[] args)
	{
		int closeAfter = 0;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--close-after" && i + 1 < args.Length)
			{
				closeAfter = int.Parse(args[++i]);
			}
		}

		// The host's part: a native view with a drawable whose background is a colour, and a
		// standard tool.
		View view = (View)Create("CamView");
		WindowDrawable drawable = new WindowDrawable(IntPtr.Zero, Renderer.Software);
		drawable.Background = Color.SteelBlue;
		view.Drawable = drawable;
		StandardTool tool = (StandardTool)Create("CamStandardTool");

		Form form = new Form();
		form.Text = "Daldatec.Engine example";
		form.ClientSize = new Size(480, 320);
		MapControl map = new MapControl();
		map.Dock = DockStyle.Fill;
		form.Controls.Add(map);

		map.Updating += (s, e) => Console.WriteLine("Updating");
		map.CustomDrawBackground += (s, e) => Console.WriteLine("CustomDrawBackground");
		map.CustomDraw += (s, e) => Console.WriteLine("CustomDraw");
		map.Updated += (s, e) => Console.WriteLine("Updated");
		map.AreaChanged += (s, e) => Console.WriteLine("AreaChanged");
		map.SelectionChanged += (s, e) => Console.WriteLine("SelectionChanged");
		map.Error += (s, e) => Console.WriteLine("Error: " + e.Message);
		tool.Selecting += (s, e) => Console.WriteLine("Selecting at " + e.X + "," + e.Y);
		tool.Interacting += (s, e) => Console.WriteLine("Interacting at " + e.X + "," + e.Y);
		tool.Interacted += (s, e) => Console.WriteLine("Interacted" + (e.Aborted ? " (aborted)" : ""));

		// The control owns the view (ViewOwnership.MapControl) and disposes it when it closes.
		map.View = view;
		map.Tool = tool;

		if (closeAfter > 0)
		{
			Timer timer = new Timer();
			timer.Interval = closeAfter * 1000;
			timer.Tick += (s, e) => form.Close();
			timer.Start();
		}
		Application.Run(form);
		tool.Dispose();
		return 0;
	}

	/// <summary>
	/// A new native object of the class and its wrapper; the wrapper holds the only reference.
	/// </summary>
	static EngineObject Create(string className)
	{
		IntPtr obj = EngineHost.CreateObject(EngineHost.DefineClass(className, IntPtr.Zero, 0));
		EngineObject wrapper = Factory.CreateInstance(obj);
		EngineHost.Release(obj);
		return wrapper;
	}
}
