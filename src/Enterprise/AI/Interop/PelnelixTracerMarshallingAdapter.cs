using Enterprise.Pelnelix.Interfaces;

namespace Enterprise.AI.Interop
{
    public class PelnelixTracerMarshallingAdapter
    {
        private IPelnelixTracer m_pelnelixTracer;

        /// <summary>
        /// Kept as given; null is not checked here.
        /// </summary>
        public PelnelixTracerMarshallingAdapter(IPelnelixTracer pelnelixTracer)
        {
            m_pelnelixTracer = pelnelixTracer;
        }

        /// <summary>
        /// The target of a WriteMessageDelegate: hands exactly length bytes of the message to the
        /// tracer as text, at the rounded trace level.
        /// </summary>
        public unsafe void WriteMessage(sbyte* messagePtr, int length, uint pelnelixTraceLevel)
        {
            m_pelnelixTracer.Write(Module1.RoundTraceLevel(pelnelixTraceLevel), new string(messagePtr, 0, length));
        }
    }
}
