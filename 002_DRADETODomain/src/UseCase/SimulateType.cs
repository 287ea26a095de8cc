/*
 * Names the two login modes, IdCat and Pin24, that ISimulateRepository.Login takes.
 */
namespace DRADETO.Domain.UseCase
{
    public enum SimulateType
    {
        IdCat,
        Pin24
    }
}
