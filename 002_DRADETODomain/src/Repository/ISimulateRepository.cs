/*
 * Logs in for a nIF under one of two SimulateType modes, returning IdentityResponse.
 */
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.UseCase;

namespace DRADETO.Domain.Repository
{
    public interface ISimulateRepository
    {
        Task<IdentityResponse> Login(string nIF, SimulateType type);
    }
}
