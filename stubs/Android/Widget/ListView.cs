// Stand-in for Android.Widget's lists: ListView (AdapterView) shows what its adapter's GetView
// returns for each position when the adapter is set; BaseAdapter<T>, ArrayAdapter<T>, IListAdapter.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    public interface IListAdapter
    {
        int Count { get; }

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(int position) { Position = position; }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        IListAdapter adapter;
        List<View> items = new List<View>();

        public ListView(Context context) : base(context) { }

        /// <summary>Setting it builds the item views at once (Count, then GetView for each position).</summary>
        public IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                var views = new List<View>();
                // Views are built for every position at once and only again when the adapter is
                // set anew; Android's ListView builds just the visible rows, during layout.
                for (int i = 0; value != null && i < value.Count; i++) views.Add(value.GetView(i, null, this));
                items = views;
            }
        }

        internal List<View> Items { get { return items; } }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal void PerformItemClick(int position) { ItemClick?.Invoke(this, new ItemClickEventArgs(position)); }
    }

    public abstract class BaseAdapter<T> : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }

        public abstract T this[int position] { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly int resource;
        readonly IList<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            resource = textViewResourceId;
            this.objects = objects;
        }

        public override int Count { get { return objects.Count; } }

        public override T this[int position] { get { return objects[position]; } }

        public override long GetItemId(int position) { return position; }

        /// <summary>The resource's view, whose TextView shows the item's text.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? AppResources.Inflate(resource, context, null);
            // Any TextView inside the view is used here; Android's ArrayAdapter throws unless the
            // resource itself is a TextView.
            var text = view as TextView ?? AppResources.First<TextView>(view);
            if (text != null) text.Text = Convert.ToString(objects[position]);
            return view;
        }
    }
}
