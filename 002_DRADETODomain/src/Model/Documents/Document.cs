/*
 * SQLite row with an auto-incremented id, holding Nif, Name, a text Date and a Serialized payload
 * string.
 */
using SQLite;

namespace DRADETO.Domain.Model.Documents;

public class Document
{
    [PrimaryKey, AutoIncrement]
    public long id { get; set; }
    public string Nif { get; set; }
    public string Date { get; set; }
    public string Name { get; set; }
    public string Serialized { get; set; }
}
