/*
 * Holds a scale's type and version fields and formats them as one labelled line of text.
 */
namespace LorneLor.Communication.Protocol
{
    internal struct ScaleVersion
    {
        internal ScaleTypes Type { get; set; }
        internal byte LegalVersion { get; set; }
        internal byte MajorVesion { get; set; }
        internal string MinorVesion { get; set; }
        internal byte Feature { get; set; }

        /// <summary>
        /// Prints each field after its label in declaration order, using each value's own ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Tip:{0}, Yasal:{1}, Ust:{2}, Alt:{3}, Ozellik:{4}",
                Type, LegalVersion, MajorVesion, MinorVesion, Feature);
        }
    }
}
