/*
 * Wraps a single string, Data, in its own class.
 */
namespace DRADETO.Domain.Model
{
    public class Literals
    {
        public string Data { get; set; }
    }
}
