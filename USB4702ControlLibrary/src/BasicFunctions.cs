using System;
using System.Windows.Forms;

namespace USB4702ControlLibrary
{
    /// <summary>
    /// Questa Classe contiente Oggetti e valori sempre disponibili in Binary Base, permette la conoscenza di valori come Raw e CovertIst
    /// </summary>
    public static class ANALOGICHE
    {
        /// <summary>
        /// Double: lowspeed register value
        /// </summary>
        public static double[] Raw = new double[8];
        /// <summary>
        /// Averaged counterpart of Raw, at the same channel index.
        /// </summary>
        public static double[] RawMedia = new double[8];
        /// <summary>
        /// Double: lowspeed volt convert
        /// </summary>
        public static double[] CovertIst = new double[8];
        /// <summary>
        /// Averaged counterpart of CovertIst, at the same channel index.
        /// </summary>
        public static double[] CovertMedia = new double[8];

        /// <summary>
        /// Holds up to 256 samples per channel. The second index must stay below 256, which is one
        /// more than the largest Media_Camp value a byte can hold.
        /// </summary>
        public static double[,] MedieRawArray = new double[8, 256];

    }

    /// <summary>
    /// chiamato BitFunction contiene una sotie di funzioni passtime al fine di Hex to Bin
    /// </summary>
    class BitFunction
    {
        //recupera un'informazione da un bit di un byte
        public int GetBitFlag(byte MyByte, int BitN)
        {
            byte t;
            switch (BitN)
            {
                case 0:
                    t = System.Convert.ToByte(MyByte & 0x01);
                    return System.Convert.ToInt32(t);

                case 1:
                    t = System.Convert.ToByte(MyByte & 0x02);
                    t = System.Convert.ToByte(t >> 1);
                    return System.Convert.ToInt32(t);

                case 2:
                    t = System.Convert.ToByte(MyByte & 0x04);
                    t = System.Convert.ToByte(t >> 2);
                    return System.Convert.ToInt32(t);

                case 3:
                    t = System.Convert.ToByte(MyByte & 0x08);
                    t = System.Convert.ToByte(t >> 3);
                    return System.Convert.ToInt32(t);

                case 4:
                    t = System.Convert.ToByte(MyByte & 0x10);
                    t = System.Convert.ToByte(t >> 4);
                    return System.Convert.ToInt32(t);

                case 5:
                    t = System.Convert.ToByte(MyByte & 0x20);
                    t = System.Convert.ToByte(t >> 5);
                    return System.Convert.ToInt32(t);

                case 6:
                    t = System.Convert.ToByte(MyByte & 0x40);
                    t = System.Convert.ToByte(t >> 6);
                    return System.Convert.ToInt32(t);

                case 7:
                    t = System.Convert.ToByte(MyByte & 0x80);
                    t = System.Convert.ToByte(t >> 7);
                    return System.Convert.ToInt32(t);

                default:
                    return -1;
            }
        }
        //mtodi utili ai sensi del Bit ad un byte in posizione attiva o passiva
        public byte SetBitFlag(byte MyByte, int BitN, bool active)
        {
            if (BitN < 0 && BitN > 7)//caso di bit non esistente
                return MyByte;
            else
            {
                if (GetBitFlag(MyByte, BitN) == 0 && active == false)
                    return MyByte;
                else if (GetBitFlag(MyByte, BitN) == 1 && active == true)
                    return MyByte;
                else
                {
                    // The bit is only XORed after the checks above have found that it differs from
                    // the wanted state, so this toggle always gives the requested value.
                    MyByte = (byte)(MyByte ^ (0x01 << BitN));
                    return MyByte;
                }
            }
        }

        //mtodi utili ai sensi del Bit ad un byte in posizione attiva per il valore di ingresso
        //sia in false che true mi ritorna il byte non insertendo bit errato.
        public byte SetBitFlag(byte MyByte, int BitN, int value)
        {
            if ((BitN < 0 && BitN > 7) || (value < 0 && value > 1))//caso di bit non esistente
            {
                return MyByte; //esca con byte indentico a ingresso
            }
            else
            {
                switch (BitN)
                {
                    case 0:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 0) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                // The XOR is reached only when the current bit is 1, so it clears
                                // the bit. In the value == 1 branches the same XOR sets a bit that
                                // is 0.
                                MyByte = System.Convert.ToByte(MyByte ^ (0x01));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 0) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x01));
                                return MyByte;
                            }
                        }
                        else //insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 1:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 1) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x02));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 1) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x02));
                                return MyByte;
                            }
                        }
                        else//insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 2:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 2) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x04));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 2) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x04));
                                return MyByte;
                            }
                        }
                        else//insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 3:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 3) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x08));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 3) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x08));
                                return MyByte;
                            }
                        }
                        else//insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 4:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 4) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x10));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 4) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x10));
                                return MyByte;
                            }
                        }
                        else//insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 5:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 5) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x20));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 5) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x20));
                                return MyByte;
                            }
                        }
                        else//insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 6:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 6) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x40));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 6) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x40));
                                return MyByte;
                            }
                        }
                        else//insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 7:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 7) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x80));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 7) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x80));
                                return MyByte;
                            }
                        }
                        else//insetimento non corretto
                        {
                            return MyByte;//esca con byte indentico a ingresso
                        }
                    case 8:
                        if (value == 0)
                        {
                            if (GetBitFlag(MyByte, 8) == 0)//il bit in ingresso è la posizione target
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                            else
                            {
                                MyByte = System.Convert.ToByte(MyByte ^ (0x01));
                                return MyByte;
                            }
                        }
                        else if (value == 1)
                        {
                            if (GetBitFlag(MyByte, 8) == 1)
                            {
                                return MyByte;//esca con byte indentico a ingresso
                            }
                        }
                        else//insetimento non corretto
                        {
                            MyByte = System.Convert.ToByte(MyByte ^ (0x01));
                            return MyByte;
                        }
                        break;
                    default:
                        return MyByte;//esca con byte indentico a ingresso (errore funtionale)
                }
            }
            return MyByte;
        }

        //restituisce il nibble alto di un byte
        public byte GetUpperNibble(byte B)
        {
            B = (byte)(B & 0xF0);
            B = System.Convert.ToByte(B >> 4);
            return B;
        }

        //restituisce il nibble basso di un byte
        public byte GetLowerNibble(byte B)
        {
            B = (byte)(B & 0x0F);
            return B;
        }

        //Base64 Enconde
        public string Base64_Encode(byte[] ToEncode)
        {
            // The 64-character table maps each 6-bit value (0 to 63) to its output character.
            // Decode uses the same order, so the two tables must stay identical.
            string  ForEncode = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            //stringa di encoding
            string output ="";
            //group of 3*8 bit
            //output 4*6
            byte[] grChar = new byte[4];

            // bitN walks the source byte from bit 7 down to bit 0, so the most significant bit is
            // taken first, as Base64 requires.
            int bitN=7;
            int BlockN = 0;
            int i,j, k;

            //encode on the all lengt-rest
            while (BlockN < ((int)(ToEncode.Length - ToEncode.Length % 3)))
            {
                // Each 24-bit group is split into four 6-bit values, filled from bit 5 down to bit
                // 0. For example, "Man" (0x4D 0x61 0x6E) gives the values 19, 22, 5, 46, which is
                // "TWFu".
                for ( j = 0; j < 4; j++)
                {
                    for ( k = 5; k >= 0; k--) 
                    {
                        // grChar is not cleared between groups. That does not matter here, because
                        // all six bits of every entry are overwritten each time.
                        grChar[j] = SetBitFlag(grChar[j], k, GetBitFlag(ToEncode[BlockN], bitN));
                        bitN--;
                        // When the 8 bits of a source byte are used up, reading moves to bit 7 of
                        // the next byte. BlockN is therefore both the byte index and the loop
                        // bound.
                        if (bitN == -1)
                        {
                            bitN = 7;
                            BlockN++;
                        }
                    }
                }
                for (i = 0; i < 4; i++)
                {
                    output += ForEncode[System.Convert.ToInt32(grChar[i])];                    
                }
            }
            //encode missing part
            #region encoding odd and double missing byte
            //grChar azzerato
            grChar[0] = 0;
            grChar[1] = 0;
            grChar[2] = 0;
            grChar[3] = 0;
            //caso start length missing 2
            int ii,jj, kk, ll;
            // A remainder of 2 bytes (16 bits) produces three output characters and one '=' pad.
            if ((ToEncode.Length % 3) == 2)
            {
                bitN = 7;
                ii = ToEncode.Length - 2;
                while (ii < ToEncode.Length)
                {
                    for ( jj= 0; jj < 3; jj++)
                    {

                        for (kk = 5; kk >= 0; kk--)
                        {

                            if (ii < ToEncode.Length)
                            {
                                grChar[jj] = SetBitFlag(grChar[jj], kk, GetBitFlag(ToEncode[ii], bitN));
                            }
                            else
                                ii++;

                            bitN--;
                            if (bitN == -1)
                            {
                                bitN = 7;
                                ii++;
                            }

                        }
                    }


                    for ( ll = 0; ll < 3; ll++) 
                    {
                        output += ForEncode[System.Convert.ToInt32(grChar[ll])];                       
                    }
                    output += '=';
                }
            }
            #endregion
            //grChar azzerato da capo per calcolo dell ultimo set
            grChar[0] = 0;
            grChar[1] = 0;
            grChar[2] = 0;
            grChar[3] = 0;
            //caso tilk length missing single
            int  m, n, o, p;
            // A remainder of 1 byte (8 bits) produces two output characters and two '=' pads.
            if ((ToEncode.Length % 3) == 1)
            {
                bitN = 7;
                m = ToEncode.Length - 1;
                while (m < ToEncode.Length)
                {
                    for ( n= 0; n < 2; n++)
                    {

                        for (o = 5; o >= 0; o--) 
                        {
                            grChar[n] = SetBitFlag(grChar[n], o, GetBitFlag(ToEncode[m], bitN));
                            bitN--;
                            if (bitN == -1)
                            {
                                bitN = 7;
                                m++;
                                // Stops reading once the last byte has been consumed, so ToEncode
                                // is never indexed past its end.
                                if (m == ToEncode.Length)
                                    break;
                            }

                        }
                    }

                    for ( p = 0; p < 2; p++)
                    {
                        output += ForEncode[System.Convert.ToInt32(grChar[p])];
                    }
                    output += "=" + "=";                    
                }
            }
            

            // An empty input array gives an empty string.
            return output;
        }
        //Base64 Decode
        public byte[] Base64_Decode(string ToDecode)
        {
            string ForEncode = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            byte[] output = new byte[0];
            int lenOutput=0;
            int len = 0;
            // Strings of 3 characters or fewer are not decoded, and an empty array is returned.
            if (ToDecode.Length > 3)
            {
                // sets holds the 6-bit value of each input character, at the same index as the
                // character.
                byte[] sets = new byte[ToDecode.Length];

                if (ToDecode[ToDecode.Length - 1] == '=' && ToDecode[ToDecode.Length - 2] != '=')
                {
                    len = 1;
                    if (ToDecode.Length > 4)
                    {
                        // Each full 4-character block gives 3 bytes, and a final block with one
                        // '=' gives 2 bytes. For example, a length of 8 gives (4 / 4) * 3 + 2 = 5
                        // bytes.
                        lenOutput = ((ToDecode.Length - 4) / 4) * 3 + 2;
                    }
                    else
                        lenOutput = 2;
                        
                }

                if (ToDecode[ToDecode.Length - 1] == '=' && ToDecode[ToDecode.Length - 2] == '=')
                {
                    len = 2;
                    if (ToDecode.Length > 4)
                    {
                        // A final block with two '=' gives 1 byte. For example, a length of 8
                        // gives (4 / 4) * 3 + 1 = 4 bytes.
                        lenOutput = ((ToDecode.Length - 4) / 4) * 3 + 1;
                    }
                    else
                        lenOutput = 1;
                }

                if (ToDecode[ToDecode.Length - 1] != '=' && ToDecode[ToDecode.Length - 2] != '=')
                {
                    // With no padding every 4 characters give 3 bytes, so a length of 8 gives 6
                    // bytes.
                    lenOutput = (ToDecode.Length / 4) * 3;
                }

                output = new byte[lenOutput];

                // The trailing '=' characters (len of them) are skipped, because they have no
                // entry in the table.
                for (int i = 0; i < ToDecode.Length - len; i++)//fase 1di 3
                {
                    byte dbValue=0;

                    //somma controllo dbValue è nella posizione sets[i]

                    for (int j = 0; ToDecode[i] != ForEncode[j]; j++)
                        dbValue++;

                    // The value stored is the character's position in the table, so it is in the
                    // range 0 to 63.
                    sets[i] = dbValue;

                }

                int tempBit=5;
                int tempByte=0;

                // Output bytes are rebuilt most significant bit first. Bits are taken from bit 5
                // down to bit 0 of each 6-bit value. When a value's 6 bits run out, reading moves
                // on to the next value. This reverses the order used in Base64_Encode.
                for (int block = 0; block < lenOutput; block++)
                {
                    for (int bitN = 7; bitN >= 0; bitN--)
                    {
                        // Any 6-bit bits left over after lenOutput bytes are filled are dropped.
                        // These are the padding bits added by the encoder.
                        output[block] =SetBitFlag(output[block], bitN, GetBitFlag(sets[tempByte], tempBit));
                        tempBit--;
                        if (tempBit == -1)
                        {
                            tempBit = 5;
                            tempByte++;
                        }
                    }
                }
            }
            return output;
        }
    }
}
