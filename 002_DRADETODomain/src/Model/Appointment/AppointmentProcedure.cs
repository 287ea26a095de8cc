/*
 * Describes a bookable procedure: which of three channels it offers, and descriptions in two
 * languages chosen by the current language.
 */
using System.ComponentModel;
using DRADETO.Domain.Localization;

namespace DRADETO.Domain.Model.Appointment;

/// <summary>
/// Each channel carries a one-letter code in its Description attribute, which can be read through
/// reflection.
/// </summary>
public enum AppointmentTypeEnum
{
    [Description("P")] 
    FaceToFace,
    [Description("V")] 
    Video,
    [Description("T")] 
    Phone,
}
public class AppointmentProcedure
{
	public string Code { get; set; }
	public string Description { get; set; }
	public string ESDescription { get; set; }
	public string CompText { get; set; }
	public bool HasVideo { get; set; }
    public bool HasPhone { get; set; }
    public bool HasFaceToFace { get; set; }
    public bool HasNotarialDocument { get; set; }
	public AppointmentTypeEnum AppointmentTypeSelected { get; set; }

	/// <summary>
	/// Counts the set flags; e.g. video plus phone gives 2, so true, while a single flag gives
	/// false.
	/// </summary>
	public bool HasMoreThanOneChannel =>  (HasVideo ? 1 : 0) + 
                                          (HasPhone ? 1 : 0) + 
                                          (HasFaceToFace ? 1 : 0) > 1;

	/// <summary>
	/// Catalan returns Description; any other selected language returns ESDescription.
	/// </summary>
	public string GetDescriptionLocalized =>
		LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? Description : ESDescription;

	/// <summary>
	/// Priority is face-to-face, then phone, then video; with no flag set it still returns Video.
	/// </summary>
	public AppointmentTypeEnum GetUniqueChannel
	{
		get
		{
            if(HasFaceToFace)
            {
                return AppointmentTypeEnum.FaceToFace;
            }
            else if(HasPhone)
            {
                return AppointmentTypeEnum.Phone;
            }
            else
            {
                return AppointmentTypeEnum.Video;
            }
        }
    }
}
