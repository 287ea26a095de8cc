/*
 * Displays a picture given by its address, fetched through the image cache use case, which returns
 * it as Base64 text. SetUrl records the address and starts a download without waiting for it. When
 * the result arrives, it is dropped unless its address is still the current one; otherwise it is
 * decoded and shown on the UI thread.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using DRADETO.Domain.UseCase;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Droid.UI.Controls
{
    [Register("dradeto.views.UriImageView")]
    public class UriImageView : ImageView
    {
        public UriImageView(Context context) :
            base(context)
        {
            Init();
        }

        public UriImageView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Init();
        }

        public UriImageView(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public UriImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        private ImageCacheUseCase imageCacheUseCase;

        private string url;

        /// <summary>
        /// Every constructor calls this, so the cache use case is resolved from the service locator
        /// before SetUrl can run.
        /// </summary>
        public void Init()
        {
            imageCacheUseCase = Locator.Current.GetService<ImageCacheUseCase>();
        }

        public void SetUrl(string url)
        {
            this.url = url;
            this.DownloadImageAsync().ContinueWith(t => Log.Error("UriImageView", t.Exception.ToString()), TaskContinuationOptions.OnlyOnFaulted);
        }

        private async Task DownloadImageAsync()
        {
            var current = url;
            var value = await imageCacheUseCase.Execute(current);
            // The comparison with url discards a late result when SetUrl was called again in the
            // meantime; a null Data leaves the current image in place.
            if (value.Data != null && current == url)
            {
                var b = System.Convert.FromBase64String(value.Data);
                Post(() =>
                {
                    SetScaleType(ScaleType.CenterCrop);
                    SetImageBitmap(BitmapFactory.DecodeByteArray(b, 0, b.Length));
                });
            }
        }
    }
}
