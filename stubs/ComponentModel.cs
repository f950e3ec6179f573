// Stand-in for System.Workflow.ComponentModel (Windows Workflow Foundation 3, which can't be had here):
// the activity tree with its dependency properties, as far as the designer and the runtime use it.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Workflow.ComponentModel.Design;

namespace System.Workflow.ComponentModel
{
    public sealed class DependencyProperty
    {
        private static readonly List<DependencyProperty> registered = new List<DependencyProperty>();

        private DependencyProperty(string name, Type propertyType, Type ownerType)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
        }

        public string Name { get; }
        public Type PropertyType { get; }
        public Type OwnerType { get; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            DependencyProperty property = new DependencyProperty(name, propertyType, ownerType);
            registered.Add(property);
            return property;
        }

        // The property of that name that the activity's type or one of its bases registered.
        internal static DependencyProperty FromName(string name, Type activityType)
        {
            DependencyProperty property = registered.FirstOrDefault(p => p.Name == name && p.OwnerType.IsAssignableFrom(activityType));
            if (property == null) throw new ArgumentException(activityType + " has no property " + name);
            return property;
        }
    }

    [Designer(typeof(ActivityRootDesigner), typeof(IRootDesigner))]
    public class Activity : Component
    {
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(Activity));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(Activity));

        // The values set on this activity, in the order they were first set.
        internal readonly Dictionary<DependencyProperty, object> Values = new Dictionary<DependencyProperty, object>();

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public string QualifiedName
        {
            get { return Name; }
        }

        [Browsable(false)]
        public CompositeActivity Parent { get; internal set; }

        public object GetValue(DependencyProperty dependencyProperty)
        {
            object value;
            return Values.TryGetValue(dependencyProperty, out value) ? value : null;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            Values[dependencyProperty] = value;
        }

        // Runs this activity in a workflow instance; a plain activity has nothing to do.
        internal virtual void Execute()
        {
        }
    }

    public class CompositeActivity : Activity
    {
        public CompositeActivity()
        {
            Activities = new ActivityCollection(this);
        }

        [Browsable(false)]
        public ActivityCollection Activities { get; }

        [Browsable(false)]
        public bool CanModifyActivities { get; set; }

        internal override void Execute()
        {
            foreach (Activity child in Activities) child.Execute();
        }
    }

    // The children of a composite activity: adding one makes the composite its parent.
    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        public Activity this[string key]
        {
            get { return this.FirstOrDefault(a => a.Name == key); }
        }

        protected override void InsertItem(int index, Activity item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
    }
}
