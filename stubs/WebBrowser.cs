// Renderer stand-in for the handheld's web browser control: it shows a page's text, with the tags
// dropped and <br> and <p> as line breaks, in a read-only box.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WebBrowser
{
	public class WebBrowser
	{
		readonly TextBox box = new TextBox();

		public WebBrowser(object form, int left, int top, int width, int height)
		{
			box.Multiline = true;
			box.ReadOnly = true;
			box.ScrollBars = ScrollBars.Vertical;
			box.SetBounds(left, top, width, height);
			((Control)form).Controls.Add(box);
			box.BringToFront();
		}

		public string DocumentText
		{
			get { return box.Text; }
			set { box.Text = PageText(value); }
		}

		/// <summary>Shows the page at a file: URL.</summary>
		public void Navigate(string url)
		{
			DocumentText = File.ReadAllText(new Uri(url.Replace('\\', '/')).LocalPath);
		}

		static string PageText(string html)
		{
			string text = Regex.Replace(html, @"\s+", " ");
			text = Regex.Replace(text, @"<\s*(br|p|/p)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<[^>]*>", "");
			return WebUtility.HtmlDecode(Regex.Replace(text, @"(\r\n) +", "$1")).Trim();
		}
	}
}
