// Stand-in for the completed-call arguments of the Oracle SSO web service client (generated SOAP proxy) that part 014's handler delegates name.
using System;
using System.ComponentModel;

namespace CYVETO.Sys.ORACLE.SSOWebService
{
    /// <summary>
    /// Unlike the classes a generated SOAP client proxy declares, these carry no results array and
    /// no Result property, so a handler can read only Error, Cancelled and UserState.
    /// </summary>
    public class getUserAttributesCompletedEventArgs : AsyncCompletedEventArgs
    {
        public getUserAttributesCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class getUserUIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        public getUserUIDCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class isUserInRoleCompletedEventArgs : AsyncCompletedEventArgs
    {
        public isUserInRoleCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class listApplicationRolesCompletedEventArgs : AsyncCompletedEventArgs
    {
        public listApplicationRolesCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class listRoleOccupantsCompletedEventArgs : AsyncCompletedEventArgs
    {
        public listRoleOccupantsCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    public class listUserRolesCompletedEventArgs : AsyncCompletedEventArgs
    {
        public listUserRolesCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}
