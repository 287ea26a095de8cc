/*
 * Helper and extension methods for reading embedded JSON, getting enum description text,
 * formatting euro amounts, checking Spanish IBANs by the mod-97 rule, and measuring great-circle
 * distance. The only internal links are the JSON reader calling the raw reader and the distance
 * calling the radian conversion.
 */
using DRADETO.Domain.Model.Appointment;
using Microsoft.Maui.Devices.Sensors;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace DRADETO.Domain.Utils
{
    /// <summary>
    /// Custom methods to manage all functionalities of application.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Behaves the same as the JsonUtils pair: the assembly defaults to the one that defines T,
        /// and an empty resource yields default(T).
        /// </summary>
        public static T RetrieveDataFromLocalJson<T>(string jsonName, Assembly assembly = null)
        {
            assembly = assembly == null ? typeof(T).GetTypeInfo().Assembly : assembly;

            string jsonString = RetrieveRawDataFromLocalJson(jsonName, assembly);

            if (string.IsNullOrEmpty(jsonString))
            {
                return default(T);
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsonString);
        }

        public static string RetrieveRawDataFromLocalJson(string jsonName, Assembly assembly)
        {
            string jsonString;
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(jsonName)))
            {
                jsonString = reader.ReadToEnd();
            }

            return jsonString;
        }

        /// <summary>
        /// Gets the description from an enum value of appointment type.
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns>Description.</returns>
        public static string GetDescription(this AppointmentTypeEnum enumValue)
        {
            // Finds the enum member's field by its name. A combined or undefined value has no such
            // field, so the lookup throws; a member without a Description attribute gives an empty
            // string.
            DescriptionAttribute attribute =
                enumValue.GetType().GetField(enumValue.ToString())
                       .GetCustomAttribute(typeof(DescriptionAttribute), false) as DescriptionAttribute;

            return attribute == null ? "" : attribute.Description;
        }

        public static string ToCurrencyString(this double value)
        {
            // Always uses the es-ES currency pattern whatever the device culture, then removes
            // ordinary space characters only.
            return value.ToString("C", new CultureInfo("es-ES")).Replace(" ", "");
        }

        /// <summary>
        /// Validates a bank account
        /// </summary>
        /// <param name="iban"></param>
        /// <returns>True if is validated and valid, false if not</returns>
        public static bool ValidateBankAccount(string iban)
        {
            // Spaces are stripped and letters uppercased first, so lowercase or space-grouped
            // input can still pass. A value that is null or empty after that is rejected.
            iban = iban?.Replace(" ", string.Empty);
            iban = iban?.ToUpper();
            if (string.IsNullOrEmpty(iban))
            {
                return false;
            }

            // Only ES followed by exactly 22 digits, 24 characters in all, goes on to the
            // checksum; every other input returns false.
            if (Regex.IsMatch(iban, "^ES[0-9]{22}$"))
            {
                // El método ISO 13616 recomendado consiste en lo siguiente:
                // 1º. Se le añade los 4 caracteres iniciales al conjunto de 24, en este caso España (ES00)
                // 2º. El IBAN pasa a ocupar 28 caracteres el de España.
                // 3º. Las dos primeras cifras de control se mueven a la cola del IBAN.
                // 4º. Cada una de las letras se sustituyen por dos cifras, equivalentes numéricamente a su posición alfabética obteniendo una cadena de 30 dígitos. La letra "A" será sustituida por el número 10, la "B" por el número 11, y así sucesivamente.
                // 5º. Se realiza la operación de módulo 97 del IBAN calculado en el punto 4.
                // 6º. El resto de esta operación de módulo debe ser igual a uno. Si no fuese así, este IBAN no sería correcto tal y como lo representamos.
                try
                {
                    iban = iban.Replace(" ", string.Empty);
                    // Moves the country code and check digits to the end, so ES91 followed by 20
                    // digits becomes those 20 digits followed by ES91.
                    string ibanStructured = iban.Substring(4, iban.Length - 4) + iban.Substring(0, 4);
                    int valorSumarANumerosLetras = 55; // Lo que hay que sumar a los números de las letras para el cálculo del IBAN.
                    StringBuilder ibbanValidateStringBuilder = new StringBuilder();
                    foreach (char c in ibanStructured)
                    {
                        int temp;

                        if (Char.IsLetter(c))
                        {
                            // Subtracting 55 maps A to 10 through Z to 35, so E becomes 14 and S
                            // becomes 28, and the rearranged value turns into 26 digits.
                            temp = c - valorSumarANumerosLetras;
                        }
                        else
                        {
                            temp = int.Parse(c.ToString());
                        }

                        ibbanValidateStringBuilder.Append(temp);
                    }

                    string numeroGenerado = ibbanValidateStringBuilder.ToString();
                    // The remainder is built one digit at a time, so the running value stays below
                    // 970 and fits in an int although the full number has 26 digits. For the
                    // digits 1, 4, 2, 8 it goes 1, 14, 45, 70.
                    int modResult = int.Parse(numeroGenerado.Substring(0, 1));

                    for (int i = 1; i < numeroGenerado.Length; i++)
                    {
                        int temp = int.Parse(numeroGenerado.Substring(i, 1));
                        modResult *= 10;
                        modResult += temp;
                        modResult %= 97;
                    }

                    return modResult == 1;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #region Location Distances

        /// <summary>
        /// Calculates the distance (in Km) between two locations.
        /// </summary>
        /// <param name="location1"></param>
        /// <param name="location2"></param>
        /// <returns>Distance in Km.</returns>
        public static double DistanceKm(this Location location1, Location location2)
        {
            double dLat = (location2.Latitude - location1.Latitude).ToRadians();
            double dLon = (location2.Longitude - location1.Longitude).ToRadians();

            // This is the haversine formula: a is the squared half-chord and c the central angle
            // in radians.
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos((location1.Latitude).ToRadians()) * Math.Cos(location2.Latitude.ToRadians()) * Math.Pow(Math.Sin(dLon / 2), 2);
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));

            // The angle is narrowed to single precision and scaled by an Earth radius of 6378 km.
            // One degree of latitude along a meridian gives c near 0.01745 and about 111.3 km.
            return 6378 * Convert.ToSingle(c);
        }

        /// <summary>
        /// Transforms degrees into radians.
        /// </summary>
        /// <param name="degrees"></param>
        /// <returns>Degrees in radians.</returns>
        public static double ToRadians(this double degrees)
        {
            // The π/180 factor is narrowed to single precision before the multiply, so 180 degrees
            // gives a value close to Math.PI but not exactly equal to it.
            return Convert.ToSingle(Math.PI / 180) * degrees;
        }

        /// <summary>
        /// Calculates the square of double.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns>Square of double.</returns>
        public static double Pow2(this double valor)
        {
            return Math.Pow(valor, 2);
        }
        #endregion
    }
}
