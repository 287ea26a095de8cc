namespace DRADETO.Data.Model.Offices
{
    public class OfficeByProcedureData
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
