/*
 * Wraps one open channel, which is a serial port, a bound UDP socket or a connected TCP client
 * socket, behind Open, Send, Receive and Close, and writes errors to the owner's log. Open first
 * closes any previous channel and clears the device-error flag, then sets just one of serialPort
 * or netSocket; UDP also sets sendTo. Send and Receive copy the volatile fields into locals, and
 * on an exception they compare those copies with the current fields: a mismatch means Close ran
 * meanwhile, so nothing is reported. A failed send sets deviceError, so the next Receive on an
 * open channel returns -1.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PseudoTerm
{
  /// <summary>
  /// 通信ポートクラス（シリアルポート、UDP、TCPクライアント）
  /// </summary>
  class CommPort
  {
    /// <summary>
    /// エラーを表示するメインウィンドウ
    /// </summary>
    private PseudoTerm appMain;

    /// <summary>
    /// シリアルポート（未接続時はnull）
    /// </summary>
    private volatile SerialPort serialPort;

    /// <summary>
    /// ネットワークのソケット（UDP、TCPクライアント、未接続時はnull）
    /// </summary>
    private volatile Socket netSocket;

    /// <summary>
    /// UDPの送信先
    /// </summary>
    private volatile EndPoint sendTo;

    /// <summary>
    /// 送信でデバイスエラーが発生した（次の受信で-1を返す）
    /// </summary>
    private volatile bool deviceError;

    /// <summary>
    /// データが届いていない時の受信待ち時間(ms)
    /// </summary>
    private const int RCVWAIT = 10;

    /// <summary>
    /// TCP接続の待ち時間(ms)
    /// </summary>
    private const int CONNECTWAIT = 3000;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="owner">エラーを表示するメインウィンドウ</param>
    public CommPort(PseudoTerm owner)
    {
      appMain = owner;
    }

    /// <summary>
    /// 接続中か
    /// </summary>
    public bool IsOpen
    {
      // Close nulls both fields before closing the handles, so this turns false as soon as Close
      // begins.
      get { return serialPort != null || netSocket != null; }
    }

    /// <summary>
    /// 通信ポートを開く
    /// </summary>
    /// <param name="param">通信デバイスの設定</param>
    /// <returns>true:成功 false:失敗（ポートは閉じたまま）</returns>
    public bool Open(CommParam param)
    {
      // Closing first releases any earlier channel; the fields are assigned only after a
      // successful open, so every failure path below leaves the port closed.
      Close();
      deviceError = false;
      if (param == null) return false;
      try
      {
        if (param.Device == CommParam.DeviceType.SerialPort)
        {
          // 存在しないポート
          if (Array.IndexOf(SerialPort.GetPortNames(), param.Serial.PortName) < 0)
          {
            // The port name must be in the list the system currently reports, so no open is tried
            // on an absent device.
            ShowError(String.Format(Properties.Resources.IDS_LICENCE_ERR3, param.Serial.PortName));
            return false;
          }
          // OpenSerial and OpenNetwork throw on failure, and the catch below turns that into a
          // logged message and false.
          serialPort = OpenSerial(param.Serial);
        }
        else
        {
          netSocket = OpenNetwork(param.Network);
        }
        return true;
      }
      catch (System.Exception ex)
      {
        ShowError(ex.Message);
        return false;
      }
    }

    /// <summary>
    /// シリアルポートを開く
    /// </summary>
    /// <param name="param">シリアルポートの設定</param>
    /// <returns>開いたシリアルポート</returns>
    private SerialPort OpenSerial(ComPortParam param)
    {
      // Parity and StopBits are cast from stored integers, so the stored numbers must equal those
      // enums' values.
      var port = new SerialPort(param.PortName, param.Baudrate, (Parity)param.Parity, param.DataBits, (StopBits)param.StopBits);
      try
      {
        port.Open();
      }
      catch (System.Exception)
      {
        // The failed port is disposed and the exception rethrown so Open still logs its message.
        port.Dispose();
        throw;
      }
      return port;
    }

    /// <summary>
    /// ネットワークポートを開く
    /// </summary>
    /// <param name="param">ネットワークの設定（Protocol 0:UDP 1:TCPクライアント）</param>
    /// <returns>開いたソケット</returns>
    private Socket OpenNetwork(NetworkParam param)
    {
      // The remote address family decides the socket's family; an empty YouIpAdr becomes
      // IPAddress.Any.
      var you = new IPEndPoint(GetAddress(param.YouIpAdr), param.YouPort);
      Socket sock;
      if (param.Protocol == 0)
      {
        // UDP：自身のアドレス、ポートで受信し、相手のアドレス、ポートへ送信する
        sock = new Socket(you.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
        try
        {
          // An empty MyIpAdr binds every local interface on MyPort.
          sock.Bind(new IPEndPoint(GetAddress(param.MyIpAdr), param.MyPort));
        }
        catch (System.Exception)
        {
          sock.Close();
          throw;
        }
        // sendTo is set only here; Send uses it for datagram sockets.
        sendTo = you;
        return sock;
      }
      // TCPクライアント：相手のアドレス、ポートへ接続する
      sock = new Socket(you.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
      try
      {
        // The connect is bounded to CONNECTWAIT (3000 ms); when the wait runs out, a TimedOut
        // SocketException reaches Open's catch.
        var ar = sock.BeginConnect(you, null, null);
        if (!ar.AsyncWaitHandle.WaitOne(CONNECTWAIT))
        {
          throw new SocketException((int)SocketError.TimedOut);
        }
        // EndConnect raises the connect's own failure, such as a refused connection.
        sock.EndConnect(ar);
      }
      catch (System.Exception)
      {
        sock.Close();
        throw;
      }
      return sock;
    }

    /// <summary>
    /// アドレス文字列（空なら全アドレス）をIPアドレスにする
    /// </summary>
    /// <param name="address">アドレス文字列</param>
    /// <returns>IPアドレス</returns>
    private IPAddress GetAddress(string address)
    {
      // Parse throws on malformed text, and Open's catch logs that.
      if (String.IsNullOrEmpty(address)) return IPAddress.Any;
      return IPAddress.Parse(address);
    }

    /// <summary>
    /// 通信ポートを閉じる
    /// </summary>
    public void Close()
    {
      // 先に未接続にしてから閉じる（受信中のスレッドは閉じたことによる例外をエラーにしない）
      var serial = serialPort;
      var sock = netSocket;
      // Both fields are nulled before closing so that threads in Send or Receive see them change
      // and treat the resulting exception as a close.
      serialPort = null;
      netSocket = null;
      try
      {
        if (serial != null) serial.Close();
        if (sock != null) sock.Close();
      }
      catch (System.Exception)
      {
        // 閉じる時の例外は無視
      }
    }

    /// <summary>
    /// データ送信
    /// </summary>
    /// <param name="data">送信データ</param>
    /// <param name="length">送信データ数</param>
    /// <returns>true:送信した false:送信できなかった</returns>
    public bool Send(byte[] data, int length)
    {
      var serial = serialPort;
      var sock = netSocket;
      try
      {
        if (serial != null)
        {
          serial.Write(data, 0, length);
          return true;
        }
        if (sock != null)
        {
          // A datagram socket sends each call as one datagram to sendTo; a TCP socket writes to
          // its connected stream.
          if (sock.SocketType == SocketType.Dgram)
          {
            sock.SendTo(data, 0, length, SocketFlags.None, sendTo);
          }
          else
          {
            sock.Send(data, 0, length, SocketFlags.None);
          }
          return true;
        }
      }
      catch (System.Exception ex)
      {
        // 接続中のままならデバイスエラー（Closeによるものは無視）
        if (serial == serialPort && sock == netSocket)
        {
          ShowError(ex.Message);
          deviceError = true;
        }
      }
      // Reached when no channel is open or the send threw.
      return false;
    }

    /// <summary>
    /// データ受信（受信データがなければ約10ms待つ）
    /// </summary>
    /// <param name="buffer">受信バッファ</param>
    /// <param name="length">受信バッファの大きさ</param>
    /// <returns>受信データ数（0:受信データなし -1:接続中のデバイスエラー）</returns>
    public int Receive(byte[] buffer, int length)
    {
      var serial = serialPort;
      var sock = netSocket;
      // deviceError is reported only while a channel is open, and Open clears it.
      if (deviceError && (serial != null || sock != null)) return -1;
      try
      {
        if (serial != null)
        {
          // Only the bytes already waiting are read, capped at length: with 100 waiting and length
          // 64, 64 are read now and the rest on later calls.
          int count = serial.BytesToRead;
          if (count > 0)
          {
            return serial.Read(buffer, 0, Math.Min(count, length));
          }
        }
        else if (sock != null)
        {
          // Poll takes microseconds: 10 × 1000 = 10000 µs, which is 10 ms.
          if (sock.Poll(RCVWAIT * 1000, SelectMode.SelectRead))
          {
            if (sock.SocketType == SocketType.Dgram)
            {
              // The sender's address is filled in but not used, so datagrams from any sender are
              // accepted.
              EndPoint from = new IPEndPoint(IPAddress.Any, 0);
              return sock.ReceiveFrom(buffer, 0, length, SocketFlags.None, ref from);
            }
            // On a stream socket that polled readable, zero bytes means the peer closed the
            // connection.
            int count = sock.Receive(buffer, 0, length, SocketFlags.None);
            // 相手が切断した
            if (count == 0) throw new SocketException((int)SocketError.NotConnected);
            return count;
          }
          // Returns without sleeping because the poll has already waited.
          return 0;
        }
      }
      catch (SocketException ex) when (sock != null && sock.SocketType == SocketType.Dgram
        && (ex.SocketErrorCode == SocketError.ConnectionReset || ex.SocketErrorCode == SocketError.ConnectionRefused))
      {
        // UDPの相手がいない（ICMP到達不能）のはエラーにしない
        return 0;
      }
      catch (System.Exception ex)
      {
        // Closeで閉じられた場合はエラーにしない
        if (serial != serialPort || sock != netSocket) return 0;
        // An error on a channel that is still open is logged, and -1 tells the caller the device
        // failed.
        ShowError(ex.Message);
        return -1;
      }
      // Reached with a serial port that had no data or with no channel open; the sleep keeps a
      // polling caller from spinning.
      Thread.Sleep(RCVWAIT);
      return 0;
    }

    /// <summary>
    /// エラー表示
    /// </summary>
    /// <param name="msg">エラーメッセージ</param>
    private void ShowError(string msg)
    {
      // Each error becomes one log line prefixed with [ERR] and ended by CRLF.
      appMain.LogMessage("[ERR] " + msg + "\r\n");
    }
  }
}
