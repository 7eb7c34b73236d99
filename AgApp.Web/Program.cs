// Stands in for the ASP.NET host that serves FolderTreeService.svc: Debian's xsp4 does not
// start under this Mono, so this program self-hosts the service with the address in App.config.
using System;
using System.ServiceModel;
using System.Threading;

namespace AgApp.Web
{
  public static class Program
  {
    public static void Main()
    {
      using (ServiceHost host = new ServiceHost(typeof(FolderTreeService)))
      {
        host.Open();
        Console.WriteLine("FolderTreeService at " + host.BaseAddresses[0]);
        // Serves until the process is stopped, with or without a terminal.
        Thread.Sleep(Timeout.Infinite);
      }
    }
  }
}
