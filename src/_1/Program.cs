using System;
using System.IO;
using System.Text;

namespace _1
{
    class Program
    {
        /// <summary>
        /// Decodes args[0] as hex digit pairs, high digit first, and writes one byte per pair to
        /// MOD.obj in the current folder.
        /// </summary>
        static void Main(string[] args)
        {
            string sort;
            string byte_;
            string mid1;
            string mid2;
            int new_int_1 = 0;
            int new_int_2 = 0;
            int j = 0;
            // With no argument this throws IndexOutOfRangeException before any file is created.
            sort = args[0];
            // Two characters make one byte. With an odd length the last Substring(i, 2) throws, so
            // no file is written.
            byte[] bytes = new byte[sort.Length / 2];

            for (int i = 0; i < sort.Length; i += 2)
            {

                // Lowering the case lets "A" to "F" match the lower-case cases below.
                byte_ = sort.Substring(i, 2).ToLower();
                mid1 = byte_.Substring(0, 1);
                mid2 = byte_.Substring(1);

                switch (mid1)
                {
                    case "0":
                        new_int_1 = 48;
                        // The code for '0' is 48 (0x30), so subtracting 0x30 maps '0' to '9' onto
                        // 0 to 9.
                        new_int_1 -= 0x00_30;
                        break;
                    case "1":
                        new_int_1 = 49;
                        new_int_1 -= 0x00_30;
                        break;
                    case "2":
                        new_int_1 = 50;
                        new_int_1 -= 0x00_30;
                        break;
                    case "3":
                        new_int_1 = 51;
                        new_int_1 -= 0x00_30;
                        break;
                    case "4":
                        new_int_1 = 52;
                        new_int_1 -= 0x00_30;
                        break;
                    case "5":
                        new_int_1 = 53;
                        new_int_1 -= 0x00_30;
                        break;
                    case "6":
                        new_int_1 = 54;
                        new_int_1 -= 0x00_30;
                        break;
                    case "7":
                        new_int_1 = 55;
                        new_int_1 -= 0x00_30;
                        break;
                    case "8":
                        new_int_1 = 56;
                        new_int_1 -= 0x00_30;
                        break;
                    case "9":
                        new_int_1 = 57;
                        new_int_1 -= 0x00_30;
                        break;
                    case "a":
                        new_int_1 = 97;
                        // The code for 'a' is 97 and 0x57 is 87, so 'a' to 'f' map onto 10 to 15.
                        new_int_1 -= 0x00_57;
                        break;
                    case "b":
                        new_int_1 = 98;
                        new_int_1 -= 0x00_57;
                        break;
                    case "c":
                        new_int_1 = 99;
                        new_int_1 -= 0x00_57;
                        break;
                    case "d":
                        new_int_1 = 100;
                        new_int_1 -= 0x00_57;
                        break;
                    case "e":
                        new_int_1 = 101;
                        new_int_1 -= 0x00_57;
                        break;
                    case "f":
                        new_int_1 = 102;
                        new_int_1 -= 0x00_57;
                        break;
                    default:
                        // Any other character is no hex digit, so no file is written.
                        throw new FormatException("Not a hex digit: " + mid1);
                }

                // Moves the first digit into the high nibble, so 0xa becomes 0xa0.
                new_int_1 <<= 0x04;

                switch (mid2)
                {
                    case "0":
                        new_int_2 = 48;
                        new_int_2 -= 0x00_30;
                        break;
                    case "1":
                        new_int_2 = 49;
                        new_int_2 -= 0x00_30;
                        break;
                    case "2":
                        new_int_2 = 50;
                        new_int_2 -= 0x00_30;
                        break;
                    case "3":
                        new_int_2 = 51;
                        new_int_2 -= 0x00_30;
                        break;
                    case "4":
                        new_int_2 = 52;
                        new_int_2 -= 0x00_30;
                        break;
                    case "5":
                        new_int_2 = 53;
                        new_int_2 -= 0x00_30;
                        break;
                    case "6":
                        new_int_2 = 54;
                        new_int_2 -= 0x00_30;
                        break;
                    case "7":
                        new_int_2 = 55;
                        new_int_2 -= 0x00_30;
                        break;
                    case "8":
                        new_int_2 = 56;
                        new_int_2 -= 0x00_30;
                        break;
                    case "9":
                        new_int_2 = 57;
                        new_int_2 -= 0x00_30;
                        break;
                    case "a":
                        new_int_2 = 97;
                        new_int_2 -= 0x00_57;
                        break;
                    case "b":
                        new_int_2 = 98;
                        new_int_2 -= 0x00_57;
                        break;
                    case "c":
                        new_int_2 = 99;
                        new_int_2 -= 0x00_57;
                        break;
                    case "d":
                        new_int_2 = 100;
                        new_int_2 -= 0x00_57;
                        break;
                    case "e":
                        new_int_2 = 101;
                        new_int_2 -= 0x00_57;
                        break;
                    case "f":
                        new_int_2 = 102;
                        new_int_2 -= 0x00_57;
                        break;
                    default:
                        throw new FormatException("Not a hex digit: " + mid2);
                }

                // The sum is at most 0xf0 + 0x0f = 255, so it fits a byte. For "3F", 3 << 4 = 48
                // and 48 + 15 = 63 (0x3F).
                bytes[j] = Convert.ToByte(new_int_1 + new_int_2);
                j++;
            }
            // FileMode.Create truncates any existing MOD.obj, and an empty argument leaves an
            // empty file.
            FileStream fs = new FileStream("MOD.obj", FileMode.Create);
            // The encoding applies only to char and string writes, so the byte array goes out raw.
            BinaryWriter bw = new BinaryWriter(fs, Encoding.Unicode);
            bw.Write(bytes);
            // Close flushes the writer and also closes fs.
            bw.Close();
        }
    }
}
