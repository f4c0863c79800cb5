/*
 * Byte-backed selector for the Roteirizacao stage; Processor maps each value to an IRoteirizacao
 * instance.
 */
namespace BatchDesvPad.Flow {
    public enum Roteirizacao : byte {
        Vmp = 0,
        Ime,
        NenhumaRoteirizacao
    }
}
