// Stand-in for the Silverlight browser plug-in: the client's start (see PluginHost).
using System;

namespace SilverlightHost
{
  public static class Program
  {
    public static int Main()
    {
      PluginHost host = new PluginHost();
      Console.Write(host.Screen());
      string line;
      while (!host.Stopped && (line = Console.ReadLine()) != null && line.Trim() != "quit")
      {
        Console.Write(host.Run(line.Trim()));
      }
      if (host.Stopped)
      {
        return 1;
      }
      host.Quit();
      return 0;
    }
  }
}
