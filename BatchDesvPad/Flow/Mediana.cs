/*
 * Byte-backed selector between two Mediana stages; Processor uses the byte as a dictionary key.
 */
namespace BatchDesvPad.Flow {
    public enum Mediana : byte {
        TeitzEBart = 0,
        MonteCarlo
    }
}
