namespace DRADETO.Domain.Model;

public enum LoginType
{
    Logged,
    Anonymous
}
public enum NetworkType
{
    Wifi,
    Mobile,
    Not_Conected
}
