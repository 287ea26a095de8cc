// Stand-in for the tax agency's back end, which can't be had here: helpers of the stub server (the JSON envelope,
// reading seed nodes, and the tiny PDF and PNG files it makes on the fly).
using System.Globalization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace TaxAgencyApi;

public record Envelope(object content, int errorCode, string errorTitle, string errorMessage);

/// <summary>A document the back end holds: its owner, CSV code and the text its PDF shows.</summary>
public record Doc(string Id, string Nif, string Csv, string Name, string Title, string[] Lines, DateTime Created);

public static class H
{
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static readonly JsonSerializerOptions Json = new() { PropertyNamingPolicy = null, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static IResult Ok(object content) => Results.Json(new Envelope(content, 0, null, null), Json);

    /// <summary>The error envelope: content null, errorCode the HTTP status, literal keys for title and message.</summary>
    public static IResult Err(int code) => Results.Json(new Envelope(null, code, "ERROR.GENERIC.ERROR.Title", code switch
    {
        401 => "ERROR.API.Unauthorized.Description",
        404 => "ERROR.API.NotFound.Description",
        409 => "ERROR.API.Conflict.Description",
        _ => "ERROR.API.BadRequest.Description"
    }), Json, statusCode: code);

    public static async Task<JsonNode> Body(HttpRequest request)
    {
        // A missing or unreadable body reads as an empty object, so the checks after it answer 400/404.
        try { return await JsonNode.ParseAsync(request.Body) ?? new JsonObject(); }
        catch (JsonException) { return new JsonObject(); }
    }

    public static string Str(this JsonNode node, string key) => node?[key] is JsonValue v ? v.ToString() : null;
    public static double Num(this JsonNode node, string key) => double.TryParse(node.Str(key), NumberStyles.Float, Inv, out var d) ? d : 0;
    public static bool Bool(this JsonNode node, string key) => node?[key] is JsonValue v && v.TryGetValue<bool>(out var b) && b;
    public static IEnumerable<JsonNode> Items(this JsonNode node, string key) => node[key]?.AsArray() ?? new JsonArray();
    public static JsonNode Find(this JsonNode node, string key, string field, string value) =>
        node.Items(key).FirstOrDefault(n => string.Equals(n.Str(field), value, StringComparison.OrdinalIgnoreCase));
    public static bool Is(this string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
    public static string Money(double d) => d.ToString("0.00", Inv);
    public static double Round(double d) => Math.Round(d, 2);

    /// <summary>A copy of the node without the seed-only fields.</summary>
    public static JsonObject Without(this JsonNode node, params string[] keys)
    {
        var copy = node.DeepClone().AsObject();
        foreach (var k in keys) copy.Remove(k);
        return copy;
    }

    public static string Csv(string id) => "CSV" + Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(id)))[..16];

    /// <summary>A one-page PDF (Helvetica, WinAnsi) showing a title and lines of text.</summary>
    public static byte[] Pdf(string title, IEnumerable<string> lines)
    {
        static string Esc(string s) => (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        var text = new StringBuilder($"BT /F1 16 Tf 50 790 Td ({Esc(title)}) Tj /F1 11 Tf");
        foreach (var line in lines) text.Append($" 0 -22 Td ({Esc(line)}) Tj");
        text.Append(" ET");
        var objects = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            $"<< /Length {text.Length} >>\nstream\n{text}\nendstream"
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (var o in offsets) pdf.Append($"{o:D10} 00000 n \n");
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        // Latin-1 keeps one byte a character, so the offsets counted in characters hold.
        return Encoding.Latin1.GetBytes(pdf.ToString());
    }

    /// <summary>A grey PNG of the QR code of the text, scale pixels a module.</summary>
    public static byte[] QrPng(string text, int scale = 6)
    {
        var matrix = new ZXing.QrCode.QRCodeWriter().encode(text, ZXing.BarcodeFormat.QR_CODE, 0, 0);
        int w = matrix.Width * scale, h = matrix.Height * scale;
        var raw = new MemoryStream();
        for (int y = 0; y < h; y++)
        {
            raw.WriteByte(0);
            for (int x = 0; x < w; x++) raw.WriteByte(matrix[x / scale, y / scale] ? (byte)0 : (byte)255);
        }
        var packed = new MemoryStream();
        using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true)) z.Write(raw.ToArray());
        var png = new MemoryStream();
        png.Write([137, 80, 78, 71, 13, 10, 26, 10]);
        Chunk(png, "IHDR", [.. BigEndian(w), .. BigEndian(h), 8, 0, 0, 0, 0]);
        Chunk(png, "IDAT", packed.ToArray());
        Chunk(png, "IEND", []);
        return png.ToArray();
    }

    private static byte[] BigEndian(uint v) => [(byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v];
    private static byte[] BigEndian(int v) => BigEndian((uint)v);

    private static void Chunk(Stream s, string type, byte[] data)
    {
        byte[] typed = [.. Encoding.ASCII.GetBytes(type), .. data];
        uint crc = 0xFFFFFFFF;
        foreach (var b in typed)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
        s.Write(BigEndian(data.Length));
        s.Write(typed);
        s.Write(BigEndian(~crc));
    }
}
