/*
 * CSVResponse wraps one CSVReponse, holding nom and contingut, as its BaseResponse content.
 */
namespace DRADETO.Data.Model.CSV;

public class CSVReponse
{
    public string nom { get; set; }
    public string contingut { get; set; }
}

public class CSVResponse : BaseResponse
{
    public CSVReponse content { get; set; }
}
