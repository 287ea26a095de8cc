/*
 * Holds the personal details typed into an appointment form. Phone and mail are entered twice for
 * confirmation, and the notarial fields are kept as Pair or string values; IsCompleteAndValid
 * checks them.
 */
using System.Net.Mail;
using System.Text.RegularExpressions;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Domain.Model.Appointment;

public class PersonalData
{
    public string Name { get; set; }
    public string Surname { get; set; }

    public string NIF { get; set; }

    public string Phone { get; set; }
    public string VerifyPhone { get; set; }
    public string Mail { get; set; }
    public string VerifyMail { get; set; }
    public Pair Notari { get; set; }
    public Pair Municipi { get; set; }
    public Pair Provincia { get; set; }
    public string NumProtocol { get; set; } = "";
    public string DataDocNotarial { get; set; } = "";
    public string NotariNoCatalunya { get; set; } = "";
    public string codiCsv { get; set; } = "";
    public string descripcionTramite { get; set; } = "";

    /// <summary>
    /// Null parts become empty, so with only Name "X" this gives "X " with a trailing space.
    /// </summary>
    public string UserFullName => Name + " " + Surname;

    /// <summary>
    /// True only when Name, Surname, NIF, Phone and VerifyPhone are non-empty, Phone equals
    /// VerifyPhone and matches PHONE_REGEX, and the mail check below passes; isValidEmailIfSet
    /// carries the phone result into the mail step.
    /// </summary>
    public bool IsCompleteAndValid()
    {
        bool mandatoryFieldCompleted = true;
        bool isValidEmailIfSet = true;

        if (!string.IsNullOrEmpty(Name)
            && !string.IsNullOrEmpty(Surname)
            && !string.IsNullOrEmpty(NIF)
            && !string.IsNullOrEmpty(Phone)
            && !string.IsNullOrEmpty(VerifyPhone))
        {
            mandatoryFieldCompleted = true;
        }
        else
        {
            mandatoryFieldCompleted = false;
        }

        if (!string.IsNullOrEmpty(Phone))
        {
            if (Phone != null && Phone.Equals(VerifyPhone) && new Regex(DomainConstants.PHONE_REGEX).IsMatch(Phone))
            {
                isValidEmailIfSet = true;
            }
            else
            {
                isValidEmailIfSet = false;
            }
        }
        else
        {
            isValidEmailIfSet = false;
        }

        if (string.IsNullOrEmpty(Mail) && string.IsNullOrEmpty(VerifyMail))
        {
            isValidEmailIfSet = isValidEmailIfSet;
        }
        else if ((
            (Mail != null && Mail.Equals(VerifyMail)) && CheckMail(Mail)))
        {
            isValidEmailIfSet = isValidEmailIfSet;
        }
        else
        {
            isValidEmailIfSet = false;
        }

        return mandatoryFieldCompleted && isValidEmailIfSet;
    }

    /// <summary>
    /// Empty input returns false before parsing; only a FormatException from MailAddress is caught,
    /// and other exceptions propagate.
    /// </summary>
    private bool CheckMail(string mail)
    {
        try
        {
            if (string.IsNullOrEmpty(mail))
            {
                return false;
            }
            MailAddress m = new(mail);
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
    }

    public enum Field
    {
        Name = 0,
        Surname = 1,
        NIF = 2,
        Phone = 3,
        Mail = 4,
    }
}
