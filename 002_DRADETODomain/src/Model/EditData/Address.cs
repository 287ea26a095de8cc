/*
 * Holds an editable postal address, including homologated province, municipality, street type and
 * numeration type codes. It can compare two addresses and check that the required parts are filled
 * in.
 */
using System;

namespace DRADETO.Domain.Model.EditData
{
    public class Address: IEquatable<Address>
    {
        //if standAlone = true then is ECO, if standAlone = false then is OC
        public string StreetType { get; set; } // if street specified, type too

        public string StreetName { get; set; } // the street itself can be specified
        public string NumerationType { get; set; } // if numbered street, type is specified

        //If not standalone, then numerationType + number = 1 field. If number not specified --> code to inform SN (sin numero)
        public string Number { get; set; }

        //In this fields, if standAlone = true, then '' else '999'
        public string Letter { get; set; }
        public string Stair { get; set; }
        public string Floor { get; set; }
        public string Door { get; set; }


        //We assume: If no specified, no address specified
        public string Country { get; set; }
        public string Province { get; set; }
        public string Municipality { get; set; }

        public string ZipCode { get; set; }

        /// <summary>
        /// The four cod…Homoge fields take part in Equals but not in HasMandatoryFields.
        /// </summary>
        public string codProvinciaHomoge { get; set; }

        public string codMunicipiHomoge { get; set; }
        public string codTviaHomoge { get; set; }
        public string codTnumHomoge { get; set; }

        /// <summary>
        /// Compares all sixteen fields with string ==, which is ordinal and case-sensitive and
        /// treats null and empty as different. Letter null against Letter "" makes two addresses
        /// unequal. It returns at the first differing field.
        /// </summary>
        public bool Equals(Address other)
        {
            if (other == null) return false;

            if(StreetType != other.StreetType) return false;
            if(StreetName != other.StreetName) return false;
            if(NumerationType != other.NumerationType) return false;
            if (Number != other.Number) return false;
            if (Letter != other.Letter) return false;
            if (Stair != other.Stair) return false;
            if (Floor != other.Floor) return false;
            if (Door != other.Door) return false;
            if (Country != other.Country) return false;
            if (Province != other.Province) return false;
            if (Municipality != other.Municipality) return false;
            if (ZipCode != other.ZipCode) return false;
            if (codProvinciaHomoge != other.codProvinciaHomoge) return false;
            if (codMunicipiHomoge != other.codMunicipiHomoge) return false;
            if (codTviaHomoge != other.codTviaHomoge) return false;
            if (codTnumHomoge != other.codTnumHomoge) return false;

            return true;
        }

        public bool HasMandatoryFields()
        {

            // Requires street type, street name, numeration type, country, province, municipality
            // and zip code. Number is also required unless NumerationType is exactly "S/N".
            // Letter, Stair, Floor, Door and the homologated codes are not checked. Example:
            // NumerationType "S/N" with Number null passes, while "s/n" with Number null fails
            // because the match is case-sensitive.
            if(!string.IsNullOrEmpty(this.StreetType) && !string.IsNullOrEmpty(this.StreetName) && !string.IsNullOrEmpty(this.NumerationType) && (this.NumerationType == "S/N" || !string.IsNullOrEmpty(this.Number?.ToString())) && !string.IsNullOrEmpty(this.Country) && !string.IsNullOrEmpty(this.Province) && !string.IsNullOrEmpty(this.Municipality) && !string.IsNullOrEmpty(this.ZipCode))
            {
                return true;
            }
            else
            {
                return false;
            }
        } 
    }
}
