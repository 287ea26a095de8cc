/*
 * Extends BaseResponse with a content property of the domain UserContent type.
 */
using DRADETO.Domain.Model.Identity;

namespace DRADETO.Data.Model.Simulate
{
    public class IdentityDataResponse : BaseResponse
    {
        public UserContent content { get; set; }
    }
}
