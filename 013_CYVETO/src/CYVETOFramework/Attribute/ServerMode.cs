namespace CYVETO.CYVETOFramework.Attribute
{
    /// <summary>
    /// Rezim, ve kterem trida Singl bezi (atribut ServerSide). Obsahuje vsechna pojmenovani,
    /// pod kterymi ho tridy Singl uvadeji.
    /// </summary>
    public enum ServerMode
    {
        NotSet,
        Server,
        Full,
        Session,
        DBServer,
        PartialServerSideWithLocal,
        ClassQuery,
        LoadSaveAndExec,
        AvailableAtServerSide,
        AllowNoServerModeOverride,
        Server_Only,
        ServerOnly,
        OnlyServer,
        Server01,
        SERVER_SIDE,
        ServerSingle,
        Mode1,
        eServerNet45
    }
}
