/*
 * Static helpers for packing 16- and 32-bit integers, swapping byte order and working with single
 * bits. The bit routines build on one another: getBit and setBit read and write one position, and
 * exchangeBits combines them to swap two bits. invertBits and reverseBits first find the highest
 * set bit and then use these helpers, so they act only on the significant bits.
 */
using System;
using System.Collections;

namespace LIB_414
{
    public static class Bits
    {
        public static ushort SwapBytes(ushort value)
        {
            // Reversing the array swaps the two bytes on either endianness, so 0x1234 becomes
            // 0x3412.
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return BitConverter.ToUInt16(bytes, 0);
        }

        public static uint SwapBytes(uint x)
        {
            // swap adjacent 16-bit blocks
            x = (x >> 16) | (x << 16);
            // swap adjacent 8-bit blocks
            return ((x & 0xFF00FF00) >> 8) | ((x & 0x00FF00FF) << 8);
        }
        public static int ShortsToInteger(ushort firstHalf, ushort secondHalf)
        {
            // firstHalf lands in the upper 16 bits, so (0x1234, 0x5678) gives 0x12345678; a
            // firstHalf of 0x8000 or more sets the sign bit and yields a negative int.
            return (firstHalf << 16) | (secondHalf & 0XFFFF);
        }
        public static ushort[] IntegerToShorts(uint original)
        {
            return new ushort[] { (ushort)(original >> 16), (ushort)(original & 0xFFFF) };
        }
        public static byte[] ShortToBytes(ushort original)
        {
            return new byte[] { (byte)(original >> 8), (byte)(original & 0xFF) };
        }
        public static ushort BytesToShort(byte b1, byte b2)
        {
            return (ushort)((b1 << 8) | b2);
        }
        public static byte ConvertToByte(BitArray bits)
        {
            if (bits.Count > 8)
            {
                throw new ArgumentException("ConvertToByte can only work with a BitArray containing a maximum of 8 values");
            }

            byte result = 0;

            // Index 0 of the array becomes the least significant bit, so [true, false, true] gives
            // 5.
            for (byte i = 0; i < bits.Count; i++)
            {
                if (bits[i])
                {
                    result |= (byte)(1 << i); // = Math.Pow(2, i)
                }
            }

            return result;
        }

        public static byte getBit(uint number, byte position)
        {
            // C# takes uint shift counts modulo 32, so only positions 0 to 31 address distinct
            // bits.
            uint mask = (uint)1 << position;
            return (byte)((number & mask) >> position);
        }
        public static byte getBit_fromLong(long number, byte position)
        {
            ulong mask = (ulong)1 << position;
            return (byte)(((ulong)number & mask) >> position);
        }
        public static uint setBit(uint number, byte position, byte bitToBePlaced)
        {
            uint mask = (uint)1 << position;
            uint result = 0;

            if (bitToBePlaced == 1)
            {
                result = number | mask;
            }
            else if (bitToBePlaced == 0)
            {
                result = number & ~mask;
            }
            else
            {
                throw new ArgumentException("There must be 0 or 1 as values of the bit to be placed");
            }

            return result;
        }

        /// <summary>
        /// Обмен двух битов
        /// </summary>
        public static uint exchangeBits(uint number, byte position1, byte position2)
        {
            uint result = number;
            // The bit at position1 is saved first because the next setBit overwrites it.
            byte firstBit = getBit(number, position1);

            result = setBit(result, position1, getBit(result, position2));
            result = setBit(result, position2, firstBit);

            return result;
        }
        public static uint invertBits(uint number)
        {
            uint result = number;
            //найти количество значащих битов
            byte maxPosition = 31;
            // Scans down from bit 31 to the highest set bit; for 0 it stops at position 0, so 0
            // inverts to 1.
            while ((getBit(result, maxPosition) != 1) && (maxPosition > 0))
            {
                maxPosition--;
            }

            // Only bits up to that position flip, so 10 (1010) becomes 5 (0101) and the leading
            // zeros stay zero.
            for (byte i = 0; i <= maxPosition; i++)
            {
                if (getBit(result, i) == 0)
                {
                    result = setBit(result, i, 1);
                }
                else
                {
                    result = setBit(result, i, 0);
                }
            }

            return result;
        }
        public static uint reverseBits(uint number)
        {
            uint result = number;
            //найти количество значащих битов
            byte maxPosition = 31;
            while ((getBit(result, maxPosition) != 1) && (maxPosition > 0))
            {
                maxPosition--;
            }

            byte middle = (byte)(maxPosition / 2);
            // Pairs i with maxPosition - i up to the middle, so 13 (1101) reverses to 11 (1011);
            // with an even maxPosition the last pair swaps the middle bit with itself.
            for (byte i = 0; i <= middle; i++)
            {
                result = exchangeBits(result, i, (byte)(maxPosition - i));
            }

            return result;
        }
    }
}
