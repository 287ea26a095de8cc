/*
 * Closes the filed-tax detail screen, opens another instance of it for a complementary filing, or
 * shows a base64 receipt in a PDF dialog fragment.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Droid.UI.Features.TaxesFiledDetail;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class TaxesFiledDetailNavigator :
        BaseNavigator,
        ITaxesFiledDetailNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void GoToTaxFiledComplementary(string selectedTaxFiledHeaderCode, string taxDescription)
        {
            // A new TaxesFiledDetailActivity starts with the same two extra keys, and the current
            // detail is not finished, so it stays beneath the new one.
            Intent intent = new Intent(activity, typeof(TaxesFiledDetailActivity));
            intent.PutExtra("taxElement", selectedTaxFiledHeaderCode);
            intent.PutExtra("taxDescription", taxDescription);
            activity.StartActivity(intent);
        }

        public void OpenReceipt(string base64File)
        {
            PDFDialogFragment.NewInstance(base64File, false).Show(
                    ((AndroidX.Fragment.App.FragmentActivity)this.activity).SupportFragmentManager, "pdf");
        }
    }
}
