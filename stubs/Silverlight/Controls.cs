// Stand-in for the Silverlight runtime (System.Windows, System.Windows.Controls): the elements that
// AgApp's XAML and code use. Layout and look are not kept: an element prints itself as text.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows
{
  public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

  public class RoutedEventArgs : EventArgs
  {
  }

  public abstract class UIElement
  {
  }

  public class FrameworkElement : UIElement
  {
    /// <summary>x:Name of the elements loaded with this element as XAML root.</summary>
    internal Dictionary<string, object> NameScope;

    public string Name { get; set; }

    public FrameworkElement Parent { get; internal set; }

    public event RoutedEventHandler Loaded;

    public object FindName(string name)
    {
      for (FrameworkElement e = this; e != null; e = e.Parent)
      {
        if (e.NameScope != null)
        {
          return e.NameScope.TryGetValue(name, out object found) ? found : null;
        }
      }
      return null;
    }

    internal virtual IEnumerable<FrameworkElement> VisualChildren => Enumerable.Empty<FrameworkElement>();

    internal FrameworkElement Root => Parent == null ? this : Parent.Root;

    internal bool IsLive => Root == Application.Current?.RootVisual;

    internal IEnumerable<FrameworkElement> Descendants() =>
      new[] { this }.Concat(VisualChildren.SelectMany(child => child.Descendants()));

    internal void RaiseLoaded()
    {
      Loaded?.Invoke(this, new RoutedEventArgs());
      foreach (FrameworkElement child in VisualChildren.ToList())
      {
        child.RaiseLoaded();
      }
    }

    internal virtual string Describe() => GetType().Name + (Name == null ? "" : " " + Name);

    internal virtual void Print(TextWriter w, string indent)
    {
      w.WriteLine(indent + Describe());
      foreach (FrameworkElement child in VisualChildren)
      {
        child.Print(w, indent + "  ");
      }
    }
  }

  /// <summary>Template content is kept as XAML and created for each item it shows.</summary>
  public class DataTemplate
  {
    internal XElement Content;
    internal XamlLoader Loader;

    internal FrameworkElement Load(object item) => (FrameworkElement)Loader.Create(Content, item);
  }
}

namespace System.Windows.Data
{
  public class Binding
  {
    public Binding(string path)
    {
      Path = path;
    }

    public string Path { get; }

    /// <summary>
    /// Only a single property name on the item is read here. Silverlight's Binding also follows
    /// dotted paths and indexers.
    /// </summary>
    internal object Evaluate(object item) => item?.GetType().GetProperty(Path)?.GetValue(item);
  }
}

namespace System.Windows.Controls
{
  public class Control : FrameworkElement
  {
  }

  public class UserControl : Control
  {
    private UIElement content;

    public UIElement Content
    {
      get => content;
      set
      {
        content = value;
        ((FrameworkElement)value).Parent = this;
      }
    }

    internal override IEnumerable<FrameworkElement> VisualChildren => new[] { (FrameworkElement)content };
  }

  public class UIElementCollection : Collection<UIElement>
  {
    private readonly Panel owner;

    internal UIElementCollection(Panel owner)
    {
      this.owner = owner;
    }

    /// <summary>
    /// This stub does not check whether the element already has a parent. Silverlight throws when
    /// an element that is already a child is added again.
    /// </summary>
    protected override void InsertItem(int index, UIElement item)
    {
      base.InsertItem(index, item);
      FrameworkElement element = (FrameworkElement)item;
      element.Parent = owner;
      if (owner.IsLive)
      {
        element.RaiseLoaded();
      }
    }

    protected override void RemoveItem(int index)
    {
      ((FrameworkElement)this[index]).Parent = null;
      base.RemoveItem(index);
    }
  }

  public class Panel : FrameworkElement
  {
    public Panel()
    {
      Children = new UIElementCollection(this);
    }

    public UIElementCollection Children { get; }

    internal override IEnumerable<FrameworkElement> VisualChildren => Children.Cast<FrameworkElement>();
  }

  public class Grid : Panel
  {
  }

  public class StackPanel : Panel
  {
  }

  public class TextBlock : FrameworkElement
  {
    public string Text { get; set; }

    internal override string Describe() => base.Describe() + " \"" + Text + "\"";
  }

  public class ButtonBase : Control
  {
    public object Content { get; set; }

    public event RoutedEventHandler Click;

    internal virtual void OnClick() => Click?.Invoke(this, new RoutedEventArgs());

    internal override string Describe() => base.Describe() + " \"" + Content + "\"";
  }

  public class Button : ButtonBase
  {
  }

  public class RadioButton : ButtonBase
  {
    private bool? isChecked = false;

    public string GroupName { get; set; }

    /// <summary>Checking a radio button unchecks the others of its group under the same root.</summary>
    public bool? IsChecked
    {
      get => isChecked;
      set
      {
        isChecked = value;
        // A radio button without a GroupName unchecks nothing here, unlike Silverlight, which
        // groups such buttons by their parent.
        if (value == true && GroupName != null)
        {
          foreach (RadioButton other in Root.Descendants().OfType<RadioButton>())
          {
            if (other != this && other.GroupName == GroupName)
            {
              other.isChecked = false;
            }
          }
        }
      }
    }

    internal override void OnClick()
    {
      IsChecked = true;
      base.OnClick();
    }

    internal override string Describe() => base.Describe() + (IsChecked == true ? " (x)" : " ( )");
  }

  public class ItemsControl : Control
  {
    public IEnumerable ItemsSource { get; set; }

    public DataTemplate ItemTemplate { get; set; }

    internal override void Print(TextWriter w, string indent)
    {
      base.Print(w, indent);
      foreach (object item in ItemsSource ?? new object[0])
      {
        if (ItemTemplate == null)
        {
          w.WriteLine(indent + "  " + item);
        }
        else
        {
          ItemTemplate.Load(item).Print(w, indent + "  ");
        }
      }
    }
  }
}
