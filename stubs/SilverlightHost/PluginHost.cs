// Stand-in for the Silverlight browser plug-in: creates AgApp.App on the UI thread, raises Startup,
// takes one command a line and, once the application is idle, prints the root visual as text
// followed by what the page received through HtmlPage.Window.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows.Controls;

namespace SilverlightHost
{
  public class PluginHost
  {
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
    private readonly Dispatcher dispatcher = Deployment.Current.Dispatcher;

    public PluginHost()
    {
      dispatcher.BeginInvoke(() => new AgApp.App().RaiseStartup());
    }

    /// <summary>True once an exception was left unhandled: the plug-in stopped the application.</summary>
    public bool Stopped => dispatcher.Fatal != null;

    /// <summary>Commands: click NAME-OR-CAPTION, expand ITEM, select ITEM, select (nothing).</summary>
    public string Run(string command)
    {
      string verb = command.Split(' ')[0];
      string argument = command.Substring(verb.Length).Trim();
      string answer = "";
      dispatcher.BeginInvoke(() => answer = Execute(verb, argument));
      string screen = Screen();
      return answer + screen;
    }

    public string Screen()
    {
      StringWriter text = new StringWriter();
      dispatcher.WaitIdle(Timeout);
      dispatcher.BeginInvoke(() => (Application.Current.RootVisual as FrameworkElement)?.Print(text, ""));
      if (!dispatcher.WaitIdle(Timeout))
      {
        text.WriteLine("(still busy)");
      }
      while (HtmlPage.Window.Received.TryDequeue(out string line))
      {
        text.WriteLine("page: " + line);
      }
      if (Stopped)
      {
        text.WriteLine("error: the application stopped: " + dispatcher.Fatal);
      }
      return text.ToString();
    }

    public void Quit()
    {
      dispatcher.BeginInvoke(() => Application.Current.RaiseExit());
      dispatcher.WaitIdle(Timeout);
    }

    private static string Execute(string verb, string argument)
    {
      FrameworkElement[] elements = ((FrameworkElement)Application.Current.RootVisual)?.Descendants().ToArray()
        ?? new FrameworkElement[0];
      RadTreeView tree = elements.OfType<RadTreeView>().FirstOrDefault();
      switch (verb)
      {
        case "click":
          ButtonBase button = elements.OfType<ButtonBase>()
            .FirstOrDefault(b => b.Name == argument || (b.Content as string) == argument);
          if (button == null)
          {
            return "no button " + argument + "\n";
          }
          button.OnClick();
          return "";
        case "expand":
          return tree?.Expand(argument) == true ? "" : "no item " + argument + "\n";
        case "select":
          return tree?.Select(argument == "" ? null : argument) == true ? "" : "no item " + argument + "\n";
        default:
          return "commands: click NAME-OR-CAPTION, expand ITEM, select ITEM, select, quit\n";
      }
    }
  }
}
