/*
 * Display model for one appointment's details, combining office, time, topic and contact fields
 * into ready-made strings.
 */
using DRADETO.Domain.Localization;

namespace DRADETO.Domain.Model.Appointment;

public class AppointmentDetail
{
    public string Zip { get; set; }
    public string Date { get; set; }
    /// <summary>
    /// Shows only the time part of Hour; e.g. Date "D" with Hour at 09:30 gives "D - 09:30".
    /// </summary>
    public string DateHour => $"{Date} - {Hour:HH:mm}";
    public string Table { get; set; }
    public string Office { get; set; }
    /// <summary>
    /// Three lines: office name, then address with zip, then city.
    /// </summary>
    public string Location => $"{Office}\n{OfficeAddress}, {Zip}\n{City}";
    public string Topic { get; set; }
    public string OfficeAddress { get; set; }
    public string Mail { get; set; }
    public DateTime Hour { get; set; }
    public string AppointmentId { get; set; }
    public string City { get; set; }
    public string Nif { get; set; }
    public string Name { get; set; }
    public string Phone { get; set; }

    public string DocText { get; set; }
    public bool User { get; set; }
    public string DescripcionTramite { get; set; }
    public string CodiCsv { get; set; }
}
