// Replacement for the Telerik controls that AgApp uses, written from their callers here: one
// assembly serves the namespaces that the XAML names (the Telerik XML namespace and
// clr-namespace:Telerik.Windows.Controls;assembly=Telerik.Windows.Controls.GridView).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telerik.Windows
{
  public class RadRoutedEventArgs : RoutedEventArgs
  {
    public RadRoutedEventArgs(object originalSource)
    {
      OriginalSource = originalSource;
    }

    public object OriginalSource { get; }
  }
}

namespace Telerik.Windows.Controls
{
  /// <summary>Gives the controls their texts: the application's manager, else the controls' own.</summary>
  public class LocalizationManager
  {
    public static LocalizationManager Manager { get; set; }

    public ResourceManager ResourceManager { get; set; }

    /// <summary>Null looks up in the thread's UI culture.</summary>
    public CultureInfo Culture { get; set; }

    public static string GetString(string key) => Manager?.GetStringOverride(key);

    public virtual string GetStringOverride(string key) => ResourceManager?.GetString(key, Culture);
  }

  public class Theme
  {
    internal Theme(string name)
    {
      Name = name;
    }

    internal string Name { get; }
  }

  public static class ThemeManager
  {
    public static Theme FromName(string themeName) => new Theme(themeName);
  }

  /// <summary>Controls take the application theme when they are created.</summary>
  public static class StyleManager
  {
    public static Theme ApplicationTheme { get; set; }
  }

  /// <summary>A grid whose columns are the public properties of its row type.</summary>
  public class RadGridView : Control
  {
    private readonly Theme theme = StyleManager.ApplicationTheme;
    private readonly string groupPanelText = LocalizationManager.GetString("GridViewGroupPanelText")
      ?? "Drag a column header here to group by that column";

    public IEnumerable ItemsSource { get; set; }

    internal override string Describe() => base.Describe() + " theme " + theme?.Name;

    internal override void Print(TextWriter w, string indent)
    {
      base.Print(w, indent);
      w.WriteLine(indent + "  group panel: " + groupPanelText);
      Type row = ItemsSource?.GetType().GetInterfaces()
        .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
        ?.GetGenericArguments()[0];
      if (row == null)
      {
        return;
      }
      w.WriteLine(indent + "  columns: " + string.Join(" | ", row.GetProperties().Select(p => p.Name)));
      foreach (object item in ItemsSource)
      {
        w.WriteLine(indent + "  row: " + string.Join(" | ", row.GetProperties().Select(p => p.GetValue(item))));
      }
    }
  }

  public class HierarchicalDataTemplate : DataTemplate
  {
    /// <summary>Gives an item's children.</summary>
    public Binding ItemsSource { get; set; }
  }

  public class RadTreeViewItem : Control
  {
    internal RadTreeViewItem(object item)
    {
      Item = item;
    }

    public object Item { get; }
  }

  public class SelectionChangedEventArgs : RadRoutedEventArgs
  {
    internal SelectionChangedEventArgs(object originalSource, IList addedItems)
      : base(originalSource)
    {
      AddedItems = addedItems;
    }

    public IList AddedItems { get; }
  }

  /// <summary>
  /// A tree of data items; an item's children come from its template's ItemsSource binding and
  /// are loaded on demand when the item is expanded the first time.
  /// </summary>
  public class RadTreeView : Control
  {
    private readonly HashSet<object> expanded = new HashSet<object>();
    private object selected;

    public IEnumerable ItemsSource { get; set; }

    public DataTemplate ItemTemplate { get; set; }

    public event EventHandler<RadRoutedEventArgs> LoadOnDemand;

    public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

    internal bool Expand(string text)
    {
      object item = Find(text);
      if (item != null && expanded.Add(item))
      {
        LoadOnDemand?.Invoke(this, new RadRoutedEventArgs(new RadTreeViewItem(item)));
      }
      return item != null;
    }

    /// <summary>Null text selects nothing.</summary>
    internal bool Select(string text)
    {
      object item = text == null ? null : Find(text);
      if (text != null && item == null)
      {
        return false;
      }
      selected = item;
      SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(this, item == null ? new object[0] : new[] { item }));
      return true;
    }

    internal override void Print(TextWriter w, string indent)
    {
      base.Print(w, indent);
      foreach ((object item, int depth) in Shown(ItemsSource, 1))
      {
        w.WriteLine(indent + new string(' ', 2 * depth) + (expanded.Contains(item) ? "- " : "+ ") + TextOf(item)
          + (item == selected ? " [selected]" : ""));
      }
    }

    private object Find(string text) => Shown(ItemsSource, 1).Select(s => s.item).FirstOrDefault(i => TextOf(i) == text);

    private string TextOf(object item) => (ItemTemplate?.Load(item) as TextBlock)?.Text ?? item.ToString();

    /// <summary>The items in view: the roots and the children of expanded items.</summary>
    private IEnumerable<(object item, int depth)> Shown(IEnumerable items, int depth)
    {
      foreach (object item in items ?? new object[0])
      {
        yield return (item, depth);
        if (expanded.Contains(item))
        {
          IEnumerable children = (ItemTemplate as HierarchicalDataTemplate)?.ItemsSource?.Evaluate(item) as IEnumerable;
          foreach ((object, int) child in Shown(children, depth + 1))
          {
            yield return child;
          }
        }
      }
    }
  }
}
