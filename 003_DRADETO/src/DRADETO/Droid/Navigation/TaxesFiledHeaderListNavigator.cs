/*
 * Closes the filed-tax header list, or opens the detail for a chosen header. The header's code
 * goes under "taxElement" and its definition under "taxDescription", the same keys
 * TaxesFiledDetailNavigator uses for complementary filings.
 */
using Android.Content;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Droid.UI.Features.TaxesFiledDetail;
using DRADETO.Droid.UI.Features.TaxesFiledHeader;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class TaxesFiledHeaderListNavigator :
        BaseNavigator,
        ITaxesFiledHeaderListNavigator
    {

        public void Close()
        {
            activity.Finish();
        }

        public void GoToTaxFiledDetail(string selectedTaxFiledHeaderCode, string selectedTaxFiledHeaderDefinition)
        {
            Intent intent = new Intent(activity, typeof(TaxesFiledDetailActivity));
            intent.PutExtra("taxElement", selectedTaxFiledHeaderCode);
            intent.PutExtra("taxDescription", selectedTaxFiledHeaderDefinition);
            // The header list is not finished and stays beneath the detail.
            activity.StartActivity(intent);
        }
    }
}
