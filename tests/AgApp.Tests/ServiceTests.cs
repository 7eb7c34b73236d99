/*
 * Tests the generated folder-tree service client end to end, turning each event-based Completed
 * callback into an awaitable TaskCompletionSource so the two calls run in order: root folders
 * first, then the content returned for a null folder.
 */
using System.Linq;
using System.Threading.Tasks;
using AgApp.FolderTreeServiceReference1;
using Xunit;

namespace AgApp.Tests
{
  [Collection("Service")]
  public class ServiceTests
  {
    [Fact]
    public async Task ServiceAnswersBothOperationsThroughTheClient()
    {
      FolderTreeServiceClient client = new FolderTreeServiceClient();
      TaskCompletionSource<GetRootFolderContentCompletedEventArgs> roots = new TaskCompletionSource<GetRootFolderContentCompletedEventArgs>();
      TaskCompletionSource<GetFolderContentCompletedEventArgs> unlabelled = new TaskCompletionSource<GetFolderContentCompletedEventArgs>();
      // Handlers are attached before either Async call starts; if the same event completed twice,
      // SetResult would throw.
      client.GetRootFolderContentCompleted += (sender, e) => roots.SetResult(e);
      client.GetFolderContentCompleted += (sender, e) => unlabelled.SetResult(e);

      client.GetRootFolderContentAsync();
      MyFolder[] folders = (await roots.Task).Result.ToArray();
      Assert.Equal(new[] { "Main Folder .1", "Main Folder .2", "Main Folder .3" }, folders.Select(f => f.Name));
      Assert.Equal(new[] { 2, 4, 6 }, folders.Select(f => f.Files.Count));
      Assert.Equal(new[] { "File 2.1", "File 2.2", "File 2.3", "File 2.4" }, folders[1].Files.Select(f => f.Name));
      Assert.Empty(folders[0].Folders);

      // A null folder argument still gets an answer: three folders whose names have no number
      // before the dot.
      client.GetFolderContentAsync(null);
      Assert.Equal(new[] { "Folder .1", "Folder .2", "Folder .3" }, (await unlabelled.Task).Result.Select(f => f.Name));
    }
  }
}
