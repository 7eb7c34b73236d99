/*
 * Defines the WCF service contract whose two operations return folder lists: one for the root and
 * one for a labelled folder.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace AgApp.Web
{
  [ServiceContract]
  public interface IFolderTreeService
  {
    #region Methods

    [OperationContract]
    List<MyFolder> GetRootFolderContent();

    [OperationContract]
    List<MyFolder> GetFolderContent(string label);

    #endregion
  }
}
