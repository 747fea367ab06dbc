/*
 * Groups two ComData references, Tx and Rx, into one item that SetComData stores.
 */
namespace service_tool
{
    public class ComDataPare
    {
        public ComData Tx;
        public ComData Rx;
    }
}
