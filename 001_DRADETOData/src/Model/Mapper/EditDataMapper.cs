namespace DRADETO.Data.Model.Mapper
{
    using System.Collections.Generic;
    using System.Linq;
    using DRADETO.Data.Model.EditData;
    using DRADETO.Domain.Model.EditData;

    /// <summary>
    /// Edit data mapper.
    /// </summary>
    public class EditDataMapper : BaseMapper
    {
        /// <summary>
        /// Map list zip code info.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>List ZipCode.</returns>
        public static IEnumerable<ZipCode> MapListZipCodeInfo(IEnumerable<ZipCodeData> data)
        {
            return data.Select(a => MapZipCode(a));
        }

        /// <summary>
        /// Map zip code.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>ZipCode.</returns>
        public static ZipCode MapZipCode(ZipCodeData data)
        {
            return new ZipCode
            {
                Id = data.id,
                Label = data.label
            };
        }

        /// <summary>
        /// Map list municipality info.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>List Municipality.</returns>
        public static IEnumerable<Municipality> MapListMunicipalityInfo(IEnumerable<MunicipalityData> data)
        {
            return data.Select(a => MapMunicipality(a));
        }

        /// <summary>
        /// Map municipalty.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Municipality.</returns>
        public static Municipality MapMunicipality(MunicipalityData data)
        {
            return new Municipality
            {
                Id = data.id,
                Label = data.label,
            };
        }

        /// <summary>
        /// Map list province.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>List Province.</returns>
        public static IEnumerable<Province> MapListProvinceyInfo(IEnumerable<ProvinceData> data)
        {
            return data.Select(a => MapProvince(a));
        }

        /// <summary>
        /// Map province.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Province.</returns>
        public static Province MapProvince(ProvinceData data)
        {
            return new Province
            {
                Id = data.id,
                Label = data.label
            };
        }

        /// <summary>
        /// Map countries.
        /// </summary>
        /// <param name="dataList">Data list.</param>
        /// <returns>List Country.</returns>
        public static IEnumerable<Country> MapCountries(IEnumerable<CountryData> dataList)
        {
            return dataList?.Select(a => MapCountry(a));
        }

        /// <summary>
        /// Map country.
        /// </summary>
        /// <param name="countryData">Country data.</param>
        /// <returns>Country.</returns>
        public static Country MapCountry(CountryData countryData)
        {
            return new Country
            {
                Id = countryData.id,
                Label = countryData.label
            };
        }

        /// <summary>
        /// Map num types.
        /// </summary>
        /// <param name="dataList">Data list.</param>
        /// <returns>List NumType.</returns>
        public static IEnumerable<NumType> MapNumTypes(IEnumerable<NumTypeData> dataList)
        {
            return dataList?.Select(a => MapNumType(a));
        }

        /// <summary>
        /// Map num type.
        /// </summary>
        /// <param name="numTypeData">NumType data.</param>
        /// <returns>NumType.</returns>
        public static NumType MapNumType(NumTypeData numTypeData)
        {
            return new NumType
            {
                Id = numTypeData.id,
                Label = numTypeData.label
            };
        }

        /// <summary>
        /// Map roads types.
        /// </summary>
        /// <param name="dataList">Data list.</param>
        /// <returns>List RoadType.</returns>
        public static IEnumerable<RoadType> MapRoadTypes(IEnumerable<RoadTypeData> dataList)
        {
            return dataList?.Select(a => MapRoadType(a));
        }

        /// <summary>
        /// Map road type.
        /// </summary>
        /// <param name="roadTypeData">RoadType data.</param>
        /// <returns>RoadType.</returns>
        public static RoadType MapRoadType(RoadTypeData roadTypeData)
        {
            return new RoadType
            {
                Id = roadTypeData.id,
                Label = roadTypeData.label
            };
        }

        /// <summary>
        /// Map address received.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="country">Country.</param>
        /// <returns>AddressReceived.</returns>
        public static AddressReceived MapAddressReceived(AddressReceivedData data, string country)
        {
            return new AddressReceived
            {
                Id = data.id,
                Provincia = data.provincia,
                Municipi = data.municipi,
                Localitat = data.localitat,
                Tvia = data.tvia,
                Via = data.via,
                Tnum = data.tnum,
                Num = data.num,
                Qualnum = data.qualnum,
                Pis = data.pis,
                Bloc = data.bloc,
                Portal = data.portal,
                Escala = data.escala,
                Porta = data.porta,
                Compl = data.compl,
                Cp = data.cp,
                CodPaisHomoge = data.codPaisHomoge,
                CodProvinciaHomoge = data.codProvinciaHomoge,
                CodMunicipiHomoge = data.codMunicipiHomoge,
                CodTviaHomoge = data.codTviaHomoge,
                CodTnumHomoge = data.codTnumHomoge,
                CodPaisIne = data.codPaisIne,
                CodProvinciaIne = data.codProvinciaIne,
                CodMnicipiIne = data.codMunicipiIne,
                Comaut = data.comaut,
                CodComaut = data.codComaut,
                Comarca = data.comarca,
                CodComarca = data.codComarca,
                Longitud = data.longitud,
                Latitud = data.latitud,
                Utmx = data.utmx,
                Utmy = data.utmy,
                Fiab = data.fiab,
                Cert = data.cert,
                Flag = data.flag,
                IdAdrecCens = data.idAdrecCens,
                Country = country
            };
        }

        /// <summary>
        /// Maps processed information.
        /// </summary>
        /// <param name="data">data.</param>
        /// <returns>ProcessedInformation.</returns>
        public static ProcessedInformation MapProcessedInformation(ProcessedInformationData data)
        {
            return new ProcessedInformation
            {
                IdDoc = data.idDoc,
                Csv = data.csv,
                Tipus = data.tipus,
            };
        }
    }
}
