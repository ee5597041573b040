/*
 * Turns the hex text in the first command-line argument into raw bytes and writes them to MOD.obj
 * in the working directory. Each two-character pair is lowercased and split into a high and a low
 * digit. Two switches map each digit to its value 0 to 15, and the two values are combined into
 * one byte stored in order. The file is opened only after every pair has been parsed.
 */
using System;
using System.IO;
using System.Text;

namespace _1
{
    class Program
    {
        static void Main(string[] args)
        {
            string hex;
            string pair;
            string highDigit;
            string lowDigit;
            // Both digit values are reassigned on every pass, so nothing carries over from the
            // previous pair.
            int high = 0;
            int low = 0;
            // Output index: it advances once per pair, so it always equals i / 2.
            int j = 0;
            // With no arguments this indexing throws before anything else runs.
            hex = args[0];
            // One byte per two characters. An empty argument gives an empty array and an empty
            // output file.
            byte[] bytes = new byte[hex.Length / 2];

            // The input must have even length: with an odd length the last Substring(i, 2) reaches
            // past the end and throws.
            for (int i = 0; i < hex.Length; i += 2)
            {

                // Lowercasing lets "C7" and "c7" both match the lowercase cases below and give the
                // same byte.
                pair = hex.Substring(i, 2).ToLower();
                highDigit = pair.Substring(0, 1);
                lowDigit = pair.Substring(1);

                switch (highDigit)
                {
                    case "0":
                        high = 48;
                        // Digits subtract the character code of '0' (0x30 = 48), so '7' (55) gives
                        // 55 - 48 = 7.
                        high -= 0x30;
                        break;
                    case "1":
                        high = 49;
                        high -= 0x30;
                        break;
                    case "2":
                        high = 50;
                        high -= 0x30;
                        break;
                    case "3":
                        high = 51;
                        high -= 0x30;
                        break;
                    case "4":
                        high = 52;
                        high -= 0x30;
                        break;
                    case "5":
                        high = 53;
                        high -= 0x30;
                        break;
                    case "6":
                        high = 54;
                        high -= 0x30;
                        break;
                    case "7":
                        high = 55;
                        high -= 0x30;
                        break;
                    case "8":
                        high = 56;
                        high -= 0x30;
                        break;
                    case "9":
                        high = 57;
                        high -= 0x30;
                        break;
                    case "a":
                        high = 97;
                        // Letters subtract 0x57 (87), so 'a' (97) gives 10 and 'c' (99) gives 12.
                        high -= 0x57;
                        break;
                    case "b":
                        high = 98;
                        high -= 0x57;
                        break;
                    case "c":
                        high = 99;
                        high -= 0x57;
                        break;
                    case "d":
                        high = 100;
                        high -= 0x57;
                        break;
                    case "e":
                        high = 101;
                        high -= 0x57;
                        break;
                    case "f":
                        high = 102;
                        high -= 0x57;
                        break;
                    default:
                        // Any other character is no hex digit, so no file is written.
                        throw new FormatException("Not a hex digit: " + highDigit);
                }

                // Shifting by four multiplies by 16 and moves the digit into the upper nibble: 'c'
                // gives 12 << 4 = 192.
                high <<= 0x04;

                switch (lowDigit)
                {
                    case "0":
                        low = 48;
                        low -= 0x30;
                        break;
                    case "1":
                        low = 49;
                        low -= 0x30;
                        break;
                    case "2":
                        low = 50;
                        low -= 0x30;
                        break;
                    case "3":
                        low = 51;
                        low -= 0x30;
                        break;
                    case "4":
                        low = 52;
                        low -= 0x30;
                        break;
                    case "5":
                        low = 53;
                        low -= 0x30;
                        break;
                    case "6":
                        low = 54;
                        low -= 0x30;
                        break;
                    case "7":
                        low = 55;
                        low -= 0x30;
                        break;
                    case "8":
                        low = 56;
                        low -= 0x30;
                        break;
                    case "9":
                        low = 57;
                        low -= 0x30;
                        break;
                    case "a":
                        low = 97;
                        low -= 0x57;
                        break;
                    case "b":
                        low = 98;
                        low -= 0x57;
                        break;
                    case "c":
                        low = 99;
                        low -= 0x57;
                        break;
                    case "d":
                        low = 100;
                        low -= 0x57;
                        break;
                    case "e":
                        low = 101;
                        low -= 0x57;
                        break;
                    case "f":
                        low = 102;
                        low -= 0x57;
                        break;
                    default:
                        throw new FormatException("Not a hex digit: " + lowDigit);
                }

                // The low nibble of high is zero, so adding low fills it. For "c7", 192 + 7 = 199.
                // The largest sum, "ff", is 240 + 15 = 255, which always fits in a byte.
                bytes[j] = Convert.ToByte(high + low);
                j++;
            }
            // FileMode.Create overwrites an existing MOD.obj, truncating it first.
            FileStream fs = new FileStream("MOD.obj", FileMode.Create);
            // The Unicode encoding affects only string writes; writing a byte array emits the
            // bytes unchanged.
            BinaryWriter bw = new BinaryWriter(fs, Encoding.Unicode);
            // The bytes are written in the same order as their pairs, with no length prefix.
            bw.Write(bytes);
            bw.Close();
        }
    }
}
