namespace DRADETO.Data.Model.Mapper
{
    using DRADETO.Data.Model.CSV;
    using DRADETO.Domain.Model.CSV;

    /// <summary>
    /// CSV mapper.
    /// </summary>
    public class CSVMapper : BaseMapper
    {
        /// <summary>
        /// Map CSV Info.
        /// </summary>
        /// <param name="data">CSV data.</param>
        /// <returns>CSV information.</returns>
        public static CSVInfo MapCSV(CSVReponse data)
        {
            return new CSVInfo
            {
                Name = data.nom,
                Content = data.contingut
            };
        }
    }
}
