/*
 * A map place: name, place id, coordinates as doubles, icon and phone number.
 */
namespace DRADETO.Domain.Model.Maps
{
    public class MapsData
    {
        public string Name { get; set; }
        public string PlaceId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Icon { get; set; }
        public string PhoneNumber { get; set; }
    }
}
