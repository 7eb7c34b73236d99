/*
 * Test page that applies the theme chosen on PageIndex and shows a grid of three fixed sample
 * messages. The constructor sets the application-wide theme from PageIndex.theme before
 * InitializeComponent, so the theme is in place when the markup's controls are created. Going back
 * builds a fresh index page.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;

namespace AgApp
{
	public partial class PageTestCombo : UserControl
	{
		public PageTestCombo()
		{

      StyleManager.ApplicationTheme = null;
      switch(PageIndex.theme)
      {
        case PageIndex.ChosenTheme.Vista:
          StyleManager.ApplicationTheme = ThemeManager.FromName("Vista");
          break;
        case PageIndex.ChosenTheme.Summer:
          StyleManager.ApplicationTheme = ThemeManager.FromName("Summer");
          break;
         case PageIndex.ChosenTheme.OfficeBlack:
        // BuiltIn has no case of its own and falls to default, so it also gets Office_Black.
        default:
          StyleManager.ApplicationTheme = ThemeManager.FromName("Office_Black");
          break;
      }
			this.InitializeComponent();
      this.RadGridView1.ItemsSource = GetMessages();		
           
		}
    void NavigateToIndex(object sender, System.EventArgs e)
    {
      // The new PageIndex restores its check states from the static fields saved before this page
      // opened.
      NavigationHelper.LoadPageIndex();
    }
    IList<Message> GetMessages()
    {
      // Builds a new fixed-size array on every call, with each row's Size set to 100.
      return new Message[]
        {        
          new Message()
          {
            Sender = "tom@cartoon-studio.example",
            Subject = "Cats are cool",
            Size = 100
          },
          new Message()
          {
            Sender = "jerry@cartoon-studio.example",
            Subject = "Mice are cool",
            Size = 100
          },
          new Message()
          {
            Sender = "spike@cartoon-studio.example",
            Subject = "Dogs are cool",
            Size = 100
          }
        };
    }		 
	}
}
