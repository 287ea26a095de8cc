/*
 * Identifier and label pair for a payment holder option.
 */
using DRADETO.Domain.Utils;

namespace DRADETO.Domain.Model.Payments
{
    public class HolderInfo
    {
        public string Id { get; set; }
        public string Label { get; set; }
    };
}
