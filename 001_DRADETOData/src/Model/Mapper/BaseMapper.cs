/*
 * Static helpers that turn API data into domain values. MapStringBool is true only for "S" or "s",
 * and false for null or any other text. MapFileResponse copies a download's bytes and content type
 * into a FileResponse.
 */
using DRADETO.Domain.Model.Base;

namespace DRADETO.Data.Model.Mapper
{
    public class BaseMapper
    {
        public static bool MapStringBool(string value)
        {
            return string.Equals(value, "S", StringComparison.OrdinalIgnoreCase);
        }

        public static FileResponse MapFileResponse(FileResponseData data)
        {
            return new FileResponse
            {
                Data = data.data,
                ContentType = data.contentType
            };
        }
    }
}
