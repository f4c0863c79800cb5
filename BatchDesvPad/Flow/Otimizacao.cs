/*
 * Byte-backed selector for the Otimizacao stage; NenhumaOtimizacao maps to Processor's
 * dummyProcessor.
 */
namespace BatchDesvPad.Flow {
    public enum Otimizacao : byte {
        _2Opt = 0,
        NenhumaOtimizacao
    }
}
