/*
 * Reads and writes single bits of a byte, and builds a Base64 encoder and decoder out of those bit
 * operations. GetBitFlag tests one bit and SetBitFlag forces one bit to a given state.
 * Base64_Encode copies the input bits, most significant first, six at a time into index values
 * that pick characters from a 64-character table. Base64_Decode runs the same bit copy the other
 * way, eight bits at a time out of six-bit indices. Both codecs move one bit per call, so their
 * cost grows with the bit count, and the class keeps no state between calls.
 */
using System;

namespace USB4702Control
{
    internal class BitFunction
    {
        /// <summary>
        /// Bit 0 is the least significant. Each case masks its bit and shifts it down to 0 or 1;
        /// for 6 and bit 1, (6 &amp; 2) &gt;&gt; 1 = 1, so the result is true. A BitN outside 0 to
        /// 7 matches no case and gives false.
        /// </summary>
        public bool GetBitFlag(byte MyByte, int BitN)
        {
            switch (BitN)
            {

                case 0:
                    if (Convert.ToInt32(MyByte & 1) == 1)
                    { return true; }
                    break;
                case 1:
                    if (Convert.ToInt32(Convert.ToByte((MyByte & 2) >> 1)) == 1)
                    { return true; }
                    break;
                case 2:
                    if (Convert.ToInt32(Convert.ToByte((MyByte & 4) >> 2)) == 1)
                    { return true; }
                    break;
                case 3:
                    if (Convert.ToInt32(Convert.ToByte((MyByte & 8) >> 3)) == 1)
                    { return true; }
                    break;
                case 4:
                    if (Convert.ToInt32(Convert.ToByte((MyByte & 16) >> 4)) == 1)
                    { return true; }
                    break;
                case 5:
                    if (Convert.ToInt32(Convert.ToByte((MyByte & 32) >> 5)) == 1)
                    { return true; }
                    break;
                case 6:
                    if (Convert.ToInt32(Convert.ToByte((MyByte & 64) >> 6)) == 1)
                    { return true; }
                    break;
                case 7:
                    if (Convert.ToInt32(Convert.ToByte((MyByte & 128) >> 7)) == 1)
                    { return true; }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Leaves the byte as it is when bit BitN already has the wanted state; otherwise an XOR
        /// with 1 &lt;&lt; BitN flips just that bit. For 5 with bit 1 and active true, bit 1 is
        /// clear, so 5 ^ 2 = 7; with active false, 5 is returned.
        /// </summary>
        public byte SetBitFlag(byte MyByte, int BitN, bool active)
        {
            //Setta il bit
            if (BitN < 0 && BitN > 7)
            {
                return MyByte;
            }

            if (GetBitFlag(MyByte, BitN) == false && active == false)
            { return MyByte; }
            if (GetBitFlag(MyByte, BitN) == true && active == true)
            { return MyByte; }

            // Reached only when the bit differs from the wanted state, so the flip always lands on
            // the wanted value.
            MyByte ^= (byte)(1 << BitN);
            return MyByte;
        }

        /// <summary>
        /// Gives the same result as the bool overload for value 0 (clear) or 1 (set), spelled out
        /// bit by bit. Each case checks the current bit and XORs the mask 1, 2, 4 … 128 only when
        /// the bit must change. Clearing bit 7 of 200 gives 200 ^ 128 = 72.
        /// </summary>
        public byte SetBitFlag(byte MyByte, int BitN, int value)
        {
            //Setta il bit secondo il valore
            if (BitN < 0 && BitN > 7 || value < 0 && value > 1)
            {
                return MyByte;
            }

            // Each case returns as soon as one of its four state pairs matches. In cases 1 to 7, a
            // value other than 0 or 1 matches none of them, reaches break, and the byte comes back
            // unchanged.
            switch (BitN)
            {
                case 0:
                    if (value == 0 && GetBitFlag(MyByte, 0) == true)
                    {
                        MyByte ^= 1;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 0) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 0) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 0) == false)
                    {
                        MyByte ^= 1;
                        return MyByte;
                    }

                    MyByte ^= 1;
                    return MyByte;

                case 1:
                    if (value == 0 && GetBitFlag(MyByte, 1) == true)
                    {
                        MyByte ^= 2;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 1) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 1) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 1) == false)
                    {
                        MyByte ^= 2;
                        return MyByte;
                    }
                    break;

                case 2:
                    if (value == 0 && GetBitFlag(MyByte, 2) == true)
                    {
                        MyByte ^= 4;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 2) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 2) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 2) == false)
                    {
                        MyByte ^= 4;
                        return MyByte;
                    }
                    break;

                case 3:
                    if (value == 0 && GetBitFlag(MyByte, 3) == true)
                    {
                        MyByte ^= 8;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 3) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 3) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 3) == false)
                    {
                        MyByte ^= 8;
                        return MyByte;
                    }
                    break;

                case 4:
                    if (value == 0 && GetBitFlag(MyByte, 4) == true)
                    {
                        MyByte ^= 16;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 4) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 4) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 4) == false)
                    {
                        MyByte ^= 16;
                        return MyByte;
                    }
                    break;

                case 5:
                    if (value == 0 && GetBitFlag(MyByte, 5) == true)
                    {
                        MyByte ^= 32;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 5) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 5) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 5) == false)
                    {
                        MyByte ^= 32;
                        return MyByte;
                    }
                    break;

                case 6:
                    if (value == 0 && GetBitFlag(MyByte, 6) == true)
                    {
                        MyByte ^= 64;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 6) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 6) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 6) == false)
                    {
                        MyByte ^= 64;
                        return MyByte;
                    }
                    break;

                case 7:
                    if (value == 0 && GetBitFlag(MyByte, 7) == true)
                    {
                        MyByte ^= 128;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 7) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 7) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 7) == false)
                    {
                        MyByte ^= 128;
                        return MyByte;
                    }
                    break;

                case 8:
                    if (value == 0 && GetBitFlag(MyByte, 8) == true)
                    {
                        MyByte ^= 1;
                        return MyByte;
                    }
                    if (value == 0 && GetBitFlag(MyByte, 8) == false)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 8) == true)
                    {
                        return MyByte;
                    }
                    if (value == 1 && GetBitFlag(MyByte, 8) == false)
                    {
                        return MyByte;
                    }

                    MyByte ^= 1;
                    return MyByte;

            }//Fine switch

            // Reached for a BitN with no case and for cases that end in break.
            return MyByte;

        }

        /// <summary>
        /// For 183 (1011 0111), the mask 240 leaves 176, and shifting right by 4 gives 11.
        /// </summary>
        public byte GetUpperNibble(byte B)
        {
            //Disattiva bit che non sono nel nibble superiore
            B &= (byte)240;

            //Shift parola di 4 bit e passa a 8 cifre
            B = Convert.ToByte(B >> 4);
            return B;
        }

        /// <summary>
        /// For 183, the mask 15 keeps 7, the low four bits; no shift is needed.
        /// </summary>
        public byte GetLowerNibble(byte B)
        {
            //Disattiva bit che non sono nel nibble inferiore
            B &= (byte)15;

            return B;
        }

        /// <summary>
        /// Turns bytes into Base64 text: all full 3-byte groups first, then a 2-byte or 1-byte tail
        /// with padding. An empty array gives the empty string. Each character's index is built in
        /// Buffer by SetBitFlag on bits 5 down to 0, so bits 6 and 7 stay clear and the index is
        /// always below 64.
        /// </summary>
        public String Base64_Encode(byte[] ToEncode)
        {
            string Caratteri = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            String Encoded = "";
            byte[] Buffer = new byte[4];
            // Points at the next input bit to copy, from 7 (most significant) down to 0; reaching
            // -1 moves BytePointer on to the next byte.
            int BitReadPointer = 7;

            // BytePointer advances only inside the bit loop, once every 8 bits, so each pass reads
            // 24 bits (3 bytes) into 4 six-bit indices. The bound stops before the last Length % 3
            // bytes. Bytes 77, 97, 110 (01001101 01100001 01101110) split as 010011 010110 000101
            // 101110, which is 19, 22, 5, 46 and gives "TWFu".
            for (int BytePointer = 0; BytePointer < ToEncode.Length - (ToEncode.Length % 3); )
            {

                for (int i = 0; i < 4; i++)
                {
                    for (int o = 5; o >= 0; o--)
                    {
                        Buffer[i] = SetBitFlag(Buffer[i], o, GetBitFlag(ToEncode[BytePointer], BitReadPointer));
                        BitReadPointer--;
                        if (BitReadPointer == -1)
                        {
                            BitReadPointer = 7;
                            BytePointer++;
                        }
                    }
                }
                // All six index bits were just rewritten, so values left in Buffer from the
                // previous group cannot leak into these four characters.
                for (int i = 0; i < 4; i++)
                {
                    Encoded = Encoded + Caratteri[Convert.ToInt32(Buffer[i])];
                }
            }

            //Buffer di 2y

            Buffer[0] = (byte)0;
            // Buffer is cleared before each tail because the tails write only the bits they have,
            // and the unwritten low bits of their last index must read as 0.
            Buffer[1] = (byte)0;
            Buffer[2] = (byte)0;
            Buffer[3] = (byte)0;

            // Two leftover bytes give 16 bits spread over three indices, the last one ending in
            // two zero bits, followed by one "=". For 77, 97 the bits 010011 010110 0001 plus 00
            // give 19, 22, 4, so the tail is "TWE=".
            if ((ToEncode.Length % 3) == 2)
            {
                BitReadPointer = 7;
                // This loop runs a single pass. The bit loop moves BytePointer to Length after 16
                // bits, and the else branch pushes it further while the last two index bits are
                // skipped, so the loop condition fails afterwards.
                for (int BytePointer = (ToEncode.Length - 2); BytePointer < ToEncode.Length; )
                {

                    for (int i = 0; i < 3; i++)
                    {
                        for (int o = 5; o >= 0; o--)
                        {
                            if (BytePointer < ToEncode.Length)
                            {
                                Buffer[i] = SetBitFlag(Buffer[i], o, GetBitFlag(ToEncode[BytePointer], BitReadPointer));
                            }
                            else
                            {
                                BytePointer++;
                            }
                            BitReadPointer--;
                            if (BitReadPointer == -1)
                            {
                                BitReadPointer = 7;
                                BytePointer++;
                            }
                        }
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        Encoded = Encoded + Caratteri[Convert.ToInt32(Buffer[i])];
                    }
                    Encoded = Encoded + "=";
                }
            }

            //Buffer di 1y

            Buffer[0] = (byte)0;
            Buffer[1] = (byte)0;
            Buffer[2] = (byte)0;
            Buffer[3] = (byte)0;

            // One leftover byte gives 8 bits: six go into the first index and two into the top of
            // the second, whose low four bits stay 0, followed by "==". For 77 the bits 010011 01
            // plus 0000 give 19, 16, so the tail is "TQ==".
            if ((ToEncode.Length % 3) == 1)
            {
                BitReadPointer = 7;
                for (int BytePointer = (ToEncode.Length - 1); BytePointer < ToEncode.Length; )
                {

                    for (int i = 0; i < 2; i++)
                    {
                        for (int o = 5; o >= 0; o--)
                        {
                            Buffer[i] = SetBitFlag(Buffer[i], o, GetBitFlag(ToEncode[BytePointer], BitReadPointer));
                            BitReadPointer--;
                            if (BitReadPointer == -1)
                            {
                                BitReadPointer = 7;
                                BytePointer++;
                                // Leaving the bit loop as soon as the byte is used up stops
                                // ToEncode[BytePointer] from being read past the end.
                                if (BytePointer == ToEncode.Length)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        Encoded = Encoded + Caratteri[Convert.ToInt32(Buffer[i])];
                    }
                    Encoded = Encoded + "==";
                }
            }
            return Encoded;
        }

        /// <summary>
        /// Turns Base64 text back into bytes; input of three characters or fewer gives an empty
        /// array. The output length comes from the string length n and the padding. Without '=' it
        /// is n / 4 * 3 bytes; one '=' gives (n - 4) / 4 * 3 + 2 and two give (n - 4) / 4 * 3 + 1.
        /// So "TWE=" gives 2 bytes, and an 8-character string ending in one '=' gives 5.
        /// </summary>
        public byte[] Base64_Decode(String ToDecode)
        {
            string Caratteri = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            Byte[] Decoded = new byte[0];
            int OutLength = 0, Exlength = 0;
            if (ToDecode.Length > 3)
            {
                byte[] Buffer = new byte[ToDecode.Length];
                if (ToDecode[ToDecode.Length - 1] == '=' && ToDecode[ToDecode.Length - 2] != '=')
                {
                    Exlength = 1;
                    if (ToDecode.Length > 4)
                    {
                        OutLength = ((ToDecode.Length - 4) / 4) * 3 + 2;
                    }
                    else
                    {
                        OutLength = 2;
                    }
                }
                if (ToDecode[ToDecode.Length - 1] == '=' && ToDecode[ToDecode.Length - 2] == '=')
                {
                    Exlength = 2;
                    if (ToDecode.Length > 4)
                    {
                        OutLength = ((ToDecode.Length - 4) / 4) * 3 + 1;
                    }
                    else
                    {
                        OutLength = 1;
                    }
                }
                if (ToDecode[ToDecode.Length - 1] != '=' && ToDecode[ToDecode.Length - 2] != '=')
                {
                    OutLength = ((ToDecode.Length) / 4) * 3;
                }

                Decoded = new byte[OutLength];

                // Each character before the padding is replaced by its position in Caratteri,
                // found by a linear scan, so Buffer holds six-bit values from 0 to 63; 'T' gives
                // 19. Padding characters are not looked up.
                for (int i = 0; i < ToDecode.Length - Exlength; i++)
                {
                    int j = 0;
                    for (; ToDecode[i] != Caratteri[j]; j++)
                    { }
                    Buffer[i] = Convert.ToByte(j);
                }
                // a is the next bit to read in Buffer[b], from 5 down to 0; reaching -1 moves on
                // to the next six-bit value.
                int a = 5, b = 0;

                // Fills each output byte from bit 7 down, taking its 8 bits across the six-bit
                // values; 19, 22, 5, 46 rebuild 77, 97, 110. Bits of the last value beyond
                // OutLength * 8 are never read, so the padding bits do not matter.
                for (int i = 0; i < OutLength; i++)
                {
                    for (int o = 7; o >= 0; o--)
                    {
                        Decoded[i] = SetBitFlag(Decoded[i], o, GetBitFlag(Buffer[b], a));
                        a--;
                        if (a == -1)
                        {
                            a = 5;
                            b++;
                        }
                    }
                }
            }
            return Decoded;
        }
    }
}
