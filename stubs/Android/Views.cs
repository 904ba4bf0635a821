// Stand-in for Android's Android.Views, Android.Graphics, Android.OS and Android.Runtime
// (Mono.Android): plain view objects that keep their state; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Graphics;

namespace Android.Views
{
    public class View
    {
        public event EventHandler Click;

        public ViewStates Visibility { get; set; }
        public bool Activated { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        /// <summary>
        /// This leaves the parent's child order unchanged, unlike Android, which moves the view in
        /// front of its siblings.
        /// </summary>
        public void BringToFront()
        {
        }

        /// <summary>
        /// The color is ignored, unlike Android, which paints it as the view's background.
        /// </summary>
        public void SetBackgroundColor(Color color)
        {
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public int ChildCount => children.Count;

        public View GetChildAt(int index)
        {
            return children[index];
        }

        public void AddView(View child)
        {
            children.Add(child);
        }

        public void RemoveView(View view)
        {
            children.Remove(view);
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public static Color Transparent => new Color();
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
