namespace PseudoTerm
{
  // SKELETON: replaced by the CommPort issue
  class CommPort
  {
    public CommPort(PseudoTerm owner) { }
    public bool IsOpen { get { return false; } }
    public bool Open(CommParam param) { return false; }
    public void Close() { }
    public bool Send(byte[] data, int length) { return false; }
    public int Receive(byte[] buffer, int length) { System.Threading.Thread.Sleep(10); return 0; }
  }
}
