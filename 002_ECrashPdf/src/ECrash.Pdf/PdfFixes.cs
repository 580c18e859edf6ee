using System.Text;

namespace ECrash.Pdf
{
    public static class PdfFixes
    {
        private static readonly byte[] HPScanErrorPrefix = Encoding.ASCII.GetBytes("<</Length ");

        private static readonly byte[] HPScanErrorSuffix =
            Encoding.ASCII.GetBytes("\r/Type\r/Metadata\r/Subtype \r/XML>>\rstream\rendstream\r");

        public static bool Apply(byte[] data)
        {
            return ApplyHPScanFix(data);
        }

        private static bool ApplyHPScanFix(byte[] data)
        {
            var prefixIndex = -1;
            var currentPrefixIndex = 0;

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
                return false;
            }

            var zeroCount = 0;

            var i2 = prefixIndex;

            for (; i2 < data.Length && data[i2] != HPScanErrorSuffix[0]; i2++)
            {
                zeroCount += 1;
            }

            var suffixIndex = 0;

            for (; i2 < data.Length && suffixIndex < HPScanErrorSuffix.Length; i2++, suffixIndex++)
            {
                if (HPScanErrorSuffix[suffixIndex] != data[i2])
                {
                    return false;
                }
            }

            i2 = 0;

            for (; i2 < zeroCount; i2++)
            {
                data[prefixIndex + i2] = (byte)'0';
            }

            return true;
        }
    }
}
