/*
 * Builds the ordered, flat list of menu cells in which a header cell starts each section and plain
 * cells follow it. The AppSession is read on every call, so the personal section depends on the
 * login state at that moment, and hasBiometry adds one extra cell. Each cell name is the ToString
 * of an enum member, so the names match those members.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.MoreOptions;
using System.Collections.Generic;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetMenuOptionsUseCase
    {
        /// <summary>
        /// Traced counts: not logged in and no biometry gives 15 cells (Management 6, Assistance 4,
        /// Configuration 2, App 3); being logged in adds 4 at the start and hasBiometry adds 1, so
        /// both together give 20.
        /// </summary>
        public List<BaseCell> Execute(bool hasBiometry)
        {
            // Unlike the other use cases there is no try block here, so an exception from this
            // lookup propagates to the caller.
            var currentSession = Locator.Current.GetService<AppSession>();
            var menuOptions = new List<BaseCell>();

            // Only a Logged session gets the personal section, added first so it heads the list.
            if (currentSession.LoginType == LoginType.Logged)
            {
                menuOptions.Add(new BaseCell { CellType = BaseCellType.Header, CellName = OptionType.PersonalInfo.ToString() });
                menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.MyData.ToString() });
                menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.Certificates.ToString() });
                menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.MyDocuments.ToString() });
            }

            menuOptions.Add(new BaseCell { CellType = BaseCellType.Header, CellName = OptionType.Management.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.Tributs.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.SearchCSV.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.Simulators.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.ViewGoodsAndAuctions.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.NotaryDeclaration.ToString() });

            menuOptions.Add(new BaseCell { CellType = BaseCellType.Header, CellName = OptionType.Assistance.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.News.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.Help.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.VirtualAssistant.ToString() });

            menuOptions.Add(new BaseCell { CellType = BaseCellType.Header, CellName = OptionType.Configuration.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.Settings.ToString() });

            // The digital certificates cell lands under the Configuration header after Settings
            // because it is added before the App header.
            if (hasBiometry)
            {
                menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.DigitalCertificates.ToString() });
            }
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Header, CellName = OptionType.App.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.Privacy.ToString() });
            menuOptions.Add(new BaseCell { CellType = BaseCellType.Cell, CellName = Options.Accessibility.ToString() });

            return menuOptions;
        }
    }
}
