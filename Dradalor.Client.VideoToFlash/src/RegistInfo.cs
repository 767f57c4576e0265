/*
 * The licence state at start. RegistInfo is ProjectInfoManager.ProjectInfoStruct under the program's
 * names: RegistrationInfo is its struct and NativeMethods.checkRegCode its licence check. CheckRegister
 * passes the name and licence hash stored by a registration (regname, License under ReleaseInfo.KeyPath)
 * to the check and sets ParamLists.IsRegist: 0 registered, -1 system broken, 1 otherwise.
 */
using System;
using ProjectInfoManager;
using PublicUntility;

namespace Dradalor.Client.VideoToFlash
{
    public abstract class RegistInfo : ProjectInfoStruct
    {
        public abstract class NativeMethods : ProjectInfoStruct
        {
        }

        public static void CheckRegister(object sender, EventArgs e)
        {
            try
            {
                RegistryKeys registryKeys = new RegistryKeys("CURRENT_USER");
                RegistrationInfo regInfo = new RegistrationInfo
                {
                    companyName = ReleaseInfo.EvreTix,
                    productName = ReleaseInfo.wEbCAmFORwiN,
                    userName = registryKeys.GetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_Regname, ""),
                    md5LicenseCode = registryKeys.GetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_License, "")
                };
                int error = NativeMethods.checkRegCode(ref regInfo);
                if (error == NativeConstants.REGISTER_STATUS_REGISTERED)
                {
                    ParamLists.IsRegist = 0;
                }
                else if (error == NativeConstants.ERROR_SYSTEM_HASBEENCRACK)
                {
                    ParamLists.IsRegist = -1;
                }
                else
                {
                    ParamLists.IsRegist = 1;
                }
            }
            catch (Exception ex)
            {
                // Without the check (no library) the program runs unregistered.
                LORMETO.MessagePro.LogManager.WriteLineWarning("CheckRegister: " + ex.Message);
                ParamLists.IsRegist = 1;
            }
        }
    }
}
