/*
 * Declares UpdateAddressUseCase with only a parameterless constructor that does nothing.
 */
namespace DRADETO.Domain.UseCase
{
    public class UpdateAddressUseCase
    {
        public UpdateAddressUseCase()
        {
        }
    }
}
