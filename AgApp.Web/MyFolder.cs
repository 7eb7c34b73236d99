/*
 * Builds a fixed folder listing for the WCF contract. Both operations delegate to one generator
 * that makes three folders named from a label, each filled with files. MyFolder extends MyFile so
 * that it gains lists of child folders and files.
 */
using System.Collections.Generic;

namespace AgApp.Web
{
  public class MyFile
  {
    private string name;

    public string Name
    {
      get => name;
      set => name = value;
    }
  }

  public class FolderTreeService : IFolderTreeService
  {
    public List<MyFolder> GetRootFolderContent()
    {
      return GetSomeFolders("Main Folder ");
    }

    public List<MyFolder> GetFolderContent(string label)
    {
      return GetSomeFolders(label);
    }

    private List<MyFolder> GetSomeFolders(string label)
    {
      // A null label falls back to the default prefix.
      label ??= "Folder ";

      List<MyFolder> folders = new List<MyFolder>();
      for (int i = 1; i <= 3; ++i)
      {
        // For label "Main Folder " and i = 2, the name is "Main Folder .2".
        MyFolder folder = new MyFolder { Name = label + '.' + i };
        // Folder i gets 2*i files, so the three folders hold 2, 4 and 6 files.
        for (int j = 1; j <= 2 * i; ++j)
        {
          folder.Files.Add(new MyFile { Name = "File " + i + '.' + j });
        }
        folders.Add(folder);
      }

      return folders;
    }
  }

  public class MyFolder : MyFile
  {
    private List<MyFolder> folders;
    private List<MyFile> files;

    /// <summary>
    /// Both lists start empty, so callers can add to them at once. GetSomeFolders leaves Folders
    /// empty.
    /// </summary>
    public MyFolder()
    {
      Folders = new List<MyFolder>();
      Files = new List<MyFile>();
    }

    public List<MyFolder> Folders
    {
      get => folders;
      set => folders = value;
    }

    public List<MyFile> Files
    {
      get => files;
      set => files = value;
    }
  }
}
