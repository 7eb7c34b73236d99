// Stand-in for the Silverlight runtime's XAML parser: creates the elements of a page's XAML
// (embedded in the application's assembly), sets their members, records x:Name, hooks event
// attributes to the root's methods and evaluates {Binding Path} against a template's item.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows
{
  internal class XamlLoader
  {
    private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

    /// <summary>Layout and look: accepted and ignored, since nothing is drawn.</summary>
    private static readonly string[] Layout =
    {
      "Margin", "FontWeight", "Background", "Opacity", "HorizontalAlignment", "Grid.Row",
      "Grid.RowDefinitions", "Application.Resources"
    };

    private readonly object root;
    private readonly Assembly[] assemblies;

    private XamlLoader(object root, Assembly assembly)
    {
      this.root = root;
      assemblies = new[] { assembly, typeof(XamlLoader).Assembly }
        .Concat(assembly.GetReferencedAssemblies().Select(Assembly.Load)).ToArray();
    }

    /// <summary>Loads "/Assembly;component/File.xaml" onto the component its root element names.</summary>
    internal static void Load(object component, Uri resourceLocator)
    {
      string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, 2, StringSplitOptions.None);
      Assembly assembly = Assembly.Load(parts[0]);
      using (Stream stream = assembly.GetManifestResourceStream(parts[1])
        ?? throw new IOException("No XAML resource " + resourceLocator))
      {
        XamlLoader loader = new XamlLoader(component, assembly);
        if (component is FrameworkElement element)
        {
          element.NameScope = new Dictionary<string, object>();
        }
        loader.Apply(component, XElement.Load(stream), null);
      }
    }

    internal object Create(XElement xaml, object dataContext)
    {
      object element = Activator.CreateInstance(Resolve(xaml.Name));
      Apply(element, xaml, dataContext);
      return element;
    }

    private void Apply(object element, XElement xaml, object dataContext)
    {
      foreach (XAttribute attribute in xaml.Attributes())
      {
        if (attribute.Name == X + "Name")
        {
          ((FrameworkElement)element).Name = attribute.Value;
          ((FrameworkElement)root).NameScope[attribute.Value] = element;
        }
        else if (attribute.Name.Namespace == XNamespace.None && !attribute.IsNamespaceDeclaration)
        {
          SetMember(element, attribute.Name.LocalName, attribute.Value, dataContext);
        }
      }
      foreach (XElement child in xaml.Elements())
      {
        string name = child.Name.LocalName;
        if (Layout.Contains(name))
        {
          continue;
        }
        if (name.Contains('.'))
        {
          PropertyInfo property = Property(element, name.Substring(name.IndexOf('.') + 1));
          property.SetValue(element, Create(child.Elements().Single(), dataContext));
        }
        else if (element is DataTemplate template)
        {
          template.Content = child;
          template.Loader = this;
        }
        else if (element is Panel panel)
        {
          panel.Children.Add((UIElement)Create(child, dataContext));
        }
        else
        {
          ((UserControl)element).Content = (UIElement)Create(child, dataContext);
        }
      }
    }

    private void SetMember(object element, string name, string value, object dataContext)
    {
      if (Layout.Contains(name))
      {
        return;
      }
      EventInfo e = element.GetType().GetEvent(name);
      if (e != null)
      {
        MethodInfo handler = root.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
          ?? throw new MissingMethodException(root.GetType().Name, value);
        e.AddEventHandler(element, Delegate.CreateDelegate(e.EventHandlerType, root, handler));
        return;
      }
      PropertyInfo property = Property(element, name);
      Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
      object converted = value;
      // Only "{Binding Path}" is read here. A form such as "{Binding Path=Name, Mode=OneWay}" ends
      // up as a path with those words in it, unlike Silverlight's parser.
      if (value.StartsWith("{Binding "))
      {
        Binding binding = new Binding(value.Substring(9).TrimEnd('}').Trim());
        converted = type == typeof(Binding) ? binding : binding.Evaluate(dataContext);
      }
      else if (type != typeof(object) && type != typeof(string))
      {
        // Convert.ChangeType cannot turn a string into an enum, so enum values that Silverlight's
        // XAML parser converts throw here.
        converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
      }
      property.SetValue(element, converted);
    }

    /// <summary>
    /// An unknown member throws InvalidOperationException here. Silverlight's parser throws
    /// XamlParseException instead.
    /// </summary>
    private static PropertyInfo Property(object element, string name) =>
      element.GetType().GetProperty(name)
      ?? throw new InvalidOperationException(element.GetType().Name + " has no member " + name);

    /// <summary>
    /// The presentation namespace names Silverlight's types; Telerik's XML namespace, or a
    /// clr-namespace, names a namespace that is looked up in the application's references.
    /// </summary>
    private Type Resolve(XName name)
    {
      string uri = name.NamespaceName;
      string[] namespaces =
        uri == "http://schemas.microsoft.com/winfx/2006/xaml/presentation" ? new[] { "System.Windows.Controls", "System.Windows" }
        : uri == "http://schemas.telerik.com/2008/xaml/presentation" ? new[] { "Telerik.Windows.Controls" }
        : uri.StartsWith("clr-namespace:") ? new[] { uri.Substring(14).Split(';')[0] }
        : new string[0];
      return namespaces.SelectMany(ns => assemblies.Select(a => a.GetType(ns + "." + name.LocalName)))
        .FirstOrDefault(t => t != null)
        ?? throw new InvalidOperationException("Unknown XAML element " + name);
    }
  }
}
