/*
 * Abstracts biometric checks and the storage guarded by them. GetBiometryTypeAvailable reports
 * availability, AuthenticateAsync shows a prompt, and the generic item calls store or read data
 * under a string key with a prompt. Results use the three enums declared here, and GetItemAsync
 * pairs its status with the value.
 */
namespace DRADETO.Domain.Services
{
    public interface IBiometricService
    {
        BiometryType GetBiometryTypeAvailable();
        Task<BiometryAuthResult> AuthenticateAsync(string prompt);
        Task<BiometryStorageResult> AddOrUpdateItemAsync<T>(string key, T data, string prompt);
        Task<Tuple<BiometryStorageResult, T>> GetItemAsync<T>(string key, string prompt);
        /// <summary>
        /// DeleteItem and ContainsItem are synchronous and take no prompt.
        /// </summary>
        void DeleteItem(string key);
        bool ContainsItem(string key);
    }

    public enum BiometryType
    {
        ALLOWED,
        NONE,
        NOT_ENROLLED
    }
    
    public enum BiometryAuthResult
    {
        BIOMETRY_NOT_AVAILABLE,
        BIOMETRY_NOT_ENROLLED,
        BIOMETRY_USER_FALLBACK,
        BIOMETRY_FAILED,
        BIOMETRY_SUCCESS
    }

    public enum BiometryStorageResult
    {
        ItemNotFound,
        AuthFailed,
        UnknownError,
        Success,
        Cancelled
    }
}
