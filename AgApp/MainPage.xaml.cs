/*
 * Shows a folder tree fetched from the folder-tree web service. A button click loads the root
 * folders into the collection bound to the tree. Expanding a node loads that folder's subfolders
 * on demand and appends them to its Folders. Selecting a folder shows its Files in a list. Each
 * request uses its own client, which is closed asynchronously from that request's completion
 * handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using AgApp.FolderTreeServiceReference1;
using Telerik.Windows.Controls;

namespace AgApp
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Bound once as the tree's ItemsSource, so the handlers change its contents instead of
        /// replacing it.
        /// </summary>
        ObservableCollection<MyFolder> myFolders = new ObservableCollection<MyFolder>();

        public MainPage()
        {
            InitializeComponent();
            myTreeView.ItemsSource = myFolders;
        }

        private void myButton_Click(object sender, RoutedEventArgs e)
        {
            FolderTreeServiceClient webService = new FolderTreeServiceClient();
            webService.GetRootFolderContentCompleted += new System.EventHandler<FolderTreeServiceReference1.GetRootFolderContentCompletedEventArgs>(webService_GetRootFolderContentCompleted);
            webService.GetRootFolderContentAsync();
        }

        void webService_GetRootFolderContentCompleted(object sender, FolderTreeServiceReference1.GetRootFolderContentCompletedEventArgs e)
        {
            // The sender is the client made for this request; it is closed here because it is used
            // only once.
            var service = sender as FolderTreeServiceClient;
            if (service != null)
                service.CloseAsync();
            // Reading Result rethrows any error from the call before the list is cleared, so a
            // failed call keeps the folders shown.
            var folders = e.Result;
            myFolders.Clear();
            foreach (var item in folders)
            {
                myFolders.Add(item);
            }
        }
        private void myTreeView_LoadOnDemand(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;
            MyFolder rootFolder = item.Item as MyFolder;
            if (rootFolder != null)
            {
                FolderTreeServiceClient webService = new FolderTreeServiceClient();
                webService.GetFolderContentCompleted += new System.EventHandler<FolderTreeServiceReference1.GetFolderContentCompletedEventArgs>(webService_GetFolderContentCompleted);
                // The folder's Name is sent as the label, and the folder itself goes as userState
                // so the completion handler knows which node to fill.
                webService.GetFolderContentAsync(rootFolder.Name, rootFolder);
            }
        }

        void webService_GetFolderContentCompleted(object sender, FolderTreeServiceReference1.GetFolderContentCompletedEventArgs e)
        {
            var service = sender as FolderTreeServiceClient;
            if (service != null)
                service.CloseAsync();
            // Results are appended to folder.Folders, which must already be non-null; reading
            // e.Result rethrows any error from the call.
            var folder = e.UserState as MyFolder;
            if (folder != null)
            {
                foreach (var item in e.Result)
                {
                    folder.Folders.Add(item);
                }
            }
        }


        private void myTreeView_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangedEventArgs e)
        {
            MyFolder folder = null;
            // If nothing was added, as on deselection, folder stays null and the file list is
            // cleared.
            if (e.AddedItems.Count > 0)
            {
                folder = e.AddedItems[0] as MyFolder;
            }
            myFilesList.ItemsSource = folder != null ? folder.Files : null;
        }
    }
}
