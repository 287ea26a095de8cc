/*
 * Takes an untyped controller object and picks a file asynchronously, returning a string.
 */
namespace DRADETO.Domain.Services
{
    public interface IFilePickerService
    {
        void SetController(object controller);
        Task<string> PickFileAsync();
    }
}
