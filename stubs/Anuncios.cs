// Stand-ins for the ad service (the AdMobManager plug-in and the Google Mobile Ads types it names) and for
// the phone's share sheet. No ad is fetched or shown here: each call prints what it did, and a rewarded
// video counts as watched to its end.
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}

namespace DemiumGames.AdMobManager
{
    public static class DisplayMetricsUtil
    {
        public static float DpToPixel(float dp) => dp * Screen.dpi / 160f;
    }

    /// <summary>
    /// A rewarded video is ready about a second of game time after LoadVideo; then every callback given to
    /// SetOnRewardLoaded runs (they are kept, not replaced).
    /// </summary>
    public class AdMobManager : MonoBehaviour
    {
        static AdMobManager instancia;
        Action alCargarBanner;
        readonly List<Action> alCargarVideo = new List<Action>();
        bool videoListo;

        public static AdMobManager Instance
        {
            get
            {
                if (instancia == null) instancia = new GameObject("AdMobManager").AddComponent<AdMobManager>();
                return instancia;
            }
        }

        public void LoadBanner(AdSize size, AdPosition position)
        {
            Debug.Log("[Ads] banner requested at " + position);
            StartCoroutine(BannerCargado());
        }

        IEnumerator BannerCargado()
        {
            yield return null;
            Debug.Log("[Ads] banner loaded");
            alCargarBanner?.Invoke();
        }

        public void SetOnBannerLoaded(Action callback) => alCargarBanner = callback;
        public void SetOnRewardLoaded(Action callback) => alCargarVideo.Add(callback);
        public bool IsRewardedVideLoaded() => videoListo;

        public void LoadVideo()
        {
            if (videoListo || IsInvoking("VideoCargado")) return;
            Debug.Log("[Ads] rewarded video requested");
            Invoke("VideoCargado", 1f);
        }

        void VideoCargado()
        {
            videoListo = true;
            Debug.Log("[Ads] rewarded video ready");
            foreach (Action callback in alCargarVideo.ToArray()) callback();
        }

        /// <summary>Uses up the ready video; when it has played (the next frame), onRewarded, then onClosed. Nothing happens without one.</summary>
        public void ShowVideoAd(Action onClosed, Action onRewarded)
        {
            if (!videoListo) return;
            videoListo = false;
            StartCoroutine(VideoVisto(onClosed, onRewarded));
        }

        IEnumerator VideoVisto(Action onClosed, Action onRewarded)
        {
            yield return null;
            Debug.Log("[Ads] rewarded video watched");
            onRewarded();
            onClosed();
        }

        public void LoadInter() => Debug.Log("[Ads] interstitial requested");
        public void ShowInter() => Debug.Log("[Ads] interstitial shown");
        public void DestroyInter() => Debug.Log("[Ads] interstitial destroyed");
    }
}

/// <summary>The phone's share sheet: prints what would be shared.</summary>
public class ShareImageCanvas : MonoBehaviour
{
    public void ButtonShare(string text) => Debug.Log("[Share] " + text);
}
