/*
 * Keeps one root Panel as the application's visual root and swaps pages inside it. EnsureRoot
 * creates the panel lazily on first use. Navigate adds the new page before removing the old one.
 * The Load methods either build a fresh page on each call or leave the plug-in for Default.aspx.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Windows.Browser;

namespace AgApp
{
  public static class NavigationHelper
    {
      static Panel root = null;
      /// <summary>
      /// Once root is set, later calls ignore rootPanel. With null, the first call creates an empty
      /// Grid, so after any call this returns true.
      /// </summary>
      public static bool EnsureRoot(Panel rootPanel)
      {
        if (root==null)
        {
          root = rootPanel ?? new global::System.Windows.Controls.Grid();
          Application.Current.RootVisual = root;
        }
        return root != null;  
      }
      public static void Navigate(UserControl newPage)
      {
        
         if (EnsureRoot(null))
         {
           UserControl oldPage = null;
           // Only child 0 is treated as the current page, and only if it is a UserControl. Adding
           // the new page before removing the old one means the panel is never left empty between
           // the two steps.
           if (root.Children.Count>0)
           {
             oldPage = root.Children[0] as UserControl;             
           }
           root.Children.Add(newPage);
           if (oldPage!=null)
           {
             root.Children.Remove(oldPage);
           }
         }
         
      }

      public static void LoadDefaultAspx()
      {
        HtmlPage.Window.Navigate(new Uri("Default.aspx", UriKind.Relative));
      }
      public static void LoadPageIndex()
      {
        NavigationHelper.Navigate(new PageIndex());
      }       
      public static void LoadPageTestCombo()
      {
        NavigationHelper.Navigate(new PageTestCombo());
      }      
    }
}
