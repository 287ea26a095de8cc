/*
 * Two-way view contract for data editing: the presenter fills each pick list as Pair lists and
 * reads back the Address and notification address id.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.EditData;
using System;
using System.Collections.Generic;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.EditData;

public interface EditDataUI : IBaseUI
{
    Address GetAddress();

    void SetProvinces(List<Pair> provinces);
    void SetCountries(List<Pair> countries);

    /// <summary>
    /// Municipalities arrive as Pair entries like the other lists, despite the parameter name.
    /// </summary>
    void SetMunicipalities(List<Pair> id);

    void SetZipCodes(List<Pair> zipCodes);

    public void SetNumTypes(List<Pair> numTypes);

    public void SetRoadTypes(List<Pair> roadTypes);

    /// <summary>
    /// The view gets the received address to check against its fields.
    /// </summary>
    void CheckAddress(AddressReceived address);

    /// <summary>
    /// Sets the action button title and the info title together.
    /// </summary>
    void UpdateViewInfo(string actionBtnTitle, string infoTitle);
    string GetNotificationAddressId();

    void ShowDialog(string title, string description,
    string btnTitle, Action btnAction, DialogType type, bool openLinkOnWebview = false);
}
