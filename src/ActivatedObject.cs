/*
 * Decodes a hex activation key into a licensee name kept in static state that every subclass
 * shares, and records whether activation succeeded. ClassChecksum must be set before
 * ActivationKey, because each 16-digit hex chunk is divided by that checksum to produce one
 * character of the name.
 */
using System.Globalization;

namespace Torvarex.Common
{
    public abstract class ActivatedObject
    {
        private static string ACTIVATION_FAILURE = "INVALID ACTIVATION KEY";
        internal static bool m_activated = false;
        internal static string m_licensee = "Not Activated";
        /// <summary>
        /// int.MinValue marks the checksum as unset, and the ActivationKey setter refuses to decode
        /// while it holds.
        /// </summary>
        internal static int m_checksum = int.MinValue;

        internal static int ClassChecksum
        {
            set { m_checksum = value; }
        }

        public static string Licensee { get { return m_licensee; } }
        public static bool NotActivated { get { return !m_activated; } }
        public static bool Activated { get { return m_activated; } }

        /// <summary>
        /// Sets the activation key for this assembly, unlocking deferred functionality in its ActivatedObject subclasses.
        /// </summary>
        public string ActivationKey
        {
            set
            {
                // Cleared first so decoded characters append to an empty name.
                m_licensee = "";

                if (m_checksum == int.MinValue)
                {
                    m_licensee = "CAN'T ACTIVATE UNLESS CHECKSUM IS SET FIRST";
                    return;
                }

                //split up into 16 char chunks
                var activationHex = value;
                var intVal = long.MinValue;

                // Each character needs exactly 16 hex digits, so a partial chunk fails the whole
                // key.
                if (activationHex.Length % 16 != 0)
                {
                    m_licensee = ACTIVATION_FAILURE;
                    return;
                }
                for (var i = 0; i < activationHex.Length; i += 16)
                {
                    try
                    {
                        // For example, with checksum 1, chunk 0000000000000041 parses to 65 and
                        // becomes 'A'; a parse error or a zero checksum lands in the catch.
                        intVal = long.Parse(activationHex.Substring(i, 16), NumberStyles.HexNumber);
                        //divide by checksum for each char
                        var c = (char)((long)(intVal / m_checksum));
                        //if done succesfully add char to licensee string
                        m_licensee += c;
                    }
                    catch
                    {
                        m_licensee = ACTIVATION_FAILURE;
                        return;
                    }
                }
                // Reached only when every chunk decoded.
                m_activated = true;
            }
        }
    }
}
