// Stand-in for Google Mobile Ads (Android.Gms.Ads): the banner keeps its settings and shows no ads.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdView : ViewGroup
    {
        public AdView(Context context)
        {
        }

        public string AdUnitId { get; set; }
        public AdSize AdSize { get; set; }

        public void LoadAd(AdRequest request)
        {
        }

        public void Destroy()
        {
        }
    }

    public class AdSize
    {
        public static AdSize Banner { get; } = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
