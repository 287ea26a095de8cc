/*
 * Shows a PDF, handed in as a Base64 string, inside a full-screen dialog, and lets the user close,
 * share or save it. NewInstance stores the string in a field, and AssingViews renders every page
 * to a bitmap for a vertical RecyclerView through the nested BitmapAdapter. Share writes the
 * decoded bytes to a cache file and hands a content URI to a chooser. Save asks for a document
 * name in an input dialog and passes the name and the original Base64 string to the presenter. The
 * presenter calls back through SetHeader and the dialog methods.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.PDF;
using Presentation.UI.Base;
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Pdf;
using Java.IO;
using System.Linq;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Uri = Android.Net.Uri;
using File = Java.IO.File;
using Android.App;

namespace DRADETO.Droid.UI.Features.PDF
{
    public class PDFDialogFragment : DRADETOBaseDialogFragment<PDFPresenter>, PDFUI
    {
        /// <summary>
        /// Lives only inside OpenRenderer, which always closes it and resets it to null before
        /// returning.
        /// </summary>
        private PdfRenderer pdfRenderer;

        /// <summary>
        /// Base64-encoded PDF bytes. Rendering, sharing and saving all read this same string.
        /// </summary>
        private String data;

        private RecyclerView rvImages;

        private ImageButton btSave;
        private ImageButton btClose;
        private ImageButton btShare;

        /// <summary>
        /// When true, SetHeader keeps the save button hidden even for a logged-in user.
        /// </summary>
        private Boolean isOnlyView;

        /// <summary>
        /// The arguments are kept in fields rather than a Bundle, and AssingViews reads them later
        /// when the view is built.
        /// </summary>
        public static PDFDialogFragment NewInstance(String data, Boolean isOnlyView = false)
        {
            var instance = new PDFDialogFragment();
            instance.SetData(data, isOnlyView);
            return instance;
        }

        protected override int GetFragmentLayout() => Resource.Layout.layout_pdfview_dialog_fragment;

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override void AssingViews(View view)
        {
            btSave = view.FindViewById<ImageButton>(Resource.Id.btShowPDFDialogSave);
            btClose = view.FindViewById<ImageButton>(Resource.Id.btShowPDFDialogClose);
            btShare = view.FindViewById<ImageButton>(Resource.Id.btShowPDFDialogShare);

            rvImages = view.FindViewById<RecyclerView>(Resource.Id.rvImages);

            btClose.Click += (o, e) =>
            {
                this.Dismiss();
                presenter.PDFClosed();
            };

            btShare.Click += (o, e) =>
            {
                ShareFile();
            };
            btSave.Click += (o, e) =>
            {
                SaveFile();
            };

            // Runs after the views are found, because OpenRenderer sets the adapter on rvImages.
            LoadFileData(data);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            btSave.ContentDescription = LocalizationExtension.GetLocalizedString("Documents.SaveButton.AccesibilityText");
            // The close button reads as the name of the previous screen followed by the localized
            // back text.
            btClose.ContentDescription = LocalizationExtension.GetLocalizedString(this.PreviousViewKey) + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
            btShare.ContentDescription = LocalizationExtension.GetLocalizedString("Documents.ShareButton.AccesibilityText");
        }

        private void SetData(String data, Boolean isOnlyView)
        {
            this.isOnlyView = isOnlyView;
            this.data = data;
        }

        public void SetHeader(bool isUserLogged)
        {
            // Example: a logged-in user with isOnlyView false sees Save; a logged-in user with
            // isOnlyView true, or a logged-out user, gets Gone, so the button also takes no layout
            // space.
            btSave.Visibility = isUserLogged && !isOnlyView ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle(StyleNormal, Resource.Style.Theme_Mddw_Popup);
        }

        public void ShowViewPdfDialog(AndroidX.Fragment.App.FragmentManager manager, string tag)
        {
            base.Show(manager, tag);
        }

        /// <summary>
        /// Builds a name-entry dialog over the PDF. Confirming sends the typed name and the Base64
        /// data to the presenter, then dismisses the dialog.
        /// </summary>
        void SaveFile()
        {
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Document,
                "MyDocuments.SaveDocumentDialog.Description", null);
            var view = LayoutInflater.Inflate(Resource.Layout.base_input_dialog, null);
            TextView title = view.FindViewById<TextView>(Resource.Id.customDialogInput_title);
            EditText input = view.FindViewById<EditText>(Resource.Id.customDialogInput_input);
            Button btnMain = view.FindViewById<Button>(Resource.Id.customDialogInput_btMain);
            Button btnLeft = view.FindViewById<Button>(Resource.Id.customDialogInput_btLeft);

            btnMain.Click += (e, o) =>
            {
                presenter.SaveDocument(input.Text, data);
                dialog.Dismiss();
            };
            btnLeft.Click += (e, o) =>
            {
                dialog.Dismiss();
            };
            title.Text = LocalizationExtension.GetLocalizedString("MyDocuments.SaveDocumentDialog.DocumentName");
            title.ContentDescription = LocalizationExtension.GetLocalizedString("MyDocuments.SaveDocumentDialog.DocumentName.AccessibilityText");
            input.ContentDescription = LocalizationExtension.GetLocalizedString("MyDocuments.SaveDocumentDialog.DocumentName.AccessibilityText");
            btnMain.Text = LocalizationExtension.GetLocalizedString("MyDocuments.SaveDocumentDialog.Button.Text");
            btnLeft.Text = LocalizationExtension.GetLocalizedString("MyDocuments.SaveDocumentDialog.Button.Cancel.Text");
            input.ContentDescription = LocalizationExtension.GetLocalizedString("MyDocuments.SaveDocumentDialog.DocumentName.AccessibilityText");

            dialog.SetContent(view);
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "dialog_error");
        }
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction,
            DomainConstants.DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }

        /// <summary>
        /// Two-button dialog. The main button dismisses first and then runs btnAction, so the
        /// action may open another dialog. The left button only dismisses.
        /// </summary>
        public void ShowErrorSaveDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction,
            DomainConstants.DialogType type)
        {
            var dialog = new BaseErrorDialog(type, title);
            var view = LayoutInflater.Inflate(Resource.Layout.base_two_line_dialog, null);
            TextView descriptionText = view.FindViewById<TextView>(Resource.Id.base_two_left_dialog_description);
            Button btnMain = view.FindViewById<Button>(Resource.Id.customDialogTwoLine_btMain);
            Button btnLeft = view.FindViewById<Button>(Resource.Id.customDialogTwoLine_btLeft);

            btnMain.Click += (e, o) =>
            {
                dialog.Dismiss();
                btnAction();
            };
            btnLeft.Click += (e, o) =>
            {
                dialog.Dismiss();
            };
            descriptionText.Text = description;
            btnMain.Text = btnTitle;
            btnLeft.Text = btnCancel;

            dialog.SetContent(view);
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "webview_dialog");
        }

        private void ShareFile()
        {
            // Uses the first external cache directory and creates it if it is missing.
            var filesDir = Activity.GetExternalCacheDirs().First();
            if (!filesDir.Exists())
            {
                filesDir.Mkdirs();
            }

            // Tick-based names give each share a separate file, so an earlier share that is still
            // open is not overwritten.
            File file = new File(filesDir.AbsolutePath + File.Separator + "DRADETO_" + DateTime.Now.Ticks.ToString() + ".pdf");
            FileOutputStream fos = new FileOutputStream(file);

            // The stream is closed even if decoding or writing throws. A failure here propagates
            // out of the click handler.
            try
            {
                fos.Write(Convert.FromBase64String(data));
            }
            finally
            {
                fos.Close();
            }

            Android.Net.Uri fileUri = GetUriFromFile(file, Activity);

            Intent shareIntent = new Intent(Intent.ActionSend);
            shareIntent.SetType("application/pdf");
            shareIntent.PutExtra(Intent.ExtraStream, fileUri);
            // A chooser lets the user pick the receiving app for the application/pdf stream.
            StartActivity(Intent.CreateChooser(shareIntent, "Share PDF"));
        }

        /// <summary>
        /// Before API 21 a plain file URI is returned. From 21 on, the URI comes from a
        /// FileProvider whose authority is the package name plus ".myfileprovider", which the
        /// manifest must declare.
        /// </summary>
        private Uri GetUriFromFile(File file, Context context)
        {
            if ((int)Build.VERSION.SdkInt < 21)
            {
                return Android.Net.Uri.FromFile(file);
            }
            else
            {
                return FileProvider.GetUriForFile(context, context.PackageName + ".myfileprovider", file);
            }
        }

        /// <summary>
        /// Any exception from decoding or rendering is caught and discarded, so invalid data leaves
        /// the list without an adapter instead of crashing the dialog.
        /// </summary>
        void LoadFileData(String data)
        {
            try
            {
                OpenRenderer(Activity, data);

            } catch (Exception)
            {
            }
        }

        /// <summary>
        /// PdfRenderer needs a seekable file descriptor, so the decoded bytes go to a temp file
        /// first. Each page is then drawn into its own bitmap, and the bitmaps outlive the
        /// renderer.
        /// </summary>
        void OpenRenderer(Context context, String documentData)
        {
            // Returns without doing anything when the fragment is not attached to an activity.
            if (context == null) return;

            List<Bitmap> bmps = new List<Bitmap>();

            var temp_file = Java.IO.File.CreateTempFile("temp", null);
            var fos = new FileOutputStream(temp_file);
            ParcelFileDescriptor fileDescriptor = null;

            try
            {
                fos.Write(Convert.FromBase64String(documentData));
                fos.Close();

                fileDescriptor = ParcelFileDescriptor.Open(temp_file, ParcelFileMode.ReadOnly);

                pdfRenderer = new PdfRenderer(fileDescriptor);

                // Each page is opened and closed before the next one, because PdfRenderer allows
                // only one open page at a time.
                int pageCount = pdfRenderer.PageCount;
                for (int i = 0; i < pageCount; i++)
                {
                    var page = pdfRenderer.OpenPage(i);

                    try
                    {
                        // The bitmap takes the page's size in points at 4 bytes per pixel. An A4
                        // page of 595 by 842 points comes to about 2 MB, and all pages stay in
                        // memory.
                        Bitmap bitmap = Bitmap.CreateBitmap(page.Width, page.Height, Bitmap.Config.Argb8888);
                        page.Render(bitmap, null, null, PdfRenderMode.ForDisplay);
                        bmps.Add(bitmap);
                    }
                    finally
                    {
                        page.Close();
                    }
                }

                rvImages.SetLayoutManager(new LinearLayoutManager(RequireContext()));
                rvImages.SetAdapter(new BitmapAdapter(bmps));
            }
            finally
            {
                fos.Close();
                if (pdfRenderer != null)
                {
                    pdfRenderer.Close();
                    pdfRenderer = null;
                }
                else
                {
                    fileDescriptor?.Close();
                }
                temp_file.Delete();
            }

        }


        /// <summary>
        /// Shows one rendered page bitmap per row, in page order, and holds every bitmap for as
        /// long as the adapter exists.
        /// </summary>
        public class BitmapAdapter : RecyclerView.Adapter
        {
            private List<Bitmap> list;

            public BitmapAdapter(List<Bitmap> list)
            {
                this.list = list;
            }

            public override int ItemCount => list.Count();

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                (holder as BitmapViewHolder).Image.SetImageBitmap(list[position]);
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                return new BitmapViewHolder(LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.list_item_image, parent, false));
            }
        }
        public class BitmapViewHolder : RecyclerView.ViewHolder
        {
            public ImageView Image { get; set; }
            public BitmapViewHolder(View itemView) : base(itemView)
            {
                Image = itemView.FindViewById<ImageView>(Resource.Id.pdfImage);
            }
        }
    }
}
