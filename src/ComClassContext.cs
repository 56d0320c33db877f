/// <summary>CLSCTX: where CoCreateInstance may run the server.</summary>
internal enum ComClassContext
{
    InprocServer = 0x1,
    InprocHandler = 0x2,
    LocalServer = 0x4,
    Inproc = InprocServer | InprocHandler,
    Server = InprocServer | LocalServer,
    All = Server | InprocHandler
}
