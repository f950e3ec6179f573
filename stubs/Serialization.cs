// Stand-in for System.Workflow.ComponentModel.Serialization (Windows Workflow Foundation 3, which can't be
// had here). An activity is written as an element named after its type, in the XML namespace
// "clr-namespace:<namespace>;Assembly=<assembly>", with the values of its dependency properties as
// attributes and its children as child elements.
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace System.Workflow.ComponentModel.Serialization
{
    public class WorkflowMarkupSerializer
    {
        private const string NamespacePrefix = "clr-namespace:";
        private const string AssemblySeparator = ";Assembly=";

        // What can't be written is reported to the manager, which must have a session.
        public void Serialize(IDesignerSerializationManager serializationManager, XmlWriter writer, object obj)
        {
            Activity activity = obj as Activity;
            if (activity == null)
            {
                serializationManager.ReportError("Only an activity can be written, not " + (obj ?? "null"));
                return;
            }
            Type type = activity.GetType();
            writer.WriteStartElement(type.Name, NamespacePrefix + type.Namespace + AssemblySeparator + type.Assembly.GetName().Name);
            foreach (KeyValuePair<DependencyProperty, object> pair in activity.Values.Where(p => p.Value != null))
            {
                writer.WriteAttributeString(pair.Key.Name, TypeDescriptor.GetConverter(pair.Key.PropertyType).ConvertToInvariantString(pair.Value));
            }
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null)
            {
                foreach (Activity child in composite.Activities) Serialize(serializationManager, writer, child);
            }
            writer.WriteEndElement();
        }

        internal static Activity Deserialize(XmlReader reader)
        {
            return Read(XElement.Load(reader), null);
        }

        // Builds a new activity from the element, or fills the one given: a child that its parent's own
        // class made already, so that it is not added twice.
        private static Activity Read(XElement element, Activity activity)
        {
            if (activity == null)
            {
                string[] clrNamespace = element.Name.NamespaceName.Substring(NamespacePrefix.Length).Split(new[] { AssemblySeparator }, StringSplitOptions.None);
                Type type = Type.GetType(clrNamespace[0] + "." + element.Name.LocalName + ", " + clrNamespace[1], true);
                activity = (Activity)Activator.CreateInstance(type);
            }
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                DependencyProperty property = DependencyProperty.FromName(attribute.Name.LocalName, activity.GetType());
                activity.SetValue(property, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
            }
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null)
            {
                int made = composite.Activities.Count;
                int index = 0;
                foreach (XElement childElement in element.Elements())
                {
                    bool own = index < made && composite.Activities[index].Name == (string)childElement.Attribute("Name");
                    Activity child = Read(childElement, own ? composite.Activities[index] : null);
                    if (!own) composite.Activities.Add(child);
                    index++;
                }
            }
            return activity;
        }
    }
}
