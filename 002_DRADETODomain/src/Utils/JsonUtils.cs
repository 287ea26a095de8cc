/*
 * Reads a JSON text embedded as a manifest resource and turns it into an object of the requested
 * type, with the generic method delegating the raw read.
 */
using Newtonsoft.Json;
using System.IO;
using System.Reflection;

namespace DRADETO.Domain.Utils
{
    public class JsonUtils
    {
        public static T RetrieveDataFromLocalJson<T>(string jsonName, Assembly assembly = null)
        {
            assembly = assembly == null ? typeof(T).GetTypeInfo().Assembly : assembly;

            string jsonString = RetrieveRawDataFromLocalJson(jsonName, assembly);

            if (string.IsNullOrEmpty(jsonString))
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public static string RetrieveRawDataFromLocalJson(string jsonName, Assembly assembly)
        {
            string jsonString;
            // The name must be the full manifest resource name. A missing resource gives a null
            // stream, which makes the StreamReader constructor throw.
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(jsonName)))
            {
                jsonString = reader.ReadToEnd();
            }

            return jsonString;
        }

    }
}
