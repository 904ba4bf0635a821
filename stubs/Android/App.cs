// Stand-in for Android's Android.App (Mono.Android): no Android host runs here, so this plays its
// part for MoneyMiner's activities. SetContentView inflates the app's own layout files, which the
// app's build embeds, and finds every name through the app's Resource class (Resource.Designer.cs).
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Dictionary<int, View> views = new Dictionary<int, View>();

        public Activity()
        {
            Resources = new Resources(GetType().Assembly);
        }

        public Resources Resources { get; }
        public bool IsFinishing { get; private set; }

        /// <summary>
        /// The stand-in's launcher, like Robolectric's buildActivity(...).create(): it creates the
        /// activity and runs its OnCreate, as Android does when the activity starts.
        /// </summary>
        public static T Launch<T>() where T : Activity, new()
        {
            var activity = new T();
            activity.OnCreate(null);
            return activity;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public void SetContentView(int layoutResID)
        {
            views.Clear();
            Inflate(Resources.Open("layout/" + Resources.Name("Layout", layoutResID) + ".axml").Root);
        }

        View Inflate(XElement element)
        {
            var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName, true));
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
                views[Resources.Id("Id", id.Substring(id.IndexOf('/') + 1))] = view;
            var text = (string)element.Attribute(AndroidNs + "text");
            if (text != null)
                ((Android.Widget.TextView)view).Text = text;
            var visibility = (string)element.Attribute(AndroidNs + "visibility");
            if (visibility != null)
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Inflate(child));
            return view;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return views.TryGetValue(id, out var view) ? (T)view : null;
        }

        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Android destroys a finished activity; the stand-in does so at once.
        /// </summary>
        public void Finish()
        {
            IsFinishing = true;
            OnDestroy();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application
    {
        public static Context Context { get; } = new Context();
    }
}
