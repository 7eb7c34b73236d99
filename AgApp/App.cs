/*
 * Hooks the startup, exit and unhandled-exception events, and on startup shows the index page
 * through NavigationHelper. When no debugger is attached, an unhandled exception is marked handled
 * and later passed to the hosting browser page as a script Error, so the plug-in keeps running.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Diagnostics;

namespace AgApp
{
	public partial class App : Application
	{
		public App()
		{
			this.Startup += this.Application_Startup;
			this.Exit += this.Application_Exit;
			this.UnhandledException += this.Application_UnhandledException;

			this.InitializeComponent();
		}

		private void Application_Startup(object sender, StartupEventArgs e)
		{
			NavigationHelper.LoadPageIndex();
		}

		private void Application_Exit(object sender, EventArgs e)
		{

		}

		private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
		{
			if (!Debugger.IsAttached)
			{
				e.Handled = true;
				Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
			}
		}

		private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
		{
			try
			{
				String errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
				// Backslashes are doubled first so the later escapes are not doubled again. Double
				// quotes become single quotes because the text sits inside a double-quoted script
				// string. CRLF becomes a literal \n escape.
				errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n");
				System.Windows.Browser.HtmlPage.Window
				.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
			}
			catch (Exception)
			{
			}
		}
	}
}
