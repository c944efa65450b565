/*
 * Opens the application's compiled HTML help at its table of contents, choosing the file by
 * language from a folder next to the executable. For lang "en" the path is the startup folder plus
 * \help\htmlhelp_en.chm, built with backslashes. The title is not used, and the help window's
 * parent is whatever setParent last stored.
 */
using System;
using System.Runtime.CompilerServices;
using elmevio.ui.appLogic.intf;
using ocean.common;
using ocean.models;
using System.Windows.Forms;
using System.IO;
using Component = System.ComponentModel.Component;

namespace elmevio.ui.host.dotnet.help
{
	public class HelpFuncImpl : HelpFunc
	{
		private Control parent;
		
		public void showHelp(Model title, String lang)
		{
			String path = getPath(lang);
			Help.ShowHelp(parent, path, HelpNavigator.TableOfContents);
		}

		public bool helpResourceReachable(String lang)
		{
			String path = getPath(lang);
			if (!System.IO.File.Exists(path))
			{
				return false;
			}
			return true;
		}
		
		public bool canShowHelp()
		{
			return true;
		}
		public void dispose()
		{
		}

		private String getPath(String lang)
		{
			System.String exePath = System.Windows.Forms.Application.StartupPath;
			String helpPath = exePath + "\\help";
			System.String fileName = "htmlhelp_" + lang + ".chm";
			System.String resPath = helpPath + "\\" + fileName;
			return resPath;	
		}
		
		private System.String getBaseDir(System.String location)
		{
			// Returns the location up to and including its last backslash: C:\a\b.exe gives C:\a\.
			System.String[] folders = location.Split('\\');
			System.String result = "";
			for (int i = 0; i < (folders.Length) - 1; i = checked(i + 1))
			{
				result = (result + folders[i]) + "\\";
			}
			return result;
		}
		
		public void setParent(Control parent)
		{
			this.parent = parent;
		}
	}
}
