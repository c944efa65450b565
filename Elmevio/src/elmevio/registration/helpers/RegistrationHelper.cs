using elmevio.registration.helpers;
using elmevio.registration.types;
using ocean.common;
namespace elmevio.registration.helpers
{
    /// <summary>
    /// Answers whether stored registration data holds a developer-kit (SDK) key or a Elmevio key.
    /// </summary>
    public class RegistrationHelper
    {
        public static bool hasSDKKey(RegisteredData regData)
        {
            // The loop stops at the first SDK key; Elmevio keys are skipped, and any other key
            // type throws even if an SDK key appears later.
            for (int i = 0; i < regData.size(); i++)
            {
                RegistrationKeyType keyType = regData.get(i).getKeyType();
                if (keyType.isSdk())
                {
                    return true;
                }
                else if (keyType.isElmevio())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(keyType);
                }
            }
            // Empty data, or data holding only Elmevio keys, has no SDK key.
            return false;
        }
        public static bool hasElmevioKey(RegisteredData regData)
        {
            for (int i = 0; i < regData.size(); i++)
            {
                RegistrationKeyType keyType = regData.get(i).getKeyType();
                if (keyType.isSdk())
                {
                    continue;
                }
                else if (keyType.isElmevio())
                {
                    return true;
                }
                else
                {
                    throw Err.errM(keyType);
                }
            }
            return false;
        }
        /// <summary>
        /// Unregistered data and a read error both count as having no key, while "no need to
        /// register" counts as having one.
        /// </summary>
        public static bool hasElmevioKey(RegistrationDataOrError regData)
        {
            if (regData.isData())
            {
                RegistrationData data = regData.asData();
                if (data.isUnregistered())
                {
                    return false;
                }
                else if (data.isRegistered())
                {
                    return hasElmevioKey(data.asRegistered());
                }
                else if (data.isNoNeedToRegister())
                {
                    return true;
                }
                else
                {
                    throw Err.errM(data);
                }
            }
            else if (regData.isError())
            {
                return false;
            }
            else
            {
                throw Err.errM(regData);
            }
        }
        /// <summary>
        /// Mirrors hasElmevioKey, so "no need to register" also reports an SDK key.
        /// </summary>
        public static bool hasSDKKey(RegistrationDataOrError regData)
        {
            if (regData.isData())
            {
                RegistrationData data = regData.asData();
                if (data.isUnregistered())
                {
                    return false;
                }
                else if (data.isRegistered())
                {
                    return hasSDKKey(data.asRegistered());
                }
                else if (data.isNoNeedToRegister())
                {
                    return true;
                }
                else
                {
                    throw Err.errM(data);
                }
            }
            else if (regData.isError())
            {
                return false;
            }
            else
            {
                throw Err.errM(regData);
            }
        }
    }
}
