// Stand-in for the mobile ad network SDK that MyAdsScript, AdmobInst and BannerADs use: it loads
// a banner, an interstitial and a rewarded video, and reports each shown ad as finished, all
// synchronously and with no real network. Plain C#, no Unity types. It keeps only the state a real
// SDK would keep (loaded, showing, destroyed), plus ShownCount so a host or test can see what was
// shown.
using System;

namespace AdNetwork
{
    /// <summary>
    /// State shared by the three ad formats. Load() succeeds at once.
    /// </summary>
    public abstract class Ad
    {
        public string UnitId { get; private set; }
        public bool IsLoaded { get; protected set; }
        /// <summary>How many times this ad object has been shown.</summary>
        public int ShownCount { get; protected set; }

        protected Ad(string unitId)
        {
            UnitId = unitId;
        }

        public virtual void Load()
        {
            IsLoaded = true;
        }
    }

    /// <summary>
    /// A banner stays on screen from Show() until Destroy(); a destroyed banner can no longer be
    /// loaded or shown.
    /// </summary>
    public class BannerView : Ad
    {
        public bool IsShowing { get; private set; }
        public bool IsDestroyed { get; private set; }

        public BannerView(string unitId) : base(unitId) { }

        public override void Load()
        {
            if (!IsDestroyed)
            {
                base.Load();
            }
        }

        /// <summary>Returns false when the banner is not loaded or already destroyed.</summary>
        public bool Show()
        {
            if (!IsLoaded || IsDestroyed)
            {
                return false;
            }
            if (!IsShowing)
            {
                IsShowing = true;
                ShownCount++;
            }
            return true;
        }

        public void Destroy()
        {
            IsShowing = false;
            IsLoaded = false;
            IsDestroyed = true;
        }
    }

    /// <summary>
    /// A full-screen ad. Showing uses up the loaded ad, so Load() must be called again before the
    /// next Show().
    /// </summary>
    public class InterstitialAd : Ad
    {
        public InterstitialAd(string unitId) : base(unitId) { }

        /// <summary>
        /// Shows the loaded ad and calls closed when it is finished. Returns false, without calling
        /// closed, when no ad is loaded.
        /// </summary>
        public bool Show(Action closed)
        {
            if (!IsLoaded)
            {
                return false;
            }
            IsLoaded = false;
            ShownCount++;
            if (closed != null)
            {
                closed();
            }
            return true;
        }
    }

    /// <summary>
    /// A rewarded video. Like the interstitial it is used up by Show(); the stand-in always plays
    /// it to the end.
    /// </summary>
    public class RewardedVideo : Ad
    {
        public RewardedVideo(string unitId) : base(unitId) { }

        /// <summary>
        /// Shows the loaded video and calls closed(watchedToEnd) when it is finished. Returns
        /// false, without calling closed, when no video is loaded.
        /// </summary>
        public bool Show(Action<bool> closed)
        {
            if (!IsLoaded)
            {
                return false;
            }
            IsLoaded = false;
            ShownCount++;
            if (closed != null)
            {
                closed(true);
            }
            return true;
        }
    }
}
