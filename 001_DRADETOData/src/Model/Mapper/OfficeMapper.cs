/*
 * Turns office response objects into domain office records. The list methods project each element
 * through the matching single-item mapper and materialize the result into a List. The methods are
 * static and share no state.
 */
namespace DRADETO.Data.Model.Mapper
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using DRADETO.Data.Model.Offices;
    using DRADETO.Domain.Model.Maps;

    /// <summary>
    /// Office mapper.
    /// </summary>
    public class OfficeMapper : BaseMapper
    {
        /// <summary>
        /// Map office data.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Office.</returns>
        public static OfficeData MapOfficeData(OfficesDataResponse data)
        {
            // Coordinates are parsed with the invariant culture, so "41.38" reads the same on any
            // server locale. A null or empty string gives a null coordinate, while a non-numeric
            // string makes double.Parse throw FormatException.
            return new OfficeData
            {
                Address = data.adreca,
                City = data.municipi,
                PostalCode = data.codiPostal,
                Email = data.email,
                Latitude = !string.IsNullOrEmpty(data.latitud) ? double.Parse(data.latitud, CultureInfo.InvariantCulture) : null,
                Longitude = !string.IsNullOrEmpty(data.longitud) ? double.Parse(data.longitud, CultureInfo.InvariantCulture) : null,
                Name = data.nomOficina,
                OfficeId = data.idOficina,
                CenterId = data.idCentro,
                PhoneNumber = data.telefon,
                OfficeType = data.tipoOficina
            };
        }

        /// <summary>
        /// Unlike the null-tolerant list mappers elsewhere, data must be non-null. ToList maps
        /// every element at once, so a bad coordinate fails here rather than later.
        /// </summary>
        public static List<OfficeData> MapListOfficesData(IEnumerable<OfficesDataResponse> data)
        {
            return data.Select(a => MapOfficeData(a)).ToList();
        }

        /// <summary>
        /// Map office by procedure.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>OfficesByProcedure.</returns>
        public static OfficeByProcedure MapOfficeByProcedure(OfficeByProcedureData data)
        {
            return new OfficeByProcedure
            {
                Id = data.id,
                Label = data.label,
            };
        }

        /// <summary>
        /// data must be non-null; the result is an eagerly built list in input order.
        /// </summary>
        public static List<OfficeByProcedure> MapListOfficesByProcedure(IEnumerable<OfficeByProcedureData> data)
        {
            return data.Select(a => MapOfficeByProcedure(a)).ToList();
        }
    }
}
