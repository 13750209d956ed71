using System;
using System.Collections.Generic;
using System.Linq;

namespace plusWeightCalculator {
    /// <summary>
    /// Result of parsing one code; each field notes its GS1 AI. Defaults mean "not read": dates are
    /// MaxValue, netto and count are 1, strings are null or empty.
    /// </summary>
    public class Info128 {
        public string SSCC = null; //<remarks>00
        public string batch = null; //<remarks>10
        public string serial = null; //<remarks>21
        public int cntInfo = 0; //<remarks>37 - počet kusů na vedlejší položce
        public double priceUnit = 0; //<remarks>392 - jednotková cena
        public double priceTotal = 0; //<remarks>390 - celková cena
        public double netto=1; // <remarks>310
        public string GTIN = ""; //<remarks>01
        public string GTINcontained = ""; // <remarks>02
        public double count = 1; // <remarks> 30
        public DateTime expiration = DateTime.MaxValue; //<remarks>17
        public DateTime bestbefore = DateTime.MaxValue; //<remarks>15
        public string note = ""; //<remarks>240
        public string x91 = ""; //<remarks>91
        public string x92 = ""; //<remarks>92
    }

    public class BarcodeTools    {

        /// <summary>
        /// AI text mapped to the AI length plus the longest value length, e.g. "00" is 2 + 18 = 20
        /// and "310" is 3 + 1 + 6 = 10. Only the fallback branch of vytez reads it, to skip AIs it
        /// does not store.
        /// </summary>
        private Dictionary<string, int> EAN128prefixes = new Dictionary<string, int>();

        /// <summary>
        /// Add throws on a duplicate key, so each AI may be listed only once.
        /// </summary>
        public BarcodeTools            ()            {

            //<remarks>http://www.smallvillagecomputing.com/articles/exe/vfp_expandedupc128_integration.htm

            EAN128prefixes.Add("00" , 20); // - SSCC
            EAN128prefixes.Add("01" , 16); // - GTIN
            EAN128prefixes.Add("02" , 16); // - GTIN of units contained in a logistics unit with AI(37)
            EAN128prefixes.Add("10" , 22); // - Lot no 
            EAN128prefixes.Add("11" ,  8); // - Production date  YYMMDD
            EAN128prefixes.Add("12" ,  8); // - Due date  YYMMDD NULL
            EAN128prefixes.Add("13" ,  8); // - Packing date  YYMMDD
            EAN128prefixes.Add("15" ,  8); // - Best before date  YYMMDD 										 
            EAN128prefixes.Add("17" ,  8); // - Sell by date  YYMMDD
            EAN128prefixes.Add("20" ,  4); // - Variant
            EAN128prefixes.Add("21" , 23); // - Serial no.
            EAN128prefixes.Add("22" , 31); // - Special product identifier
            EAN128prefixes.Add("23" , 21); // - Lot
            EAN128prefixes.Add("240" ,33); // - Additional product identification assigned by the manufacturer
            EAN128prefixes.Add("241" ,33); // - Customer part number
            EAN128prefixes.Add("242" , 9); // - Made to Order Variation Number
            EAN128prefixes.Add("250" ,33); // - Secondary serial number
            EAN128prefixes.Add("251" ,33); // - Reference to source entity
            EAN128prefixes.Add("253" ,20); // - Global Document Type Identifier
            EAN128prefixes.Add("254" ,23); // - GLN Extension Component
            EAN128prefixes.Add("255" ,28); // - GCN
            EAN128prefixes.Add("30" , 10); // - Variable count
            EAN128prefixes.Add("310" ,10); // - Net weight(kg)
            EAN128prefixes.Add("311" ,10); // - Length (m)
            EAN128prefixes.Add("312" ,10); // - Width (m)
            EAN128prefixes.Add("313" ,10); // - Height (m)
            EAN128prefixes.Add("314" ,10); // - Area (sq m)
            EAN128prefixes.Add("315" ,10); // - Net volume (l)
            EAN128prefixes.Add("316" ,10); // - Net volume (m^3)
            EAN128prefixes.Add("320" ,10); // - Net weight (lb)
            EAN128prefixes.Add("321" ,10); // - Length (i)
            EAN128prefixes.Add("322" ,10); // - Length (f)
            EAN128prefixes.Add("323" ,10); // - Length (y)
            EAN128prefixes.Add("324" ,10); // - Width, diameter, or depth (i)
            EAN128prefixes.Add("325" ,10); // - Width, diameter, or depth (f)
            EAN128prefixes.Add("326" ,10); // - Width, diameter, or depth (y)
            EAN128prefixes.Add("327" ,10); // - Height (i)
            EAN128prefixes.Add("328" ,10); // - Height (f)
            EAN128prefixes.Add("329" ,10); // - Height (y)
            EAN128prefixes.Add("330" ,10); // - Gross weight(kg)
            EAN128prefixes.Add("331" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("332" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("333" ,10); // - Length or 1st dimension, metres, logistics 										 
            EAN128prefixes.Add("334" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("335" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("336" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("340" ,10); // - Gross weight(lb)
            EAN128prefixes.Add("341" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("342" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("343" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("344" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("345" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("346" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("347" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("348" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("349" ,10); // - Length or 1st dimension, metres, logistics
            EAN128prefixes.Add("350" ,10); // - Area (sq i)
            EAN128prefixes.Add("351" ,10); // - Area (sq f)
            EAN128prefixes.Add("352" ,10); // - Area (sq y)
            EAN128prefixes.Add("353" ,10); // - Area (sq i)
            EAN128prefixes.Add("354" ,10); // - Area (sq f)
            EAN128prefixes.Add("355" ,10); // - Area (sq y)
            EAN128prefixes.Add("356" ,10); // - Net weight (t)
            EAN128prefixes.Add("357" ,10); // - Net weight (oz)
            EAN128prefixes.Add("360" ,10); // - Net volume(q)
            EAN128prefixes.Add("361" ,10); // - Net volume(q)
            EAN128prefixes.Add("362" ,10); // - Net volume(q)
            EAN128prefixes.Add("363" ,10); // - Net volume(q)
            EAN128prefixes.Add("364" ,10); // - Net volume(q)										 
            EAN128prefixes.Add("365" ,10); // - Net volume(q)
            EAN128prefixes.Add("366" ,10); // - Net volume(q)
            EAN128prefixes.Add("367" ,10); // - Net volume(q)
            EAN128prefixes.Add("368" ,10); // - Net volume(q)
            EAN128prefixes.Add("369" ,10); // - Net volume(q)
            EAN128prefixes.Add("37"  ,10); // - Count of items contained in an logistics unit or Count in a box containing two items (PEPPOL value)
            EAN128prefixes.Add("390" ,19); // - Amount payable - single monetary area
            EAN128prefixes.Add("391" ,22); // - Amount payable with ISO currency code - single monetary area
            EAN128prefixes.Add("392" ,19); // - Amount payable for a variable measure trade item - single monetary area
            EAN128prefixes.Add("393" ,22); // - Amount payable with ISO currency code for a variable measure trade item - single monetary area
            EAN128prefixes.Add("400" ,33); // - Order number
            EAN128prefixes.Add("401" ,33); // - Global Identification number for consignment
            EAN128prefixes.Add("402" ,20); // - GINC - enables a shipper to assign a reference code to a consignment
            EAN128prefixes.Add("403" ,33); // - Routing code
            EAN128prefixes.Add("410" ,16); // - Deliver to GLN                                       
            EAN128prefixes.Add("411" ,16); // - Bill to GLN
            EAN128prefixes.Add("412" ,16); // - Purchase from GLN
            EAN128prefixes.Add("413" ,16); // - Deliver for GLN
            EAN128prefixes.Add("414" ,16); // - Physical location GLN
            EAN128prefixes.Add("420" ,23); // - Deliver to postal code
            EAN128prefixes.Add("421" ,18); // - Deliver to postal code with ISO country code 3-digit ISO country code + zip/postal code
            EAN128prefixes.Add("422" , 6); // - Country of origin
            EAN128prefixes.Add("423" ,18); // - Country of initial processing 3 digit country code within which first significant processing (e.g. slaughter, drying) occurred.
            EAN128prefixes.Add("424" , 6); // - Country of processing 3-digit ISO country code
            EAN128prefixes.Add("425" , 6); // - Country of disassembly 3-digit ISO country code within which last significant and substantial change of form (e.g. deboning) occurred prior to termination of component's life
            EAN128prefixes.Add("426" , 6); // - Country covering full process chain 3-digit ISO country code identifying country within which all components listed in syntax occurred, (at present applicable to seafood products only)
            EAN128prefixes.Add("7001", 17);// - NATO stock number
            EAN128prefixes.Add("7002", 34);// - UN/ECE meat carcass classification UN/ECE
            EAN128prefixes.Add("7003", 14);// - Expiration date and time (YYMMDDHHMM)
            EAN128prefixes.Add("7004",  8);// - Active potency
            EAN128prefixes.Add("703" , 34);// - (country code.3-digit ISO country code)
            EAN128prefixes.Add("8001", 18);// - Roll products-width, length, core diameter, direction, splices
            EAN128prefixes.Add("8002", 24);// - Cellular telephone identifier (GSM).
            EAN128prefixes.Add("8003", 34);// - Global Returnable Asset Identifier
            EAN128prefixes.Add("8004", 34);// - Global Individual Asset Identifier
            EAN128prefixes.Add("8005", 10);// - Price per unit of measure
            EAN128prefixes.Add("8006", 22);// - interchange DSp, Trade identification number
            EAN128prefixes.Add("8007", 34);// - Account number (IBAN)
            EAN128prefixes.Add("8008", 16);// - Date and time of production
            EAN128prefixes.Add("8018", 22);// - Global Service Relation Number to identify the relationship between the offering party and an other party
            EAN128prefixes.Add("8020", 29);//- Payment slip reference number
            EAN128prefixes.Add("8100", 10);//- Coupon extended code - NSC and offer code
            EAN128prefixes.Add("8101", 14);//- Coupon extended code - NSC, offer code and end of offer code
            EAN128prefixes.Add("8102",  6);//- Coupon extended code - NSC
            EAN128prefixes.Add("8110", 34);//- Coupon code identification for use in North America
            EAN128prefixes.Add("8200", 74);//- URL for product information
            EAN128prefixes.Add("90" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("91" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("92" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("93" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("94" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("95" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("96" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("97" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("98" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners
            EAN128prefixes.Add("99" , 32); // - Internal/mutually agreed variant Free text defined by GS1 US for internal use or between trading partners

        }

        /// <summary>
        /// Reads a GS1-128 string with AIs in brackets or run together. Any unknown AI or any
        /// exception (value too short, invalid date, non-digit number) returns null, so a partly
        /// read result is never returned.
        /// </summary>
        public Info128 parseEAN128(string data)        {

            // A string whose last digit is a valid EAN-8 or EAN-13 check digit is refused, so
            // plain product codes are not read as AI data.
            if (isEAN(data)) return null;
            if (data.Length < 8) return null;

            Info128 info = new Info128();

            try
            {
                // Each "(" starts a new piece, so "(01)...(310)..." gives one piece per bracketed
                // AI, while AIs written without brackets stay together in one piece. A '%' already
                // present in the data splits here as well. Data that begins with "(" yields an
                // empty first piece, which the while loop skips.
                string[] arr = data.Replace("(", "%(").Split(new char[] { '%' });
                foreach (var item in arr)
                {
                    string item2 = item;
                    while (item2.Length > 0)
                    {
                        //<remark>preskakuje explicitni suffixy zpusobene mezerami ve skenu
                        if (item2.StartsWith("(")) 
                        {
                            item2 = item2.Substring(1);
                            // Removes the brackets around the AI, so "(01)0400..." continues as
                            // "010400...". A "(" without a later ")" makes Substring throw, which
                            // lands in the catch and returns null.
                            item2 = item2.Substring(0, item2.IndexOf(")")) + item2.Substring(item2.IndexOf(")") + 1);
                        }
                        if (!vytez(item2, out item2,info)) return null;
                    }
                }

                return info;

            }
            catch
            {
                return null;//nezvladl jsem namapovat prefix
            }
       }

        /// <summary>
        /// Reads "&lt;sep&gt;GTIN&lt;sep&gt;weight[&lt;sep&gt;batch]". Data not starting with the
        /// separator gives null, and so does a missing or non-numeric weight.
        /// </summary>
        public Info128 parseInternalCode(string data, string interniOddelovac)
        {

            if (!data.StartsWith(interniOddelovac)) return null;

            Info128 info = new Info128();

            try
            {
                // Every char of the separator splits on its own. Because data starts with the
                // separator, arr[0] is empty and the fields start at arr[1].
                string[] arr = data.Split(interniOddelovac.ToCharArray());
                info.GTINcontained = info.GTIN = arr[1];
                // '.' becomes ',' so the weight parses under a culture with a decimal comma.
                // "-12345-1.250-A7" gives GTIN 12345, netto 1.25, and batch and serial A7.
                info.netto = double.Parse(arr[2].Replace('.', ','));
                info.count = info.netto;
                if (arr.Length>3) {
                    info.batch = info.serial = arr[3];
                }

                return info;

            }
            catch
            {
                return null;
            }            

        }

        /// <summary>
        /// Weight EAN-13 from the range starting with 2: the five chars at 0-based positions 7 to
        /// 11 are the weight and the check digit is not verified. With numDecimal 3,
        /// "2123456012345" gives "01234", which is 1.234. Non-digits there make double.Parse throw
        /// out of this method.
        /// </summary>
        public Info128 parseWeightEAN13(string data, int numDecimal)        {
            if (data.Length != 13) return null;
            if (!data.StartsWith("2")) return null;

            Info128 info = new Info128();
            info.netto = double.Parse(data.Substring(7, 5)) / Math.Pow(10, numDecimal);
            // Only the first six digits plus a fixed marker are kept, so every weight of one item
            // gets the same GTIN.
            info.GTIN = data.Substring(0, 6) + "xH";
            return info;
        }

        /// <summary>
        /// Get checksum for EAN13 - last digit valid
        /// </summary>
        /// <returns>calculated checksum -> to be compared with last digit</returns>
        /// <remarks>http://www.kodytypu.cz/ean.html</remarks>
        public static int getChecksumEAN13(string data)        {
            
            // The check digit comes from the first 12 digits; a 13th char is only tested for being
            // a digit. Chars 48 to 57 are '0' to '9'; anything else, or a wrong length, gives -1.
            if (data.Length != 12 && data.Length != 13) return -1;

            for (int i = 0; i < data.Length; i++) {
                if (data[i] < 48 || data[i] > 57) return -1;
            }

            int cSum = 0;
            int cDig;

            for (int i = 11; i >= 0; i--)            {
                cDig = data[i] - 48;

                // Even 0-based positions weigh 1 and odd positions weigh 3. For "400638133393": 20
                // + 3 × 23 = 89, 89 % 10 = 9, check digit 10 - 9 = 1.
                if ((i % 2) == 0) 
                    cSum += cDig;
                else 
                    cSum += cDig*3;
            }

            // A remainder of 0 gives 0, not 10, so a valid result is always one digit.
            int cDelta = (cSum % 10);
            if (cDelta != 0) 
                return 10 - cDelta;
            else return 0;
        }

        /// <summary>
        /// Get checksum for EAN8 - last digit valid
        /// </summary>
        /// <returns>calculated checksum -> to be compared with last digit</returns>
        /// <remarks>http://www.kodytypu.cz/ean.html</remarks>
        public static int getChecksumEAN8(string data)
        {
            // Uses the first 7 digits, weighted the other way from EAN-13: even positions ×3, odd
            // ×1. For "9638507": 3 × 24 + 14 = 86, check digit 4.
            if (data.Length != 7 && data.Length != 8) return -1;
            for (int i = 0; i < data.Length; i++) {
                if (data[i] < 48 || data[i] > 57) return -1;
            }

            int cSum = 0;
            int cDig;

            for (int i = 6; i >= 0; i--)
            {
                cDig = data[i] - 48;

                if ((i % 2) == 1)
                    cSum += cDig;
                else
                    cSum += cDig * 3;
            }

            int cDelta = (cSum % 10);
            if (cDelta != 0)
                return 10 - cDelta;
            else return 0;
        }

        /// <summary>
        /// True only for 8 or 13 chars whose last char equals the computed check digit as text.
        /// </summary>
        public static bool isEAN(string data)
        {
            if (data.Length != 8 && data.Length != 13) return false;
            if (data.Length == 8) {
                return (data[7] == getChecksumEAN8(data).ToString()[0]);
            } else if (data.Length == 13){
                return (data[12] == getChecksumEAN13(data).ToString()[0]);
            }
            return false;
        }

        /// <summary>
        /// Takes one AI and its value off the front of seq and returns the rest in seqOut. Every
        /// branch that returns true leaves seqOut shorter than seq; a branch that did not would
        /// keep the while loop in parseEAN128 running forever. An AI not handled here and not in
        /// the table returns false with seq unchanged, and that fails the whole parse.
        /// </summary>
        private bool vytez(string seq, out string seqOut, Info128 info)
        {
            if (seq.StartsWith("240")){
                // The note holds at most 30 chars; anything after them stays for the next AI.
                if (seq.Length>33) info.note = seq.Substring(3,30); else info.note = seq.Substring(3);
                if (seq.Length > 33) seqOut = seq.Substring(33); else seqOut = "";
                return true;
			}
            else if (seq.StartsWith("91"))
            {
                if (seq.Length > 32) info.x91 = seq.Substring(2, 30); else info.x91 = seq.Substring(2);
                if (seq.Length > 32) seqOut = seq.Substring(32); else seqOut = "";
                return true;
            }
            else if (seq.StartsWith("92"))
            {
                if (seq.Length > 32) info.x92 = seq.Substring(2, 30); else info.x92 = seq.Substring(2);
                if (seq.Length > 32) seqOut = seq.Substring(32); else seqOut = "";
                return true;
            }
            else if (seq.StartsWith("00")){
                // The SSCC is 18 digits; leading zeros are dropped from the stored value.
                info.SSCC = seq.Substring(2, 18).TrimStart('0');
                seqOut = seq.Substring(20);
                return true;
            } else if (seq.StartsWith("01")){
                // The 14-digit GTIN loses its leading zeros, so "01" + "04006381333931" stores
                // "4006381333931".
                info.GTIN = seq.Substring(2, 14).TrimStart('0');
                seqOut = seq.Substring(16);
                return true;
            } else if (seq.StartsWith("02")){
                info.GTINcontained = seq.Substring(2, 14).TrimStart('0');
                seqOut = seq.Substring(16);
                return true;
            } else if (seq.StartsWith("15")){
                string d = seq.Substring(2, 6);
                // Day "00" stands for the last day of the month: the day is set to 01 so the date
                // parses, then replaced by DaysInMonth, e.g. the 29th for a leap-year February.
                // The two-digit year is expanded by the invariant culture's calendar.
                if (d.EndsWith("00"))            {
                    d = d.Substring(0,4) + "01";
                    var dtx = DateTime.ParseExact(d, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                    info.bestbefore = new DateTime(dtx.Year, dtx.Month, DateTime.DaysInMonth(dtx.Year, dtx.Month));
                } 
                else
                    info.bestbefore = DateTime.ParseExact(d, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                seqOut = seq.Substring(8);
                return true;
            } else if (seq.StartsWith("17")){
                string d = seq.Substring(2, 6);
                if (d.EndsWith("00"))
                {
                    // Same day "00" rule as AI 15.
                    d = d.Substring(0, 4) + "01";
                    var dtx = DateTime.ParseExact(d, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                    info.expiration = new DateTime(dtx.Year, dtx.Month, DateTime.DaysInMonth(dtx.Year, dtx.Month));
                }
                else
                    info.expiration = DateTime.ParseExact(d, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                seqOut = seq.Substring(8);
                return true;
            } else if (seq.StartsWith("310")){
                // The fourth AI digit is the number of decimals: "3103001250" has 3 decimals and
                // value "001250", which is 1.25.
                int decPlaces = int.Parse(seq.Substring(3,1));
                string w = seq.Substring(4,6);
                info.netto = double.Parse(w) / Math.Pow(10,decPlaces);
                seqOut = seq.Substring(10);
                return true;
            } else if (seq.StartsWith("390")){
                // The amount is all the text after the decimal digit, e.g. "39221250" gives 12.5.
                int decPlaces = int.Parse(seq.Substring(3,1));
                string w = seq.Substring(4);
                info.priceTotal = double.Parse(w) / Math.Pow(10,decPlaces);
                if (seq.Length > 15) seqOut = seq.Substring(15); else seqOut = "";
                return true;
            } else if (seq.StartsWith("392")){
                int decPlaces = int.Parse(seq.Substring(3,1));
                string w = seq.Substring(4);
                info.priceUnit = double.Parse(w) / Math.Pow(10,decPlaces);
                if (seq.Length > 15) seqOut = seq.Substring(15); else seqOut = "";
                return true;
			} else if (seq.StartsWith("10")){
                // The batch holds at most 20 chars; a shorter one runs to the end of its piece.
                if (seq.Length>22) info.batch = seq.Substring(2, 20); else info.batch = seq.Substring(2);
                if (seq.Length > 22) seqOut = seq.Substring(22); else seqOut = "";
                return true;
			} else if (seq.StartsWith("21")){
				if (seq.Length>22) info.serial = seq.Substring(2, 20); else info.serial = seq.Substring(2);
                if (seq.Length > 22) seqOut = seq.Substring(22); else seqOut = "";
                return true;
			} else if (seq.StartsWith("30")){
                // Up to 8 digits. AI 30 and AI 37 both write count.
                if (seq.Length>10) info.count = double.Parse(seq.Substring(2, 8)); else info.count = double.Parse(seq.Substring(2));
				if (seq.Length > 10) seqOut = seq.Substring(10); else seqOut = "";
                return true;
			} else if (seq.StartsWith("37")){
                if (seq.Length>10) info.count = double.Parse(seq.Substring(2, 8)); else info.count = double.Parse(seq.Substring(2));
				if (seq.Length > 10) seqOut = seq.Substring(10); else seqOut = "";
                return true;
			} else {
                // Any other listed AI is skipped without storing its value. The cut is always at
                // the table length, so a variable-length value shorter than its maximum needs the
                // next AI to follow in brackets to stay separate. No key is the start of another
                // key, so at most one StartsWith can match and enumeration order does not matter;
                // a new key must keep that rule.
                foreach (KeyValuePair<string, int> it in EAN128prefixes) {
                    if (seq.StartsWith(it.Key)) {

                        if (seq.Length > it.Value)
                            seqOut = seq.Substring(it.Value);
                        else 
                            seqOut = "";
                        return true;
                    }
                }
            }

            // seqOut must be assigned on every path; on failure it is the unchanged input.
            seqOut = seq;
            return false;
        }
    }
}
