using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using CncMachine.DirectShow;

/// <summary>
/// Classe base para um canal de dispositivo.
/// </summary>
internal abstract partial class DeviceHandleBase:IDisposable {
  /// <summary> Tamanho padrão para o buffer. </summary>
  public static int DefaultBufferSize = 65536;

  internal readonly byte flags;
  internal readonly NativeDriver native;
  readonly DeviceOwner owner;
  readonly System.Runtime.InteropServices.SafeHandle handle;
  bool disposed; //Usado pelo Dispose()
  internal OperationCallback callback;
  IoRequest cachedRequest;
  DeviceChannel channel;
  DeviceOptions options;
  DeviceConnection connection;
  internal DeviceHandleBase(DeviceOwner deviceOwner, byte deviceFlags, DeviceOptions deviceOptions) {
    owner = deviceOwner;
    native = owner.Native;
    handle = owner.GetHandle();
    flags = deviceFlags;
    options = deviceOptions;
    // Bit 0x80 of the flags fixes the transfer direction once: set means Read, clear means Write.
    if((flags & 0x80) > 0)
      callback = ReadCallback;
    else
      callback = WriteCallback;
  }

  internal virtual OperationCallback GetCallback() {
    return callback;
  }
  /// <summary>
  /// Obtém a requisição em cache, criando-a quando necessário.
  /// </summary>
  /// <returns>A requisição em cache.</returns>
  internal IoRequest GetCachedRequest() {
    // Allocated lazily on first use and then shared by IsReady and Transfer(IntPtr).
    if(object.ReferenceEquals(cachedRequest, null)) {
      cachedRequest = AllocateRequest();
    }
    return cachedRequest;
  }

  /// <summary>
  /// Indica se o objeto já foi descartado.
  /// </summary>
  public bool IsDisposed() {
    return disposed;
  }

  /// <summary>
  /// Retorna o proprietário do dispositivo.
  /// </summary>
  public DeviceOwner GetOwner() {
    return owner;
  }

  /// <summary>
  /// Retorna a referência segura para o driver nativo.
  /// </summary>
  /// <returns>O SafeHandle do dispositivo.</returns>
  internal System.Runtime.InteropServices.SafeHandle GetHandle() {
    return handle;
  }

  /// <summary>
  /// Retorna o byte de controle de fluxo.
  /// </summary>
  /// <returns>O byte de controle de fluxo.</returns>
  public byte GetFlags() {
    return flags;
  }

  /// <summary>
  /// Retorna as opções associadas.
  /// </summary>
  public DeviceOptions GetOptions() {
    return options;
  }
  /// <summary>
  /// Obtém o canal correspondente ao byte de controle de fluxo.
  /// </summary>
  public DeviceChannel FindChannel() {
    // The channel is looked up only on the first interface. A failed lookup returns null and is
    // retried on the next call.
    if(object.ReferenceEquals(channel, null)) {
      DeviceInterface deviceInterface = GetOwner().GetInterfaces()[0];
      if(!TryFindChannel(deviceInterface, flags, out connection, out channel))
        return null;
    }
    return channel;
  }
  /// <summary>
  /// Desaloca a API nativa.
  /// </summary>
  public virtual void Dispose() {
    Cleanup();
  }

  /// <summary>
  /// Indica se a requisição em cache está pronta.
  /// </summary>
  public virtual bool IsReady() {
    if(disposed)
      throw new ObjectDisposedException(GetType().Name);
    return GetCachedRequest().GetStatus() == IoResult.None;
  }

  /// <summary>
  /// Adquire o dispositivo.
  /// </summary>
  /// <returns>Verdadeiro em caso de sucesso.</returns>
  public virtual bool TryAcquire() {
    if(disposed)
      throw new ObjectDisposedException(GetType().Name);
    bool sucesso = native.Acquire(handle, GetFlags());

    // GetLastWin32Error is read straight after the native call, before another call can overwrite
    // it.
    if(!sucesso)
      ErrorReporter.Report(IoResult.Win32Error, Marshal.GetLastWin32Error(), "ptwin.dll: Falha ao iniciar a captura de vídeo.", this);

    return sucesso;
  }

  /// <summary>
  /// Libera o dispositivo.
  /// </summary>
  /// <returns>Verdadeiro em caso de sucesso.</returns>
  public virtual bool TryRelease() {
    if(disposed)
      throw new ObjectDisposedException(GetType().Name);
    bool sucesso = native.Release(handle, GetFlags());

    if(!sucesso)
      ErrorReporter.Report(IoResult.Win32Error, Marshal.GetLastWin32Error(), "ptwin.dll: Falha ao desativar a captura de vídeo.", this);

    return sucesso;
  }

  public virtual IoResult Transfer(IntPtr buffer, int maxbuflen, int buflen, int imgtype, out int info) {
    return IoRequest.Execute(GetCachedRequest(), buffer, maxbuflen, buflen, imgtype, out info);
  }

  /// <summary>
  /// On failure the request is disposed, bdout is null and the returned status is not None.
  /// </summary>
  public virtual IoResult PrepareRequest(object ba, int maxbuflen, int buflen, int imgtype, out IoRequest bdout) {
    bdout = AllocateRequest();
    bdout.SetBuffer(ba, maxbuflen, buflen, imgtype);
    IoResult st = bdout.Initialize();
    if(st != IoResult.None) {
      bdout.Dispose(); bdout = null;
      ErrorReporter.Report(st, 0, "Unable to initialize buffer; allocation failed.", this);
    }
    return st;
  }

  public virtual IoResult PrepareRequest(IntPtr buffer, int maxbuflen, int buflen, int imgtype, out IoRequest bdout) {
    bdout = AllocateRequest();
    bdout.SetBuffer(buffer, maxbuflen, buflen, imgtype);
    IoResult st = bdout.Initialize();
    if(st != IoResult.None) {
      bdout.Dispose(); bdout = null;
      ErrorReporter.Report(st, 0, "Unable to initialize buffer; allocation failed.", this);
    }
    return st;
  }

  /// <summary>
  /// Provê uma nova requisição para quem chama o método.
  /// </summary>
  /// <returns>A nova requisição.</returns>
  public IoRequest CreateRequest() {
    // Returns a new request that is not cached; the caller owns and disposes it.
    IoRequest bd = AllocateRequest();

    return bd;
  }

  public static bool TryFindChannel(DeviceInterface deviceInterface, byte ctrlFlux, out DeviceConnection conn, out DeviceChannel inChannel) {
    bool isFound = false;

    conn = null;
    inChannel = null;
    foreach(DeviceConnection itemListaConn in deviceInterface.GetConnections())
      foreach(DeviceChannel cc in itemListaConn.GetChannels()) {
        // Example: flags 0x81 match only address 0x81. Flags 0x80 match the first channel whose
        // address has bit 0x80 set, and 0x00 the first with it clear. The first match across all
        // connections wins.
        if((ctrlFlux & 0xF) != 0) {
          if(cc.GetDescriptor().Address == ctrlFlux)
            isFound = true;
        } else {
          if((ctrlFlux & 0x80) == 0)
            if((cc.GetDescriptor().Address & 0x80) == 0)
              isFound = true;
          if((ctrlFlux & 0x80) != 0)
            if((cc.GetDescriptor().Address & 0x80) != 0)
              isFound = true;
        }
        if(isFound) {
          conn = itemListaConn;
          inChannel = cc;
          return true;
        }
      }
    return false;
  }

  public IoResult Transfer(object data, int maxbuflen, int buflen, int imgtype, out int info) {
    // The object stays pinned only for the transfer, so the pointer must not be kept after return.
    PinnedBuffer pinned = new PinnedBuffer(data);
    IoResult st = Transfer(pinned.GetPointer(), maxbuflen, buflen, imgtype, out info);
    pinned.Dispose();
    return st;
  }

  /// <summary>
  /// Desaloca todos os objetos não gerenciados.
  /// </summary>
  void Cleanup() {
    // Streaming is stopped before the handle is unregistered. The disposed flag is set last, so a
    // second Dispose does nothing.
    StreamingDeviceHandle camChk = this as StreamingDeviceHandle;
    if(!disposed) {
    
      if(!object.ReferenceEquals(camChk, null)) {
        if(camChk.IsStreaming()) {
          camChk.SetStreaming(false);
        }
      }
      IsReady();//Sempre obtendo a requisição

      owner.GetRegistry().Unregister(this);//Desregistra nativo
    }
    disposed = true;
  }

  /// <returns>Zero em caso de sucesso, caso contrário, o retorno é o Win32Error.</returns>
  int ReadCallback(IntPtr buffer, int length, out int transferred, int timeout, IntPtr context) {
    // Returns 0 on success, otherwise the last Win32 error from the native call.
    if(!native.Read(this, buffer, length, out transferred, timeout, context))
      return Marshal.GetLastWin32Error();
    return 0;
  }

  int WriteCallback(IntPtr buffer, int length, out int transferred, int timeout, IntPtr context) {
    if(!native.Write(this, buffer, length, out transferred, timeout, context))
      return Marshal.GetLastWin32Error();
    return 0;
  }

  internal delegate int OperationCallback(IntPtr buffer, int length, out int transferred, int timeout, IntPtr context);

}
