/*
 * Start page where the user picks a theme, a UI culture and a localization-manager mode with check
 * controls, then opens the test page. The two static fields carry the choices across navigation,
 * because NavigationHelper builds a new PageIndex on each visit. Page_Loaded restores the check
 * states from them, and openTestPage_Click saves them before PageTestCombo reads theme in its
 * constructor. Each culture or manager click reapplies the thread's UI culture and the global
 * LocalizationManager.
 */
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using Telerik.Windows.Controls;


namespace AgApp
{
	public partial class PageIndex : UserControl
	{
    /// <summary>
    /// With the default None, GetLocalizationManager returns null and that null becomes the global
    /// manager.
    /// </summary>
    public static ChosenLocalizationManager localizationManager = ChosenLocalizationManager.None;
    /// <summary>
    /// The default OfficeBlack matches the default branch of PageTestCombo's theme switch.
    /// </summary>
    public static ChosenTheme theme = ChosenTheme.OfficeBlack;
    public enum ChosenTheme
    {
      BuiltIn,
      Vista,
      Summer,
      OfficeBlack
    }
    public enum ChosenLocalizationManager
    {
      None,
      ResourceDef,
      ResourceEN,
      ResourceDE,
      ResourceJP,
      GetStringOverride
    }
      public PageIndex()
		{
			this.InitializeComponent();
      this.Loaded += new RoutedEventHandler(Page_Loaded);
		}
    void Page_Loaded(object sender, RoutedEventArgs e)
    {
      // BuiltIn has no box of its own, so for BuiltIn all three theme boxes are cleared and
      // GetThemeType yields BuiltIn again. Culture boxes are not stored anywhere and keep their
      // initial state.
      themeVista.IsChecked = (theme == ChosenTheme.Vista);
      themeSummer.IsChecked = (theme == ChosenTheme.Summer);
      themeOfficeBlack.IsChecked = (theme == ChosenTheme.OfficeBlack);
      managerNone.IsChecked = (localizationManager == ChosenLocalizationManager.None);
      managerResourceDef.IsChecked = (localizationManager == ChosenLocalizationManager.ResourceDef);
      managerResourceEN.IsChecked = (localizationManager == ChosenLocalizationManager.ResourceEN);
      managerResourceDE.IsChecked = (localizationManager == ChosenLocalizationManager.ResourceDE);
      managerResourceJP.IsChecked = (localizationManager == ChosenLocalizationManager.ResourceJP);
      managerGetStringOverride.IsChecked = (localizationManager == ChosenLocalizationManager.GetStringOverride);
      // Runs after the boxes are restored, so the manager and button caption follow the restored
      // choice.
      InitializeLocalizationManager();
    }
    //***Localization***
    void managerGroup_Click(object sender, RoutedEventArgs e)
    {
      InitializeLocalizationManager();
    }
    void cultureGroup_Click(object sender, RoutedEventArgs e)
    {
      InitializeLocalizationManager();
    }     
    void InitializeLocalizationManager()
    {
      // Culture and manager are both set before GetString runs, so the caption comes from the new
      // manager. If that lookup returns null, the English fallback text is used.
      System.Threading.Thread.CurrentThread.CurrentUICulture = GetUICulture();
      LocalizationManager.Manager = GetLocalizationManager();
      openTestPage.Content = LocalizationManager.GetString("DemoBtnOpenTestPage") ?? "Open test page";
    }
    void openTestPage_Click(object sender, RoutedEventArgs e)
    {
      // The choices are read from the controls only here, so they outlast navigation only when the
      // test page is opened this way.
      theme = GetThemeType();
      localizationManager = GetLocalizationManagerType();
      NavigationHelper.LoadPageTestCombo();
    }

    //***Helpers *** 
    internal LocalizationManager GetLocalizationManager()
    {
      // Stays null for None and for any value without a case. ResourceDef differs from the other
      // resource modes only in passing a null Culture instead of a fixed one.
      LocalizationManager manager = null;
      switch (GetLocalizationManagerType())
      {
        case ChosenLocalizationManager.ResourceDef:
          manager = new LocalizationManager()
          {
            ResourceManager = global::AgApp.Properties.Resources.ResourceManager,
            Culture = null
          };
          break;
        case ChosenLocalizationManager.ResourceDE:
          manager = new LocalizationManager()
          {
            ResourceManager = global::AgApp.Properties.Resources.ResourceManager,
            Culture = new CultureInfo("de")
          };

          break;
        case ChosenLocalizationManager.ResourceEN:
          manager = new LocalizationManager()
          {
            ResourceManager = global::AgApp.Properties.Resources.ResourceManager,
            Culture = new CultureInfo("en")
          };
          break;
        case ChosenLocalizationManager.ResourceJP:
          manager = new LocalizationManager()
          {
            ResourceManager = global::AgApp.Properties.Resources.ResourceManager,
            Culture = new CultureInfo("ja")
          };
          break;
        case ChosenLocalizationManager.GetStringOverride:
          manager = new MyLocalizationManager();
          break;
      }
      return manager;
    }
    internal CultureInfo GetUICulture()
    {
      // IsChecked is a nullable bool, so == true treats null as unchecked. The first checked box
      // wins in the order en, de, ja. With none checked, the thread's CurrentCulture is returned,
      // not its CurrentUICulture.
      if (cultureEN.IsChecked == true)
      {
        return new CultureInfo("en");
      }
      if (cultureDE.IsChecked == true)
      {
        return new CultureInfo("de");
      }
      if (cultureJp.IsChecked == true)
      {
        return new CultureInfo("ja");
      }
      return System.Threading.Thread.CurrentThread.CurrentCulture;
    }


    internal ChosenTheme GetThemeType()
    {
      if (themeVista.IsChecked == true)
      {
        return ChosenTheme.Vista;
      }
      if (themeSummer.IsChecked == true)
      {
        return ChosenTheme.Summer;
      }
      if (themeOfficeBlack.IsChecked == true)
      {
        return ChosenTheme.OfficeBlack;
      }
      return ChosenTheme.BuiltIn;
    }

    internal ChosenLocalizationManager GetLocalizationManagerType()
    {
      // The checks run EN, DE, Def, JP, Override, which is not the enum's order. If no box is
      // checked the result is None.
      if (managerResourceEN.IsChecked == true)
      {
        return ChosenLocalizationManager.ResourceEN;
      }
      if (managerResourceDE.IsChecked == true)
      {
        return ChosenLocalizationManager.ResourceDE;
      }
      if (managerResourceDef.IsChecked == true)
      {
        return ChosenLocalizationManager.ResourceDef;
      }
      if (managerResourceJP.IsChecked == true)
      {
        return ChosenLocalizationManager.ResourceJP;
      }
      if (managerGetStringOverride.IsChecked == true)
      {
        return ChosenLocalizationManager.GetStringOverride;
      }
      return ChosenLocalizationManager.None;
    }
	}
}
