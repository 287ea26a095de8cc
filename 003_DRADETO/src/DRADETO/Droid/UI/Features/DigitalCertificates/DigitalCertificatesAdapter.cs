/*
 * Lists the digital certificates on the device: each row shows the holder's name and its validity
 * and raises CertClicked on a tap, DeleteCertClicked on its delete button.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.DigitalCertificates;

namespace DRADETO.Droid.UI.Features.DigitalCertificates
{
    /// <summary>
    /// Holds the caller's list, not a copy, so ItemCount and binding read whatever that list holds
    /// when the RecyclerView asks.
    /// </summary>
    public class DigitalCertificatesAdapter : RecyclerView.Adapter
    {
        private readonly List<CertInfo> certificates;

        public event EventHandler<CertInfo> CertClicked;
        public event EventHandler<CertInfo> DeleteCertClicked;

        public DigitalCertificatesAdapter(List<CertInfo> certificates)
        {
            this.certificates = certificates;
        }

        public override int ItemCount => certificates.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row itself; the parent only
            // supplies its layout parameters.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_digital_certificate, parent, false);
            return new DigitalCertificateViewHolder(view);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // There is a single view type, so every holder made by OnCreateViewHolder casts safely
            // here.
            var certHolder = (DigitalCertificateViewHolder)holder;
            var certificate = certificates[position];

            certHolder.name.Text = certificate.Name;
            // With an end date, the localized "valid until" template is formatted with that date
            // as its first argument, written day first with slashes and a four-digit year. Without
            // an end date, the line is cleared so that a reused row shows no stale date.
            certHolder.validity.Text = certificate.EndDate.HasValue
                ? string.Format("DigitalCertificates.ValidUntil.Text".GetLocalizedString(), certificate.EndDate.Value.ToString("dd/MM/yyyy"))
                : string.Empty;
            // Gives the icon-only delete button a spoken label for screen readers.
            certHolder.deleteButton.ContentDescription = "DigitalCertificates.Delete.AccessibilityText".GetLocalizedString();

            // Both handlers capture the certificate at this position, so listeners get the
            // certificate itself, not a row index.
            certHolder.ItemView.Click += (o, e) => CertClicked?.Invoke(this, certificate);
            certHolder.deleteButton.Click += (o, e) => DeleteCertClicked?.Invoke(this, certificate);
        }

        /// <summary>
        /// Finds the row's three views once at creation, so binding does no lookups.
        /// </summary>
        private class DigitalCertificateViewHolder : RecyclerView.ViewHolder
        {
            public TextView name;
            public TextView validity;
            public ImageButton deleteButton;

            public DigitalCertificateViewHolder(View itemView) : base(itemView)
            {
                name = itemView.FindViewById<TextView>(Resource.Id.certificate_name);
                validity = itemView.FindViewById<TextView>(Resource.Id.certificate_validity);
                deleteButton = itemView.FindViewById<ImageButton>(Resource.Id.certificate_delete);
            }
        }
    }
}
