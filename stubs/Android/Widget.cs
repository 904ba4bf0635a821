// Stand-in for Android's Android.Widget (Mono.Android): the widgets MoneyMiner's layouts use, and
// Toast, which writes its text on standard output and keeps the last one shown.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class RelativeLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public void AddRule(LayoutRules verb)
            {
            }
        }
    }

    public enum LayoutRules
    {
        AlignParentBottom = 12,
        CenterHorizontal = 14
    }

    public class TextView : View
    {
        string text = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public class ImageView : View
    {
    }

    public class ProgressBar : View
    {
    }

    public class Toast
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>The text of the last toast shown (the stand-in's own, for tests).</summary>
        public static string LastText { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            LastText = text;
            Console.WriteLine("Toast: " + text);
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }
}
