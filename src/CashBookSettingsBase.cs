/*
 * Empty shared base for the CashBook settings control, adding nothing to ModuleSettingsBase.
 */
using DotNetNuke.Entities.Modules;

namespace DotNetNuke.Modules.CashBook
{
    public class CashBookSettingsBase : ModuleSettingsBase
    {
    }
}
