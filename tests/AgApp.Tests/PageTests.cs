/*
 * Checks the index page: which theme, localization manager and culture are chosen at start, how
 * manager and culture choices change the open button's caption, and that the test page shows the
 * chosen theme and localized text, with Back restoring the choices.
 */
using Xunit;

namespace AgApp.Tests
{
  public class PageTests
  {
    [Fact]
    public void ClientStartsOnTheIndexPage()
    {
      // StartScreen is taken once, when Client is first used, so it shows the page before any test
      // has clicked.
      string screen = Client.StartScreen;
      Assert.Contains("  PageIndex\n", screen);
      Assert.Contains("RadioButton themeOfficeBlack \"Office Black\" (x)", screen);
      Assert.Contains("RadioButton managerNone \"None\" (x)", screen);
      Assert.Contains("RadioButton cultureNone \"Current\" (x)", screen);
      Assert.Contains("RadioButton themeVista \"Vista\" ( )", screen);
      Assert.Contains("Button openTestPage \"Open test page\"", screen);
    }

    [Fact]
    public void ManagerAndCultureRecaptionTheOpenButton()
    {
      Client.Show(NavigationHelper.LoadPageIndex);
      // Choosing en first makes the default-culture resource at 1069 resolve in English.
      Client.Host.Run("click en");
      Assert.Contains("Button openTestPage \"Testseite öffnen\"", Client.Host.Run("click Resource (de)"));
      Assert.Contains("Button openTestPage \"テストページを開く\"", Client.Host.Run("click Resource (ja)"));
      // The default culture follows the chosen UI culture.
      Assert.Contains("Button openTestPage \"Open test page\"", Client.Host.Run("click Resource (default culture)"));
      // Resource (default culture) is still the chosen manager here, so changing only the culture
      // recaptions the button.
      Assert.Contains("Button openTestPage \"テストページを開く\"", Client.Host.Run("click ja"));
      Assert.Contains("Button openTestPage \"Testseite öffnen\"", Client.Host.Run("click de"));
      // No manager, or one without the key, falls back to the built-in caption.
      Assert.Contains("Button openTestPage \"Open test page\"", Client.Host.Run("click GetStringOverride"));
      // Choosing German first makes the None click show a change back to the built-in caption.
      Client.Host.Run("click Resource (de)");
      Assert.Contains("Button openTestPage \"Open test page\"", Client.Host.Run("click None"));
    }

    [Fact]
    public void TestPageShowsTheChoicesAndBackRestoresThem()
    {
      Client.Show(NavigationHelper.LoadPageIndex);
      Client.Host.Run("click Summer");
      Client.Host.Run("click GetStringOverride");
      string screen = Client.Host.Run("click openTestPage");
      Assert.Contains("RadGridView RadGridView1 theme Summer", screen);
      // The theme and the GetStringOverride manager chosen above decide the grid's theme name and
      // its group panel text.
      Assert.Contains("group panel: Ziehen Sie der Spaltenkopf und ablegen er hier, um es dieser Spalte nach zu gruppieren.", screen);
      Assert.Contains("columns: Subject | Sender | Size\n", screen);
      Assert.Contains("row: Cats are cool | tom@cartoon-studio.example | 100\n", screen);
      Assert.Contains("row: Dogs are cool | spike@cartoon-studio.example | 100\n", screen);
      // Splitting on "row: " gives one more part than there are rows, so this asserts three rows,
      // although only two are checked by content.
      Assert.Equal(3, screen.Split("row: ").Length - 1);

      screen = Client.Host.Run("click Back");
      Assert.Contains("  PageIndex\n", screen);
      // The test page's element is gone, so Back replaced that page rather than stacking the index
      // page on it.
      Assert.DoesNotContain("PageTestCombo", screen);
      Assert.Contains("RadioButton themeSummer \"Summer\" (x)", screen);
      Assert.Contains("RadioButton themeOfficeBlack \"Office Black\" ( )", screen);
      Assert.Contains("RadioButton managerGetStringOverride \"GetStringOverride\" (x)", screen);
      Assert.Contains("RadioButton managerNone \"None\" ( )", screen);
    }
  }
}
