/*
 * xUnit tests for the framework's byte helpers and SCV2 response types. HelpersTests check data
 * type widths, byte order for both endians, round trips of each integer and float width at an
 * offset, and the bit set by CreateMatch and CreateMask. Scv2ResponseTests check how
 * ParameterResponse decodes and re-encodes an eight-byte message with scaling, how TextResponse
 * builds a string across pages, and how ModuleName splits six bytes. Failures are expected as
 * plain Exception: Assert.Throws matches the exact type, so a subclass would fail these tests.
 */
using System;
using Dorvevia.G3.Framework.Interfaces;
using Dorvevia.G3.Framework.Interfaces.SCV2;
using Dorvevia.G3.Framework.Interfaces.Signals;
using Xunit;

namespace Dorvevia.G3.Tests
{
    public class HelpersTests
    {
        [Theory]
        [InlineData(E_DATA_TYPE.BOOL1, 1)]
        [InlineData(E_DATA_TYPE.SINT2, 2)]
        [InlineData(E_DATA_TYPE.UINT3, 3)]
        [InlineData(E_DATA_TYPE.REAL4, 4)]
        public void GetDataTypeByteLength_GivesWidth(E_DATA_TYPE type, uint length)
        {
            // GetDataTypeByteLength returns uint, so the expected width is taken as uint; the
            // digit in each tested name matches its width.
            Assert.Equal(length, Helpers.GetDataTypeByteLength(type));
        }

        [Fact]
        public void BigEndian_IsNetworkOrder_LittleEndian_AsIs()
        {
            var big = new byte[4];
            var little = new byte[4];
            // Offset 1 leaves bytes 0 and 3 untouched; big endian puts 0x12 first, little endian
            // 0x34 first.
            Helpers.ConvertFromUInt16(0x1234, big, 1, E_ENDIAN.ENDIAN_BIG);
            Helpers.ConvertFromUInt16(0x1234, little, 1, E_ENDIAN.ENDIAN_LITTLE);

            Assert.Equal(new byte[] { 0, 0x12, 0x34, 0 }, big);
            Assert.Equal(new byte[] { 0, 0x34, 0x12, 0 }, little);
            // These overloads take no offset and read from index 0: 12 34 56 gives 0x123456 big
            // endian and 0x563412 little endian.
            Assert.Equal(0x123456u, Helpers.ConvertToUInt24(new byte[] { 0x12, 0x34, 0x56 }, E_ENDIAN.ENDIAN_BIG));
            Assert.Equal(0x563412u, Helpers.ConvertToUInt24(new byte[] { 0x12, 0x34, 0x56 }, E_ENDIAN.ENDIAN_LITTLE));
        }

        [Theory]
        [InlineData(E_ENDIAN.ENDIAN_BIG)]
        [InlineData(E_ENDIAN.ENDIAN_LITTLE)]
        public void ConvertFromAndTo_RoundTrip(E_ENDIAN endian)
        {
            // Six bytes with offset 2 leave exactly enough room for the four-byte values, in bytes
            // 2 to 5.
            var b = new byte[6];

            Helpers.ConvertFromUInt8(0xAB, b, 2, endian);
            Assert.Equal(0xAB, Helpers.ConvertToByte(b, 2, endian));
            Helpers.ConvertFromInt8(-5, b, 2, endian);
            Assert.Equal(-5, Helpers.ConvertToSByte(b, 2, endian));
            Helpers.ConvertFromUInt16(0xBEEF, b, 2, endian);
            Assert.Equal(0xBEEF, Helpers.ConvertToUInt16(b, 2, endian));
            Helpers.ConvertFromInt16(-1234, b, 2, endian);
            Assert.Equal(-1234, Helpers.ConvertToInt16(b, 2, endian));
            Helpers.ConvertFromUInt24(0xABCDEF, b, 2, endian);
            Assert.Equal(0xABCDEFu, Helpers.ConvertToUInt24(b, 2, endian));
            // -70000 is 0xFEEE90 in 24 bits, so reading it back as -70000 requires sign extension
            // from bit 23.
            Helpers.ConvertFromInt24(-70000, b, 2, endian);
            Assert.Equal(-70000, Helpers.ConvertToInt24(b, 2, endian));
            Helpers.ConvertFromUInt32(0xDEADBEEF, b, 2, endian);
            Assert.Equal(0xDEADBEEF, Helpers.ConvertToUInt32(b, 2, endian));
            Helpers.ConvertFromInt32(-123456789, b, 2, endian);
            Assert.Equal(-123456789, Helpers.ConvertToInt32(b, 2, endian));
            // -12.5 is exact in binary, so strict equality holds.
            Helpers.ConvertFromReal4(-12.5f, b, 2, endian);
            Assert.Equal(-12.5f, Helpers.ConvertToReal4(b, 2, endian));
        }

        [Fact]
        public void CreateMatch_FlagsOnlyExtendedFrames_CreateMaskAlways()
        {
            // 0x18FEF100 comes back unchanged when the flag is true; false sets bit 31, giving
            // 0x98FEF100, and CreateMask sets that bit even with true.
            Assert.Equal(0x18FEF100u, Helpers.CreateMatch(0x18FEF100, true));
            Assert.Equal(0x98FEF100u, Helpers.CreateMatch(0x18FEF100, false));
            Assert.Equal(0x98FEF100u, Helpers.CreateMask(0x18FEF100, true));
        }
    }

    public class Scv2ResponseTests
    {
        /// <summary>
        /// In each row the value sits big endian with its last byte at index 6: 0x7B is 123, 0x3039
        /// is 12345 in bytes 5 and 6, 0x0001E240 is 123456 in bytes 3 to 6, and 0xF6, 0xFC18 and
        /// 0xFFFE7960 are -10, -1000 and -100000.
        /// </summary>
        [Theory]
        [InlineData(ParameterResponse.E_PARAMETER_TYPE.E_UINT8, new byte[] { 0, 0, 0, 0, 0, 0, 0x7B, 0 }, "123")]
        [InlineData(ParameterResponse.E_PARAMETER_TYPE.E_UINT16, new byte[] { 0, 0, 0, 0, 0, 0x30, 0x39, 0 }, "12345")]
        [InlineData(ParameterResponse.E_PARAMETER_TYPE.E_UINT32, new byte[] { 0, 0, 0, 0x00, 0x01, 0xE2, 0x40, 0 }, "123456")]
        [InlineData(ParameterResponse.E_PARAMETER_TYPE.E_SINT8, new byte[] { 0, 0, 0, 0, 0, 0, 0xF6, 0 }, "-10")]
        [InlineData(ParameterResponse.E_PARAMETER_TYPE.E_SINT16, new byte[] { 0, 0, 0, 0, 0, 0xFC, 0x18, 0 }, "-1000")]
        [InlineData(ParameterResponse.E_PARAMETER_TYPE.E_SINT32, new byte[] { 0, 0, 0, 0xFF, 0xFE, 0x79, 0x60, 0 }, "-100000")]
        public void Parameter_DecodesMessageBytes_AndEncodesThemBack(ParameterResponse.E_PARAMETER_TYPE type, byte[] message, string value)
        {
            var parameter = new ParameterResponse { ParameterType = type, Data = message };
            var encoded = new byte[8];
            // GetData(encoded, 3) must rebuild the whole message, with the value at the same place
            // and all other bytes zero.
            parameter.GetData(encoded, 3);

            Assert.Equal(value, parameter.Value);
            Assert.Equal(message, encoded);
        }

        [Fact]
        public void Parameter_AppliesOffsetGainAndExponent_InBothGainModes()
        {
            // Raw 0x0064 is 100; the expected values fit (100 + 20) / 4 × 10 = 300 in the divided
            // mode and (100 + 20) × 4 / 10 = 48 with MultiplicativeGain.
            var message = new byte[] { 0, 0, 0, 0, 0, 0x00, 0x64, 0 };
            var divided = new ParameterResponse { ParameterType = ParameterResponse.E_PARAMETER_TYPE.E_UINT16, Offset = 20, Gain = 4, Exponent = 1, Data = message };
            var multiplied = new ParameterResponse { ParameterType = ParameterResponse.E_PARAMETER_TYPE.E_UINT16, Offset = 20, Gain = 4, MultiplicativeGain = true, Exponent = -1, Data = message };

            Assert.Equal("300", divided.Value);
            // Compared to six decimals, since scaling by 10 to the power -1 can leave a binary
            // rounding tail.
            Assert.Equal(48.0, double.Parse(multiplied.Value), 6);
            var encoded = new byte[8];
            // Encoding from the scaled value must give raw 100 back in both modes; encoded is
            // reused, so each write must fill the same bytes.
            divided.GetData(encoded, 3);
            Assert.Equal(message, encoded);
            multiplied.GetData(encoded, 3);
            Assert.Equal(message, encoded);

            // Raw 3 with exponent -1, a value of 0.3 with no offset or gain given, must encode
            // back to exactly 3.
            var tenths = new byte[] { 0, 0, 0, 0, 0, 0x00, 0x03, 0 };
            new ParameterResponse { ParameterType = ParameterResponse.E_PARAMETER_TYPE.E_UINT16, Exponent = -1, Data = tenths }.GetData(encoded, 3);
            Assert.Equal(tenths, encoded);
        }

        [Fact]
        public void Parameter_OfUnsupportedType_Throws()
        {
            var parameter = new ParameterResponse { ParameterType = ParameterResponse.E_PARAMETER_TYPE.E_STRING, Value = "1" };

            // E_STRING is rejected both when decoding through Data and when encoding through
            // GetData.
            Assert.Throws<Exception>(() => parameter.Data = new byte[8]);
            Assert.Throws<Exception>(() => parameter.GetData(new byte[8], 3));
        }

        [Fact]
        public void Text_IsAssembledAcrossPages_UpToItsNul_AndCopied()
        {
            // MessageSize 12 is larger than the three characters sent, so the NUL, not the size,
            // ends the text.
            var text = new TextResponse { MessageSize = 12, TextType = (E_TEXT_TYPE)2 };

            // The start index 1 skips the first byte, 9, so V and 8 are added; with no NUL yet,
            // the text is not valid.
            Assert.True(text.AddBytes(new byte[] { 9, (byte)'V', (byte)'8' }, 1));
            Assert.False(text.TextValid);
            // A copy taken mid-way keeps the bytes gathered so far and continues on its own, as
            // the later asserts on partial show.
            var partial = text.Copy();
            // The page adds '!', then the NUL ends the text; 0x55 after it is not taken, giving
            // V8!.
            Assert.True(text.AddBytes(new byte[] { (byte)'!', 0, 0x55 }, 0));
            Assert.Equal(("V8!", true), (text.Text, text.TextValid));
            Assert.True(partial.AddBytes(new byte[] { (byte)'!', 0, 0x55 }, 0));
            Assert.Equal(("V8!", (E_TEXT_TYPE)2, true), (partial.Text, partial.TextType, partial.AllBytesRecieved));

            var copy = text.Copy();
            Assert.NotSame(text, copy);
            // The copy is a new object with equal text, validity, size, status and flags.
            Assert.Equal((text.Text, text.TextValid, text.MessageSize, text.Status, text.StatusMessage, text.AllBytesRecieved), (copy.Text, copy.TextValid, copy.MessageSize, copy.Status, copy.StatusMessage, copy.AllBytesRecieved));
            // Reset clears both the validity and the all-received flag.
            text.Reset();
            Assert.Equal((false, false), (text.TextValid, text.AllBytesRecieved));
        }

        [Fact]
        public void Text_RefusesTooManyCharacters_AndAStartPastTheArray()
        {
            var text = new TextResponse { MessageSize = 2 };

            // Three characters against MessageSize 2 are refused, with Status false and this
            // message.
            Assert.False(text.AddBytes(new byte[] { (byte)'a', (byte)'b', (byte)'c' }, 0));
            Assert.Equal((false, "Too many characters received"), (text.Status, text.StatusMessage));
            // A start index of 3 is past the two-byte array and throws a plain Exception.
            Assert.Throws<Exception>(() => text.AddBytes(new byte[2], 3));
        }

        [Fact]
        public void FunctionParameterBytes_HoldTheParameterValue()
        {
            var function = new FunctionResponse { ParameterBytes = new byte[] { 1, 2, 3, 0x12, 0x34, 0x56, 0x78, 8 } };
            // As in the rows above, UINT32 reads bytes 3 to 6, here 0x12345678.
            var parameter = new ParameterResponse { ParameterType = ParameterResponse.E_PARAMETER_TYPE.E_UINT32, Data = function.ParameterBytes };

            Assert.Equal(0x12345678.ToString(), parameter.Value);
            // Only checks that these two lever values differ.
            Assert.NotEqual(Framework.Interfaces.Personality.E_MAPPEDLEVERS.Cruise, Framework.Interfaces.Personality.E_MAPPEDLEVERS.Invalid);
        }

        [Fact]
        public void ModuleName_IsParsedFromSixBytes_OnlySix()
        {
            // Byte 0 is expected as Manufacturer, byte 1 as FunctionalGroup_CAN_H, and bytes 2 to
            // 5 as ManufacturerHash.
            var name = new ModuleName(new byte[] { 0x11, 0x22, 0xA1, 0xB2, 0xC3, 0xD4 });

            Assert.Equal((0x11, 0x22), ((int)name.Manufacturer, (int)name.FunctionalGroup_CAN_H));
            Assert.Equal(new byte[] { 0xA1, 0xB2, 0xC3, 0xD4 }, name.ManufacturerHash);
            // Five bytes are refused with a plain Exception.
            Assert.Throws<Exception>(() => new ModuleName(new byte[5]));
        }
    }
}
