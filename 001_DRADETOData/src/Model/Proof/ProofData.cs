/*
 * A named file: nom, with its content as base64 text.
 */
namespace DRADETO.Data.Model.Proof;

public class ProofData
{
    public string nom { get; set; }
    public string base64File { get; set; }
}
