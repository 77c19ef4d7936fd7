/*
 * Auto-login parameters: ID and Description both return Alias, and passwords use the
 * AutoLoginStorage Cipher mode, so the inherited Password works on these instances.
 */
using System;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETODataProviderAutoLoginParams
        :CYVETODataProviderActionParamsBase
    {
        public override string ID
        {
            get { return Alias; }
        }

        public override string Description
        {
            get { return Alias; }
        }

        protected override Cipher.DeCryptQueryTypeEnum deCryptQueryType
        {
            get
            {
                return Cipher.DeCryptQueryTypeEnum.AutoLoginStorage;
            }
        }
    }
}
