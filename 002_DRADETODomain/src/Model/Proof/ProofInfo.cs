/*
 * A proof document's name with its content as a Base64 string.
 */
namespace DRADETO.Domain.Model.Proof
{
    public class ProofInfo
    {
        public string Name { get; set; }
        public string Base64File { get; set; }
    }
}
