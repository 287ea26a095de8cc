namespace DRADETO.Data.Model.Mapper
{
    using DRADETO.Data.Model.Proof;
    using DRADETO.Domain.Model.Proof;

    /// <summary>
    /// Document mapper.
    /// </summary>
    public class DocumentMapper
    {
        /// <summary>
        /// Map Proof Info.
        /// </summary>
        /// <param name="data">Document data.</param>
        /// <returns>Document information.</returns>
        public static ProofInfo MapProofInfo(ProofData data)
        {
            return new ProofInfo
            {
                Name = data.nom,
                Base64File = data.base64File
            };
        }
    }
}
