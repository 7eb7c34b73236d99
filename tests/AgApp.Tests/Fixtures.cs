using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using SilverlightHost;
using Xunit;

// One client application per process, as in the plug-in, and the service on one fixed port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AgApp.Tests
{
  /// <summary>The client as its host starts it, shared by all tests of this process.</summary>
  public static class Client
  {
    public static readonly PluginHost Host = new PluginHost();

    public static readonly string StartScreen = Host.Screen();

    /// <summary>Runs the program's own navigation on the UI thread and returns the screen.</summary>
    public static string Show(Action navigate)
    {
      PluginHost host = Host; // starts the application before the page is shown
      Deployment.Current.Dispatcher.BeginInvoke(navigate);
      return host.Screen();
    }
  }

  /// <summary>The service started as the README starts it, stopped after its collection.</summary>
  public sealed class ServiceFixture : IDisposable
  {
    private readonly Process service;

    public ServiceFixture()
    {
      string bin = Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd('/'));
      string root = bin;
      while (!File.Exists(Path.Combine(root, "AgApp.sln")))
      {
        root = Path.GetDirectoryName(root);
      }
      string exe = Path.Combine(root, "AgApp.Web/bin", Path.GetFileName(bin), "net48/AgAppWeb.exe");
      service = Process.Start(new ProcessStartInfo("mono", exe) { RedirectStandardOutput = true });
      string line = service.StandardOutput.ReadLine();
      Assert.StartsWith("FolderTreeService at http://localhost:", line);
    }

    public void Dispose()
    {
      service.Kill();
      service.WaitForExit();
    }
  }

  [CollectionDefinition("Service")]
  public class ServiceCollection : ICollectionFixture<ServiceFixture>
  {
  }
}
