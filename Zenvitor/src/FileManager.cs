using System;
using System.Diagnostics;
using System.IO;

namespace Zenvitor
{

namespace Utils
{

	public class FileManager
	{
		// Opens a web address or a local file with the desktop's default program.
		public static void OpenURL(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception)
			{
				// Mono finds no program for a web address, and runs an existing file rather than
				// opening it ("Access denied"): the desktop's opener takes either, with a path it can read.
				try
				{
					Process.Start("xdg-open", "\"" + url.Replace('\\', '/') + "\"");
				}
				catch (Exception)
				{
				}
			}
		}

		public static void OpenWebUrl(string url)
		{
			OpenURL(url);
		}

		public static void OpenLocalUrl(string path)
		{
			if (File.Exists(path) || Directory.Exists(path))
			{
				OpenURL(path);
			}
		}

		public static bool IsAudio(string path)
		{
			switch (Path.GetExtension(path ?? "").ToLowerInvariant())
			{
				case ".mp3":
				case ".wav":
				case ".wma":
				case ".aac":
				case ".m4a":
				case ".ogg":
				case ".flac":
					return true;
			}
			return false;
		}
	}

	public class URL
	{
		public static string Encode(string text)
		{
			return Uri.EscapeDataString(text ?? "");
		}
	}
}

}
