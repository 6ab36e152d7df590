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
    }
}
