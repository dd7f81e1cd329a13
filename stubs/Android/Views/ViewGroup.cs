// Stand-in for Android.Views.ViewGroup: a view holding child views.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public DescendantFocusability DescendantFocusability { get; set; }

        internal List<View> Children { get { lock (children) return new List<View>(children); } }

        public void AddView(View child, int index)
        {
            // An index past the end appends here, where Android throws; Android takes only -1 as
            // append.
            lock (children) children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.Parent = this;
        }

        internal void AddView(View child) { AddView(child, -1); }

        internal void RemoveAllViews() { lock (children) children.Clear(); }

        internal override View FindViewById(int id)
        {
            if (id == Id) return this;
            foreach (var child in Children)
            {
                var found = child.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }
    }
}
