/*
 * Patches a PDF byte buffer in place. It finds the first occurrence of the Length prefix and
 * counts the bytes of the value that follows. It then checks that the bytes after that value match
 * the empty metadata stream in the suffix, and overwrites the value with ASCII zeros.
 */
using System.Text;

namespace ECrash.Pdf
{
    public static class PdfFixes
    {
        private static readonly byte[] HPScanErrorPrefix = Encoding.ASCII.GetBytes("<</Length ");

        private static readonly byte[] HPScanErrorSuffix =
            Encoding.ASCII.GetBytes("\r/Type\r/Metadata\r/Subtype \r/XML>>\rstream\rendstream\r");

        /// <summary>
        /// Returns true when the buffer was patched.
        /// </summary>
        public static bool Apply(byte[] data)
        {
            return ApplyHPScanFix(data);
        }

        private static bool ApplyHPScanFix(byte[] data)
        {
            var prefixIndex = -1;
            var currentPrefixIndex = 0;

            // Scans for the first occurrence of the prefix; prefixIndex ends up just past its last
            // byte.
            for (var i = 0; i < data.Length; i++)
            {
                if (HPScanErrorPrefix[currentPrefixIndex] == data[i])
                {
                    currentPrefixIndex += 1;

                    if (currentPrefixIndex != HPScanErrorPrefix.Length)
                    {
                        continue;
                    }

                    prefixIndex = i + 1;

                    break;
                }
                else
                {
                    currentPrefixIndex = 0;
                }
            }

            if (prefixIndex < 0)
            {
                // No prefix was found, which includes an empty buffer, so nothing is changed.
                return false;
            }

            var zeroCount = 0;

            var index = prefixIndex;

            // Counts the value bytes between the prefix and the first carriage return, which is
            // where the suffix must begin.
            for (; index < data.Length && data[index] != HPScanErrorSuffix[0]; index++)
            {
                zeroCount += 1;
            }

            var suffixIndex = 0;

            for (; index < data.Length && suffixIndex < HPScanErrorSuffix.Length; index++, suffixIndex++)
            {
                if (HPScanErrorSuffix[suffixIndex] != data[index])
                {
                    // A byte that differs from the suffix leaves the buffer untouched.
                    return false;
                }
            }

            // Example: a three-byte Length value followed by the suffix becomes "000", so the
            // header declares a zero length for the empty stream without shifting any other byte.
            index = 0;

            for (; index < zeroCount; index++)
            {
                data[prefixIndex + index] = (byte)'0';
            }

            return true;
        }
    }
}
