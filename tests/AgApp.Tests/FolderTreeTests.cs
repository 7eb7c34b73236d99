/*
 * Drives the main page through the plug-in host. The first test, with the service running, clicks
 * for the root folders, expands one so that its children load on demand, and checks that selecting
 * a root lists that folder's files and that clearing the selection removes them. The second test
 * stops the service between two clicks. It then checks that the error reached the page as an eval,
 * that the earlier folders stayed and that the application kept running.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace AgApp.Tests
{
  /// <summary>
  /// Joining the Service collection gives this class the shared ServiceFixture, so the service runs
  /// before these tests and is stopped after them.
  /// </summary>
  [Collection("Service")]
  public class FolderTreeTests
  {
    [Fact]
    public void TreeLoadsRootsChildrenOnDemandAndFilesOfTheSelection()
    {
      Client.Show(() => NavigationHelper.Navigate(new MainPage()));
      Client.Host.Run("click myButton");
      string screen = Client.Host.Run("click GetLabels");
      Assert.Matches("\\+ Main Folder \\.1\n.*\\+ Main Folder \\.2\n.*\\+ Main Folder \\.3\n", screen);
      Assert.Single(Regex.Matches(screen, "Main Folder \\.2"));

      screen = Client.Host.Run("expand Main Folder .1");
      // A leading "-" marks an expanded item and "+" one not yet expanded, so Main Folder .2 still
      // follows the three loaded children.
      Assert.Matches("- Main Folder \\.1\n.*\\+ Main Folder \\.1\\.1\n.*\\+ Main Folder \\.1\\.2\n.*\\+ Main Folder \\.1\\.3\n.*\\+ Main Folder \\.2\n", screen);

      screen = Client.Host.Run("select Main Folder .2");
      Assert.Matches("TextBlock \"File 2\\.1\"\n.*TextBlock \"File 2\\.2\"\n.*TextBlock \"File 2\\.3\"\n.*TextBlock \"File 2\\.4\"\n", screen);
      Assert.Equal(4, Regex.Matches(screen, "TextBlock \"File").Count);

      // With no argument, Select gets null and raises SelectionChanged with no added items.
      screen = Client.Host.Run("select");
      Assert.DoesNotContain("TextBlock \"File", screen);
    }
  }

  public class UnhandledErrorTests
  {
    [Fact]
    public void ServiceDownIsReportedToThePageAndTheAppKeepsRunningWithItsFolders()
    {
      Client.Show(() => NavigationHelper.Navigate(new MainPage()));
      // The first click completes while the service is up, because Run waits for the application
      // to be idle. Dispose then kills the service, so the click at 1034 finds it down.
      using (new ServiceFixture())
      {
        Client.Host.Run("click myButton");
      }
      string screen = Client.Host.Run("click myButton");
      Assert.Contains("+ Main Folder .3", screen);
      Assert.Contains("page: eval throw new Error(\"Unhandled Error in Silverlight 2 Application An exception occurred during the operation", screen);
      Assert.Contains("webService_GetRootFolderContentCompleted", screen);
      Assert.False(Client.Host.Stopped);
      Assert.Contains("Button myButton \"GetLabels\"", Client.Host.Run("select"));
    }
  }
}
