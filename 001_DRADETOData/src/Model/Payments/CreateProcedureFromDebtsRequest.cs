/*
 * Wraps a collection of CreateProcedureDebtData entries in its deutes property.
 */
using System.Collections.Generic;

namespace DRADETO.Data.Model.Payments
{
    public class CreateProcedureFromDebtsRequest
    {
        public IEnumerable<CreateProcedureDebtData> deutes { get; set; }
    }
}
