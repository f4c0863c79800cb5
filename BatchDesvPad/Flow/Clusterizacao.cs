/*
 * Byte-backed selector for the Clusterizacao stage; Processor uses its value as a dictionary key.
 */
namespace BatchDesvPad.Flow {
    public enum Clusterizacao : byte {
        GilletJohnson = 0
    }
}
