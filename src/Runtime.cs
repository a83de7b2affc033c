using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

// The tests read the forms' drawing surfaces.
[assembly: InternalsVisibleTo("tests")]

namespace Telnorel
{
	// The handler types stored in b4p.htSubs, by the number of string arguments.
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a, string b);
	public delegate string del3(string a, string b, string c);

	public interface IStream
	{
		void Close();
	}

	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	public class CCompareNumbers
	{
	}

	/// <summary>A file opened by the program and kept in b4p.htStreams.</summary>
	public class CStreamRandom : FileStream, IStream
	{
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(path, mode, access)
		{
		}
	}

	/// <summary>
	/// The power operator: x * new DDouble(y) is x to the y.
	/// </summary>
	public struct DDouble
	{
		readonly double exponent;

		public DDouble(double exponent)
		{
			this.exponent = exponent;
		}

		public static double operator *(double x, DDouble y)
		{
			return Math.Pow(x, y.exponent);
		}
	}

	/// <summary>Helpers for the generated code.</summary>
	public class Other
	{
		readonly b4p b;

		public Other(b4p b)
		{
			this.b = b;
		}

		public Bitmap GetBitmapFromResource(string name)
		{
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
				return ReadBitmap(stream);
		}

		/// <summary>
		/// A Bitmap passes through; a string names a file in the program folder. The file is read
		/// through a FileStream and closed again, so it can be rewritten while the picture shows.
		/// </summary>
		public Bitmap GetBitmapFromString(object o)
		{
			if (o is Bitmap)
				return (Bitmap)o;
			using (Stream stream = new FileStream(Path.Combine(b.b4pdir, ((string)o).Replace('\\', '/')), FileMode.Open, FileAccess.Read))
				return ReadBitmap(stream);
		}

		static Bitmap ReadBitmap(Stream stream)
		{
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}

		/// <summary>
		/// Starts file with args; an empty file opens the document named by args in the desktop's
		/// viewer, which is xdg-open where mono runs.
		/// </summary>
		public void Shell(string file, string args)
		{
			if (file != "")
				Process.Start(file.Replace('\\', '/'), args);
			else if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", args.Replace('\\', '/'));
			else
				Process.Start(args);
		}

		public string GetStringFromObject(object o)
		{
			return o == null ? "" : o.ToString();
		}

		public double GetDoubleFromObject(object o)
		{
			return double.Parse(GetStringFromObject(o), b4p.cul);
		}

		public double DateTimeParse(string text, string format)
		{
			return DateTime.ParseExact(text, format, b4p.cul).Ticks;
		}

		/// <summary>Up to count characters from start, fewer where s ends first.</summary>
		public string SubString(string s, int start, int count)
		{
			return start >= s.Length ? "" : s.Substring(start, Math.Min(count, s.Length - start));
		}

		/// <summary>The names of the module's controls, without the module prefix.</summary>
		public string[] GetControls(string module, string parent)
		{
			string prefix = "_" + FixRuntimeControlName("", module).ToLower(b4p.cul);
			ArrayList names = new ArrayList();
			foreach (string key in b.htControls.Keys)
				if (key.StartsWith(prefix))
					names.Add(key.Substring(prefix.Length));
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>The control's type word, such as "ImageButton" for a CEnhancedImageButton.</summary>
		public string ControlType(string module, string name)
		{
			object control = b.htControls["_" + FixRuntimeControlName(name, module).ToLower(b4p.cul)];
			string type = control.GetType().Name.Replace("CEnhanced", "");
			return type == "Combo" ? "ComboBox" : type;
		}

		public static string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}
	}
}

// Imported by b4p.MarsPosition.cs; nothing in them is used.
namespace Telnorel.BasicSupport { }
namespace Telnorel.BasicTypes { }
namespace Telnorel.BasicFunctions { }
namespace Telnorel.Dialogs { }
namespace Telnorel.ExtraFunctions { }
namespace Telnorel.BasicIO { }
namespace Telnorel.DeviceAPI.FileIO { }
namespace Telnorel.DeviceAPI.CommonDialogs { }
namespace Telnorel.DeviceAPI.DevFuncs { }
namespace Telnorel.DeviceAPI.CommDevices { }
