/*
 * Supplies German text for a fixed set of grid-view keys. It overrides GetStringOverride so that
 * each listed key returns a literal string and no resource file is read. PageIndex installs an
 * instance as the global manager when the GetStringOverride option is picked.
 */
using System.Resources;

using Telerik.Windows.Controls;

namespace AgApp
{
	/// <summary>
	/// This LocalizationManager is used to modify specific keys
	/// used for controls we use in this project
	/// </summary>
	public class MyLocalizationManager : LocalizationManager
	{
    public override string GetStringOverride(string key)
    {
      // takes the language keys
      switch (key)
      {
        // Keys must match the exact string, case included. A key spelled any other way reaches the
        // default branch.
        case "GridViewGroupPanelText":
          return "Ziehen Sie der Spaltenkopf und ablegen er hier, um es dieser Spalte nach zu gruppieren.";

        case "GridViewClearFilter":
          return "Filter leeren";
        case "GridViewFilterSelectAll":
          return "Alles auswählen ";
        case "GridViewFilterContains":
          return "Enthält";
        case "GridViewFilterEndsWith":
          return "Endet mit";
        case "GridViewFilterIsContainedIn":
          return "Enhalten";
        case "GridViewFilterIsEqualTo":
          return "Gleich";
        case "GridViewFilterIsGreaterThan":
          return "Grosser als ";
        case "GridViewFilterIsGreaterThanOrEqualTo":
          return "Grosser als oder gleich ";
        case "GridViewFilterIsLessThan":
          return "Weniger als";
        case "GridViewFilterIsLessThanOrEqualTo":
          return "Weniger als oder gleich";
        case "GridViewFilterIsNotEqualTo":
          return "Nicht gleich";
        case "GridViewFilterStartsWith":
          return "Beginnt mit";
        case "GridViewFilterAnd":
          return "Und";
        case "GridViewFilter":
          return "Filtrieren Sie";
        case "GridViewFilterShowRowsWithValueThat":
          return "ShowRowsWithValueThat-DE";

        default:
          {
            // Every key not listed above is resolved by the base manager, so only the cases in
            // this switch change behaviour.
            return base.GetStringOverride(key);
          }
      }
    }
  }
}
