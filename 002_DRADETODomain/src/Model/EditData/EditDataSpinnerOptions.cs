/*
 * Defines twelve named choices for the selectable lists used when editing data, valued implicitly
 * from zero in declaration order.
 */
namespace DRADETO.Domain.Model.EditData;

public enum EditDataSpinnerOptions
{
    StreetType,
    Municipality,
    Numeration,
    Country,
    Province,
    ZipCode,
    NotarialProvince,
    NotarialMunicipality,
    Notary,
    CertificateType,
    CertificateLanguage,
    TaxesFiledYear
}
