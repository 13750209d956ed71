/*
 * Checks the barcode parser against GS1-128 strings, EAN-8 and EAN-13 check digits,
 * separator-delimited internal codes and weight EAN-13 codes. Each test calls one BarcodeTools
 * method and compares the fields it fills, or expects null when the input is rejected.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace plusWeightCalculator.Tests
{
    public class BarcodeToolsTests
    {
        private readonly BarcodeTools tools = new BarcodeTools();

        public BarcodeToolsTests()
        {
            // Fixing the culture makes decimal parsing the same on every machine. The cs-CZ
            // culture uses a comma as its decimal separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
        }

        [Fact]
        public void ParseEAN128ReadsIdentifiersAndDates()
        {
            // Each piece is an identifier followed by its data, and "%" ends a variable-length
            // field. For 00 and 02, leading zeros are expected to be dropped. Day 00 in 15240200
            // means the last day of February 2024, which is the 29th. The last digit of 3103 sets
            // three decimals, so 001750 becomes 1.75, and 39221250 gives 1250/100 = 12.5.
            var info = tools.parseEAN128("00000000000123456789" + "0209501101530003" + "10LOT7%"
                + "15240200" + "17230400" + "3103001750" + "39221250%" + "21SER9");

            Assert.Equal("123456789", info.SSCC);
            Assert.Equal("9501101530003", info.GTINcontained);
            Assert.Equal("LOT7", info.batch);
            Assert.Equal(new DateTime(2024, 2, 29), info.bestbefore);
            Assert.Equal(new DateTime(2023, 4, 30), info.expiration);
            Assert.Equal(1.75, info.netto);
            Assert.Equal(12.5, info.priceUnit);
            Assert.Equal("SER9", info.serial);

            // 3000000012 is a count, 00000012 = 12. 3901995 has one decimal, so 995/10 = 99.5. The
            // 11 field is read but not asserted.
            info = tools.parseEAN128("0109501101530003" + "11240101" + "15251231" + "17240215" + "3000000012%"
                + "3901995%" + "240NOTE%" + "91AB%" + "92CD");

            Assert.Equal("9501101530003", info.GTIN);
            Assert.Equal(new DateTime(2025, 12, 31), info.bestbefore);
            Assert.Equal(new DateTime(2024, 2, 15), info.expiration);
            Assert.Equal(12, info.count);
            Assert.Equal(99.5, info.priceTotal);
            Assert.Equal("NOTE", info.note);
            Assert.Equal("AB", info.x91);
            Assert.Equal("CD", info.x92);

            // A 37 field with eight digits and no "%" must be consumed whole, so that 3103 after
            // it is still read as 1.75.
            Assert.Equal(1.75, tools.parseEAN128("0109501101530003" + "3700000005" + "3103001750").netto);

            // The same identifiers written in parentheses must parse like the plain form.
            info = tools.parseEAN128("(01)09501101530003(10)LOT7(3103)001750");
            Assert.Equal("9501101530003", info.GTIN);
            Assert.Equal("LOT7", info.batch);
            Assert.Equal(1.75, info.netto);
        }

        [Fact]
        public void ParseEAN128RejectsUnknownIdentifierAndPlainEan()
        {
            // One unknown identifier (89) makes the whole result null, even after a valid GTIN.
            Assert.Null(tools.parseEAN128("0109501101530003" + "89123456"));
            Assert.Null(tools.parseEAN128("5901234123457"));
        }

        [Fact]
        public void ChecksumsAndIsEAN()
        {
            // Alternating weights 1 and 3 on 590123412345: 17 + 22*3 = 83, and (10 - 3) % 10 = 7.
            // The 13-digit form ignores its last digit and gives the same result.
            Assert.Equal(7, BarcodeTools.getChecksumEAN13("590123412345"));
            Assert.Equal(7, BarcodeTools.getChecksumEAN13("5901234123450"));
            Assert.Equal(-1, BarcodeTools.getChecksumEAN13("59012341234A"));
            Assert.Equal(-1, BarcodeTools.getChecksumEAN13("59012341"));
            // EAN-8 uses weights 3,1 from the left: 27+6+9+8+15+0+21 = 86, check 4.
            Assert.Equal(4, BarcodeTools.getChecksumEAN8("9638507"));
            Assert.Equal(-1, BarcodeTools.getChecksumEAN8("963850A"));

            Assert.True(BarcodeTools.isEAN("96385074"));
            Assert.False(BarcodeTools.isEAN("96385075"));
            Assert.True(BarcodeTools.isEAN("5901234123457"));
            Assert.False(BarcodeTools.isEAN("5901234123458"));
            Assert.False(BarcodeTools.isEAN("590123412345"));
        }

        [Fact]
        public void ParseInternalCodeNeedsLeadingSeparator()
        {
            // The input must start with the separator. No third part leaves batch null.
            var info = tools.parseInternalCode("-8594000000001-1.25", "-");
            Assert.Equal("8594000000001", info.GTIN);
            Assert.Equal(1.25, info.netto);
            Assert.Null(info.batch);

            Assert.Null(tools.parseInternalCode("8594000000001-1.25", "-"));
        }

        [Fact]
        public void ParseWeightEAN13ChecksLengthAndPrefix()
        {
            // Weight codes start with 2. With 3 decimals, 01250 becomes 1.25.
            var info = tools.parseWeightEAN13("2123456012508", 3);
            Assert.Equal(1.25, info.netto);
            Assert.Equal("212345xH", info.GTIN);

            Assert.Null(tools.parseWeightEAN13("212345601250", 3));
            Assert.Null(tools.parseWeightEAN13("5901234123457", 3));
        }
    }
}
