/*
 * One page of filed tax headers: the results, with the total and size counts the API returns.
 */
using System.Collections.Generic;

namespace DRADETO.Data.Model.Taxes
{
    public class TaxesFiledHeaderResponse
    {
        public IEnumerable<TaxFiledHeaderResponse> results { get; set; }
        public int total { get; set; }
        public int size { get; set; }
    }
}
