// Stand-in for the phone's XAML parser, behind Application.LoadComponent and the frame's navigation:
// it reads a XAML embedded in the app's assembly, creates the stand-in element for each tag, sets the
// attributes it understands, wires event attributes to the component's own methods and registers the
// x:Name elements. Layout-only tags and values (row/column definitions, styles, margins, theme
// StaticResources, attached properties) are passed over. Of bindings it resolves
// {Binding Path=..., Source={StaticResource KEY}} against the application's resources.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly Regex Binding = new Regex(@"^\{Binding Path=([\w.]+), Source=\{StaticResource (\w+)\}\}$");

        internal static void Load(object component, Uri resourceLocator)
        {
            // "/Assembly;component/Folder/Page.xaml" names the resource "Folder/Page.xaml"
            string path = resourceLocator.OriginalString;
            path = path.Substring(path.IndexOf(";component/", StringComparison.Ordinal) + 11);
            Assembly assembly = component.GetType().Assembly;
            FrameworkElement element = component as FrameworkElement;
            Dictionary<string, object> names = new Dictionary<string, object>();
            if (element != null)
                element.NameScope = names;
            Fill(component, Read(assembly, path), component, names);
        }

        /// <summary>
        /// Creates the x:Class of the page at that path ("/Page.xaml" or "Page.xaml"); null when the
        /// assembly holds no such XAML.
        /// </summary>
        internal static object CreateComponent(Assembly assembly, string path)
        {
            XElement root = Read(assembly, path.TrimStart('/'));
            if (root == null)
                return null;
            Type type = assembly.GetType((string)root.Attribute(XName.Get("Class", XamlNamespace)), true);
            try
            {
                return Activator.CreateInstance(type);
            }
            catch (TargetInvocationException e)
            {
                Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static XElement Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(path))
                return stream == null ? null : XDocument.Load(stream).Root;
        }

        private static void Fill(object target, XElement element, object component, Dictionary<string, object> names)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || name.Contains("."))
                    continue;
                if (attribute.Name.NamespaceName == XamlNamespace)
                {
                    if (name == "Name")
                    {
                        names[attribute.Value] = target;
                        if (target is FrameworkElement)
                            ((FrameworkElement)target).Name = attribute.Value;
                    }
                    continue;
                }
                EventInfo handlerEvent = type.GetEvent(name);
                if (handlerEvent != null)
                {
                    MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    handlerEvent.AddEventHandler(target, Delegate.CreateDelegate(handlerEvent.EventHandlerType, component, handler));
                    continue;
                }
                PropertyInfo property = type.GetProperty(name);
                // An attribute with no matching writable property is passed over in silence. The
                // Silverlight parser throws a XamlParseException for an unknown attribute.
                if (property == null || !property.CanWrite)
                    continue;
                object value = Value(attribute.Value, property.PropertyType);
                if (value != null)
                    property.SetValue(target, value);
            }

            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (!name.Contains("."))
                {
                    object created = Create(child, component, names);
                    if (created != null)
                        AddContent(target, created);
                    continue;
                }
                // a property element, e.g. <SerialChart.Graphs> or <PhoneApplicationPage.ApplicationBar>
                PropertyInfo property = type.GetProperty(name.Substring(name.IndexOf('.') + 1));
                if (property == null)
                    continue;
                object current = property.GetValue(target);
                foreach (XElement item in child.Elements())
                {
                    object created = Create(item, component, names);
                    if (created == null)
                        continue;
                    if (current is IDictionary)
                        ((IDictionary)current).Add((string)item.Attribute(XName.Get("Key", XamlNamespace)), created);
                    else if (current is IList)
                        ((IList)current).Add(created);
                    else
                        property.SetValue(target, created);
                }
            }
        }

        /// <summary>
        /// Creates the object of a tag and fills it; null for a tag that the stand-in has no type for.
        /// </summary>
        private static object Create(XElement element, object component, Dictionary<string, object> names)
        {
            string ns = element.Name.NamespaceName;
            string typeName = (ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls") + "." + element.Name.LocalName;
            Type type = component.GetType().Assembly.GetType(typeName) ?? typeof(XamlLoader).Assembly.GetType(typeName);
            // An unknown tag and its whole subtree are dropped without error. The Silverlight
            // parser fails the load instead.
            if (type == null)
                return null;
            object created = Activator.CreateInstance(type);
            Fill(created, element, component, names);
            return created;
        }

        private static void AddContent(object parent, object child)
        {
            if (parent is Panel)
                ((Panel)parent).Children.Add((UIElement)child);
            else if (parent is ItemsControl)
                ((ItemsControl)parent).Items.Add(child);
            else if (parent is ContentControl)
                ((ContentControl)parent).Content = child;
            else if (parent is UserControl)
                ((UserControl)parent).Content = (UIElement)child;
            else if (parent is Border)
                ((Border)parent).Child = (UIElement)child;
            else if (parent is ApplicationBar)
                ((ApplicationBar)parent).Buttons.Add(child);
        }

        private static object Value(string text, Type type)
        {
            Match binding = Binding.Match(text);
            if (binding.Success)
            {
                // The bound value is read once here and copied into the property. Unlike a
                // Silverlight binding, later changes to the source never reach the element.
                object source = Application.Current.Resources[binding.Groups[2].Value];
                foreach (string step in binding.Groups[1].Value.Split('.'))
                {
                    PropertyInfo property = source.GetType().GetProperty(step, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                    source = property.GetValue(property.GetMethod.IsStatic ? null : source);
                }
                return source;
            }
            if (text.StartsWith("{"))
                return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(object))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(Uri))
                return new Uri(text, UriKind.RelativeOrAbsolute);
            if (type == typeof(bool))
                return bool.Parse(text);
            // Values of any other type, such as numbers, thicknesses or brushes, come back null,
            // so the attribute is ignored. Silverlight converts them with the type's converter.
            return null;
        }
    }
}
