/*
 * Serves the add-in's texts through numbered static accessors that share one byte array and one
 * string cache. Before any accessor can run, the static constructor rewrites the whole array in
 * place, XORing each byte with its own index and the constant 170, which leaves plain UTF-8. Each
 * accessor checks its own cache slot. On a miss it hands Decode a fixed byte slice, and Decode
 * turns that slice into a string, stores it in the same slot and returns it. Slices lie end to
 * end, each starting where the one before it ends. The offsets and counts must therefore stay in
 * step with the array's layout and with the cache size of 324.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace App.Strings
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class StringDecoder
	{
		/// <summary>
		/// Reads count bytes from the already unmasked table, starting at offset, decodes them as
		/// UTF-8, stores the result in CachedStrings at index and returns it. Offsets and counts
		/// are in bytes, not characters: multi-byte sequences give a string shorter than count, and
		/// bytes that are not valid UTF-8 come back as U+FFFD replacement characters rather than as
		/// an exception. If offset plus count runs past the array's end, GetString throws
		/// ArgumentOutOfRangeException and nothing is cached.
		/// </summary>
		private static string Decode(int index, int offset, int count)
		{
			// The slice is not checked against its neighbours. A wrong offset silently decodes
			// bytes that belong to another text, and only a slice that falls outside the array
			// raises an error.
			string @string = Encoding.UTF8.GetString(StringDecoder.EncryptedBytes, offset, count);
			// Storing before returning lets later calls of the same accessor skip decoding. If two
			// threads make the first call at the same moment, each may decode and store an equal
			// string, and the later store replaces the earlier one.
			StringDecoder.CachedStrings[index] = @string;
			return @string;
		}

		/// <summary>
		/// Slot 0 uses a count of zero, so GetString reads no bytes, and this slice shares offset 0
		/// with Text1 without taking any of Text1's bytes.
		/// </summary>
		public static string Text0()
		{
			// The ?? falls through only while the slot is still null, so a stored result of any
			// length is returned as is on later calls without touching the table.
			return StringDecoder.CachedStrings[0] ?? StringDecoder.Decode(0, 0, 0);
		}

		/// <summary>
		/// Covers bytes 0 to 30; 0 + 31 = 31 is exactly where Text2 begins. Every accessor keeps
		/// this chain, so changing one count means every later offset must shift by the same
		/// amount.
		/// </summary>
		public static string Text1()
		{
			// After the first call this is one array read and one null check, and it returns the
			// same string instance every time, because no member here ever resets a slot.
			return StringDecoder.CachedStrings[1] ?? StringDecoder.Decode(1, 0, 31);
		}

		/// <summary>
		/// Covers bytes 31 to 41; 31 + 11 = 42 is the offset of Text3.
		/// </summary>
		public static string Text2()
		{
			return StringDecoder.CachedStrings[2] ?? StringDecoder.Decode(2, 31, 11);
		}

		/// <summary>
		/// The first argument must equal this method's own number and must be unique. If two
		/// accessors shared slot 3, whichever ran first would fill it, and the other would then
		/// return the wrong text from the cache.
		/// </summary>
		public static string Text3()
		{
			return StringDecoder.CachedStrings[3] ?? StringDecoder.Decode(3, 42, 1);
		}

		/// <summary>
		/// Covers bytes 43 to 65; 43 + 23 = 66 is where the single-byte slice of Text5 sits.
		/// </summary>
		public static string Text4()
		{
			return StringDecoder.CachedStrings[4] ?? StringDecoder.Decode(4, 43, 23);
		}

		/// <summary>
		/// A one-byte slice at 66 always decodes to exactly one char: a byte below 128 maps to
		/// itself, and any other lone byte becomes U+FFFD.
		/// </summary>
		public static string Text5()
		{
			return StringDecoder.CachedStrings[5] ?? StringDecoder.Decode(5, 66, 1);
		}

		/// <summary>
		/// Covers bytes 67 to 90; 67 + 24 = 91 starts Text7.
		/// </summary>
		public static string Text6()
		{
			return StringDecoder.CachedStrings[6] ?? StringDecoder.Decode(6, 67, 24);
		}

		/// <summary>
		/// Two bytes, 91 and 92, give either one char, if they form one two-byte UTF-8 sequence, or
		/// two chars, so the string length need not equal the count.
		/// </summary>
		public static string Text7()
		{
			return StringDecoder.CachedStrings[7] ?? StringDecoder.Decode(7, 91, 2);
		}

		/// <summary>
		/// Covers bytes 93 to 113; 93 + 21 = 114 starts Text9.
		/// </summary>
		public static string Text8()
		{
			return StringDecoder.CachedStrings[8] ?? StringDecoder.Decode(8, 93, 21);
		}

		/// <summary>
		/// Four bytes, 114 to 117. String.Length counts UTF-16 code units, so a single four-byte
		/// UTF-8 sequence would come back as two chars forming a surrogate pair; the byte count and
		/// Length therefore cannot stand in for each other.
		/// </summary>
		public static string Text9()
		{
			return StringDecoder.CachedStrings[9] ?? StringDecoder.Decode(9, 114, 4);
		}

		/// <summary>
		/// Covers bytes 118 to 140; 118 + 23 = 141 starts Text11.
		/// </summary>
		public static string Text10()
		{
			return StringDecoder.CachedStrings[10] ?? StringDecoder.Decode(10, 118, 23);
		}

		public static string Text11()
		{
			return StringDecoder.CachedStrings[11] ?? StringDecoder.Decode(11, 141, 12);
		}

		/// <summary>
		/// Covers bytes 153 to 168 and ends just before byte 169, where Text13 starts.
		/// </summary>
		public static string Text12()
		{
			return StringDecoder.CachedStrings[12] ?? StringDecoder.Decode(12, 153, 16);
		}

		/// <summary>
		/// Covers bytes 169 to 177. Byte 170 has the mask 170 XOR 170 = 0, so the static
		/// constructor leaves that one byte exactly as it was stored.
		/// </summary>
		public static string Text13()
		{
			return StringDecoder.CachedStrings[13] ?? StringDecoder.Decode(13, 169, 9);
		}

		public static string Text14()
		{
			return StringDecoder.CachedStrings[14] ?? StringDecoder.Decode(14, 178, 10);
		}

		/// <summary>
		/// Covers bytes 188 to 217; 188 + 30 = 218 starts Text16.
		/// </summary>
		public static string Text15()
		{
			return StringDecoder.CachedStrings[15] ?? StringDecoder.Decode(15, 188, 30);
		}

		public static string Text16()
		{
			return StringDecoder.CachedStrings[16] ?? StringDecoder.Decode(16, 218, 7);
		}

		public static string Text17()
		{
			return StringDecoder.CachedStrings[17] ?? StringDecoder.Decode(17, 225, 8);
		}

		/// <summary>
		/// Covers bytes 233 to 237; 233 + 5 = 238 starts Text19.
		/// </summary>
		public static string Text18()
		{
			return StringDecoder.CachedStrings[18] ?? StringDecoder.Decode(18, 233, 5);
		}

		public static string Text19()
		{
			return StringDecoder.CachedStrings[19] ?? StringDecoder.Decode(19, 238, 7);
		}

		public static string Text20()
		{
			return StringDecoder.CachedStrings[20] ?? StringDecoder.Decode(20, 245, 6);
		}

		/// <summary>
		/// Covers bytes 251 to 257, across the point where the mask cycle restarts: byte 255 was
		/// unmasked with 255 XOR 170 = 85, while byte 256 uses the low byte 0 and so the mask 170,
		/// the same as byte 0.
		/// </summary>
		public static string Text21()
		{
			return StringDecoder.CachedStrings[21] ?? StringDecoder.Decode(21, 251, 7);
		}

		/// <summary>
		/// Covers bytes 258 to 293; 258 + 36 = 294 starts Text23.
		/// </summary>
		public static string Text22()
		{
			return StringDecoder.CachedStrings[22] ?? StringDecoder.Decode(22, 258, 36);
		}

		public static string Text23()
		{
			return StringDecoder.CachedStrings[23] ?? StringDecoder.Decode(23, 294, 39);
		}

		/// <summary>
		/// Covers bytes 333 to 372; 333 + 40 = 373 starts Text25.
		/// </summary>
		public static string Text24()
		{
			return StringDecoder.CachedStrings[24] ?? StringDecoder.Decode(24, 333, 40);
		}

		public static string Text25()
		{
			return StringDecoder.CachedStrings[25] ?? StringDecoder.Decode(25, 373, 9);
		}

		public static string Text26()
		{
			return StringDecoder.CachedStrings[26] ?? StringDecoder.Decode(26, 382, 28);
		}

		/// <summary>
		/// Covers bytes 410 to 433. Byte 426 is 170 + 256, so its low byte is 170 and its mask is
		/// again 0, just like byte 170.
		/// </summary>
		public static string Text27()
		{
			return StringDecoder.CachedStrings[27] ?? StringDecoder.Decode(27, 410, 24);
		}

		public static string Text28()
		{
			return StringDecoder.CachedStrings[28] ?? StringDecoder.Decode(28, 434, 10);
		}

		public static string Text29()
		{
			return StringDecoder.CachedStrings[29] ?? StringDecoder.Decode(29, 444, 27);
		}

		/// <summary>
		/// A single byte at 471, decoded to exactly one char.
		/// </summary>
		public static string Text30()
		{
			return StringDecoder.CachedStrings[30] ?? StringDecoder.Decode(30, 471, 1);
		}

		/// <summary>
		/// The longest slice: 564 bytes, 472 to 1035, so the mask runs through all 256 values more
		/// than twice inside it. For example, byte 1000 has the low byte 232 and the mask 232 XOR
		/// 170 = 66. The string is built only on the first call and then kept.
		/// </summary>
		public static string Text31()
		{
			return StringDecoder.CachedStrings[31] ?? StringDecoder.Decode(31, 472, 564);
		}

		/// <summary>
		/// Starts at 1036 = 472 + 564, directly after the long slice of Text31, and covers 33 bytes
		/// up to 1068.
		/// </summary>
		public static string Text32()
		{
			return StringDecoder.CachedStrings[32] ?? StringDecoder.Decode(32, 1036, 33);
		}

		public static string Text33()
		{
			return StringDecoder.CachedStrings[33] ?? StringDecoder.Decode(33, 1069, 4);
		}

		/// <summary>
		/// Covers bytes 1073 to 1110; 1073 + 38 = 1111 is the single byte of Text35.
		/// </summary>
		public static string Text34()
		{
			return StringDecoder.CachedStrings[34] ?? StringDecoder.Decode(34, 1073, 38);
		}

		/// <summary>
		/// A single byte at 1111; the next slice starts at 1112.
		/// </summary>
		public static string Text35()
		{
			return StringDecoder.CachedStrings[35] ?? StringDecoder.Decode(35, 1111, 1);
		}

		public static string Text36()
		{
			return StringDecoder.CachedStrings[36] ?? StringDecoder.Decode(36, 1112, 32);
		}

		/// <summary>
		/// Two bytes, 1144 and 1145, so one or two chars.
		/// </summary>
		public static string Text37()
		{
			return StringDecoder.CachedStrings[37] ?? StringDecoder.Decode(37, 1144, 2);
		}

		public static string Text38()
		{
			return StringDecoder.CachedStrings[38] ?? StringDecoder.Decode(38, 1146, 27);
		}

		/// <summary>
		/// Covers bytes 1173 to 1216; 1173 + 44 = 1217 starts Text40.
		/// </summary>
		public static string Text39()
		{
			return StringDecoder.CachedStrings[39] ?? StringDecoder.Decode(39, 1173, 44);
		}

		public static string Text40()
		{
			return StringDecoder.CachedStrings[40] ?? StringDecoder.Decode(40, 1217, 36);
		}

		public static string Text41()
		{
			return StringDecoder.CachedStrings[41] ?? StringDecoder.Decode(41, 1253, 43);
		}

		public static string Text42()
		{
			return StringDecoder.CachedStrings[42] ?? StringDecoder.Decode(42, 1296, 34);
		}

		/// <summary>
		/// Covers bytes 1330 to 1346; 1330 + 17 = 1347 starts Text44.
		/// </summary>
		public static string Text43()
		{
			return StringDecoder.CachedStrings[43] ?? StringDecoder.Decode(43, 1330, 17);
		}

		/// <summary>
		/// Covers bytes 1347 to 1392, 46 bytes ending just before 1393.
		/// </summary>
		public static string Text44()
		{
			return StringDecoder.CachedStrings[44] ?? StringDecoder.Decode(44, 1347, 46);
		}

		public static string Text45()
		{
			return StringDecoder.CachedStrings[45] ?? StringDecoder.Decode(45, 1393, 36);
		}

		public static string Text46()
		{
			return StringDecoder.CachedStrings[46] ?? StringDecoder.Decode(46, 1429, 31);
		}

		public static string Text47()
		{
			return StringDecoder.CachedStrings[47] ?? StringDecoder.Decode(47, 1460, 36);
		}

		/// <summary>
		/// Covers bytes 1496 to 1539; 1496 + 44 = 1540 starts Text49.
		/// </summary>
		public static string Text48()
		{
			return StringDecoder.CachedStrings[48] ?? StringDecoder.Decode(48, 1496, 44);
		}

		public static string Text49()
		{
			return StringDecoder.CachedStrings[49] ?? StringDecoder.Decode(49, 1540, 45);
		}

		public static string Text50()
		{
			return StringDecoder.CachedStrings[50] ?? StringDecoder.Decode(50, 1585, 41);
		}

		public static string Text51()
		{
			return StringDecoder.CachedStrings[51] ?? StringDecoder.Decode(51, 1626, 26);
		}

		/// <summary>
		/// Text52 and Text53 are both 47 bytes long: 1652 to 1698, then 1699 to 1745.
		/// </summary>
		public static string Text52()
		{
			return StringDecoder.CachedStrings[52] ?? StringDecoder.Decode(52, 1652, 47);
		}

		public static string Text53()
		{
			return StringDecoder.CachedStrings[53] ?? StringDecoder.Decode(53, 1699, 47);
		}

		/// <summary>
		/// Two bytes, 1746 and 1747; 1746 + 2 = 1748 starts Text55.
		/// </summary>
		public static string Text54()
		{
			return StringDecoder.CachedStrings[54] ?? StringDecoder.Decode(54, 1746, 2);
		}

		public static string Text55()
		{
			return StringDecoder.CachedStrings[55] ?? StringDecoder.Decode(55, 1748, 20);
		}

		public static string Text56()
		{
			return StringDecoder.CachedStrings[56] ?? StringDecoder.Decode(56, 1768, 15);
		}

		public static string Text57()
		{
			return StringDecoder.CachedStrings[57] ?? StringDecoder.Decode(57, 1783, 22);
		}

		public static string Text58()
		{
			return StringDecoder.CachedStrings[58] ?? StringDecoder.Decode(58, 1805, 11);
		}

		public static string Text59()
		{
			return StringDecoder.CachedStrings[59] ?? StringDecoder.Decode(59, 1816, 17);
		}

		/// <summary>
		/// Covers bytes 1833 to 1848; 1833 + 16 = 1849 starts Text61.
		/// </summary>
		public static string Text60()
		{
			return StringDecoder.CachedStrings[60] ?? StringDecoder.Decode(60, 1833, 16);
		}

		public static string Text61()
		{
			return StringDecoder.CachedStrings[61] ?? StringDecoder.Decode(61, 1849, 23);
		}

		public static string Text62()
		{
			return StringDecoder.CachedStrings[62] ?? StringDecoder.Decode(62, 1872, 12);
		}

		public static string Text63()
		{
			return StringDecoder.CachedStrings[63] ?? StringDecoder.Decode(63, 1884, 18);
		}

		/// <summary>
		/// Covers bytes 1902 to 1946; 1902 + 45 = 1947 starts Text65.
		/// </summary>
		public static string Text64()
		{
			return StringDecoder.CachedStrings[64] ?? StringDecoder.Decode(64, 1902, 45);
		}

		public static string Text65()
		{
			return StringDecoder.CachedStrings[65] ?? StringDecoder.Decode(65, 1947, 6);
		}

		public static string Text66()
		{
			return StringDecoder.CachedStrings[66] ?? StringDecoder.Decode(66, 1953, 9);
		}

		public static string Text67()
		{
			return StringDecoder.CachedStrings[67] ?? StringDecoder.Decode(67, 1962, 12);
		}

		public static string Text68()
		{
			return StringDecoder.CachedStrings[68] ?? StringDecoder.Decode(68, 1974, 8);
		}

		public static string Text69()
		{
			return StringDecoder.CachedStrings[69] ?? StringDecoder.Decode(69, 1982, 8);
		}

		/// <summary>
		/// Two bytes, 1990 and 1991, so one or two chars.
		/// </summary>
		public static string Text70()
		{
			return StringDecoder.CachedStrings[70] ?? StringDecoder.Decode(70, 1990, 2);
		}

		public static string Text71()
		{
			return StringDecoder.CachedStrings[71] ?? StringDecoder.Decode(71, 1992, 13);
		}

		public static string Text72()
		{
			return StringDecoder.CachedStrings[72] ?? StringDecoder.Decode(72, 2005, 23);
		}

		public static string Text73()
		{
			return StringDecoder.CachedStrings[73] ?? StringDecoder.Decode(73, 2028, 20);
		}

		/// <summary>
		/// Starts at 2048 = 8 × 256. Its first byte has the low byte 0 and so the mask 170, the
		/// same as byte 0 of the whole table.
		/// </summary>
		public static string Text74()
		{
			return StringDecoder.CachedStrings[74] ?? StringDecoder.Decode(74, 2048, 21);
		}

		/// <summary>
		/// 135 bytes, 2069 to 2203. The first byte has the low byte 21 (2069 − 2048), so the
		/// constructor XORs it with 21 XOR 170 = 191.
		/// </summary>
		public static string Text75()
		{
			return StringDecoder.CachedStrings[75] ?? StringDecoder.Decode(75, 2069, 135);
		}

		/// <summary>
		/// Covers bytes 2204 to 2320; 2204 + 117 = 2321 starts Text77.
		/// </summary>
		public static string Text76()
		{
			return StringDecoder.CachedStrings[76] ?? StringDecoder.Decode(76, 2204, 117);
		}

		/// <summary>
		/// 151 bytes, 2321 to 2471; 2321 + 151 = 2472 starts Text78.
		/// </summary>
		public static string Text77()
		{
			return StringDecoder.CachedStrings[77] ?? StringDecoder.Decode(77, 2321, 151);
		}

		/// <summary>
		/// Covers bytes 2472 to 2479, directly after the 151-byte slice of Text77.
		/// </summary>
		public static string Text78()
		{
			return StringDecoder.CachedStrings[78] ?? StringDecoder.Decode(78, 2472, 8);
		}

		public static string Text79()
		{
			return StringDecoder.CachedStrings[79] ?? StringDecoder.Decode(79, 2480, 19);
		}

		public static string Text80()
		{
			return StringDecoder.CachedStrings[80] ?? StringDecoder.Decode(80, 2499, 17);
		}

		public static string Text81()
		{
			return StringDecoder.CachedStrings[81] ?? StringDecoder.Decode(81, 2516, 20);
		}

		public static string Text82()
		{
			return StringDecoder.CachedStrings[82] ?? StringDecoder.Decode(82, 2536, 14);
		}

		public static string Text83()
		{
			return StringDecoder.CachedStrings[83] ?? StringDecoder.Decode(83, 2550, 15);
		}

		public static string Text84()
		{
			return StringDecoder.CachedStrings[84] ?? StringDecoder.Decode(84, 2565, 16);
		}

		public static string Text85()
		{
			return StringDecoder.CachedStrings[85] ?? StringDecoder.Decode(85, 2581, 20);
		}

		public static string Text86()
		{
			return StringDecoder.CachedStrings[86] ?? StringDecoder.Decode(86, 2601, 13);
		}

		public static string Text87()
		{
			return StringDecoder.CachedStrings[87] ?? StringDecoder.Decode(87, 2614, 16);
		}

		/// <summary>
		/// Covers bytes 2630 to 2663; 2630 + 34 = 2664 starts Text89.
		/// </summary>
		public static string Text88()
		{
			return StringDecoder.CachedStrings[88] ?? StringDecoder.Decode(88, 2630, 34);
		}

		public static string Text89()
		{
			return StringDecoder.CachedStrings[89] ?? StringDecoder.Decode(89, 2664, 31);
		}

		public static string Text90()
		{
			return StringDecoder.CachedStrings[90] ?? StringDecoder.Decode(90, 2695, 37);
		}

		public static string Text91()
		{
			return StringDecoder.CachedStrings[91] ?? StringDecoder.Decode(91, 2732, 9);
		}

		/// <summary>
		/// Covers bytes 2741 to 2745; 2741 + 5 = 2746 starts Text93.
		/// </summary>
		public static string Text92()
		{
			return StringDecoder.CachedStrings[92] ?? StringDecoder.Decode(92, 2741, 5);
		}

		public static string Text93()
		{
			return StringDecoder.CachedStrings[93] ?? StringDecoder.Decode(93, 2746, 10);
		}

		public static string Text94()
		{
			return StringDecoder.CachedStrings[94] ?? StringDecoder.Decode(94, 2756, 11);
		}

		public static string Text95()
		{
			return StringDecoder.CachedStrings[95] ?? StringDecoder.Decode(95, 2767, 8);
		}

		public static string Text96()
		{
			return StringDecoder.CachedStrings[96] ?? StringDecoder.Decode(96, 2775, 10);
		}

		public static string Text97()
		{
			return StringDecoder.CachedStrings[97] ?? StringDecoder.Decode(97, 2785, 31);
		}

		public static string Text98()
		{
			return StringDecoder.CachedStrings[98] ?? StringDecoder.Decode(98, 2816, 26);
		}

		public static string Text99()
		{
			return StringDecoder.CachedStrings[99] ?? StringDecoder.Decode(99, 2842, 36);
		}

		/// <summary>
		/// Covers bytes 2878 to 2907; 2878 + 30 = 2908 starts Text101.
		/// </summary>
		public static string Text100()
		{
			return StringDecoder.CachedStrings[100] ?? StringDecoder.Decode(100, 2878, 30);
		}

		public static string Text101()
		{
			return StringDecoder.CachedStrings[101] ?? StringDecoder.Decode(101, 2908, 19);
		}

		public static string Text102()
		{
			return StringDecoder.CachedStrings[102] ?? StringDecoder.Decode(102, 2927, 28);
		}

		public static string Text103()
		{
			return StringDecoder.CachedStrings[103] ?? StringDecoder.Decode(103, 2955, 20);
		}

		public static string Text104()
		{
			return StringDecoder.CachedStrings[104] ?? StringDecoder.Decode(104, 2975, 22);
		}

		public static string Text105()
		{
			return StringDecoder.CachedStrings[105] ?? StringDecoder.Decode(105, 2997, 24);
		}

		/// <summary>
		/// 50 bytes, 3021 to 3070; 3021 + 50 = 3071 starts Text107.
		/// </summary>
		public static string Text106()
		{
			return StringDecoder.CachedStrings[106] ?? StringDecoder.Decode(106, 3021, 50);
		}

		public static string Text107()
		{
			return StringDecoder.CachedStrings[107] ?? StringDecoder.Decode(107, 3071, 31);
		}

		public static string Text108()
		{
			return StringDecoder.CachedStrings[108] ?? StringDecoder.Decode(108, 3102, 15);
		}

		public static string Text109()
		{
			return StringDecoder.CachedStrings[109] ?? StringDecoder.Decode(109, 3117, 23);
		}

		public static string Text110()
		{
			return StringDecoder.CachedStrings[110] ?? StringDecoder.Decode(110, 3140, 31);
		}

		public static string Text111()
		{
			return StringDecoder.CachedStrings[111] ?? StringDecoder.Decode(111, 3171, 30);
		}

		public static string Text112()
		{
			return StringDecoder.CachedStrings[112] ?? StringDecoder.Decode(112, 3201, 30);
		}

		/// <summary>
		/// Covers bytes 3231 to 3235; 3231 + 5 = 3236 starts Text114.
		/// </summary>
		public static string Text113()
		{
			return StringDecoder.CachedStrings[113] ?? StringDecoder.Decode(113, 3231, 5);
		}

		public static string Text114()
		{
			return StringDecoder.CachedStrings[114] ?? StringDecoder.Decode(114, 3236, 16);
		}

		public static string Text115()
		{
			return StringDecoder.CachedStrings[115] ?? StringDecoder.Decode(115, 3252, 6);
		}

		/// <summary>
		/// Three bytes, 3258 to 3260, giving between one and three chars depending on how they
		/// group into UTF-8 sequences.
		/// </summary>
		public static string Text116()
		{
			return StringDecoder.CachedStrings[116] ?? StringDecoder.Decode(116, 3258, 3);
		}

		public static string Text117()
		{
			return StringDecoder.CachedStrings[117] ?? StringDecoder.Decode(117, 3261, 24);
		}

		public static string Text118()
		{
			return StringDecoder.CachedStrings[118] ?? StringDecoder.Decode(118, 3285, 24);
		}

		public static string Text119()
		{
			return StringDecoder.CachedStrings[119] ?? StringDecoder.Decode(119, 3309, 21);
		}

		/// <summary>
		/// Covers bytes 3330 to 3339; 3330 + 10 = 3340 starts Text121.
		/// </summary>
		public static string Text120()
		{
			return StringDecoder.CachedStrings[120] ?? StringDecoder.Decode(120, 3330, 10);
		}

		public static string Text121()
		{
			return StringDecoder.CachedStrings[121] ?? StringDecoder.Decode(121, 3340, 7);
		}

		public static string Text122()
		{
			return StringDecoder.CachedStrings[122] ?? StringDecoder.Decode(122, 3347, 29);
		}

		public static string Text123()
		{
			return StringDecoder.CachedStrings[123] ?? StringDecoder.Decode(123, 3376, 29);
		}

		public static string Text124()
		{
			return StringDecoder.CachedStrings[124] ?? StringDecoder.Decode(124, 3405, 23);
		}

		public static string Text125()
		{
			return StringDecoder.CachedStrings[125] ?? StringDecoder.Decode(125, 3428, 11);
		}

		public static string Text126()
		{
			return StringDecoder.CachedStrings[126] ?? StringDecoder.Decode(126, 3439, 18);
		}

		public static string Text127()
		{
			return StringDecoder.CachedStrings[127] ?? StringDecoder.Decode(127, 3457, 10);
		}

		public static string Text128()
		{
			return StringDecoder.CachedStrings[128] ?? StringDecoder.Decode(128, 3467, 5);
		}

		public static string Text129()
		{
			return StringDecoder.CachedStrings[129] ?? StringDecoder.Decode(129, 3472, 11);
		}

		/// <summary>
		/// 47 bytes, 3483 to 3529; 3483 + 47 = 3530 starts Text131.
		/// </summary>
		public static string Text130()
		{
			return StringDecoder.CachedStrings[130] ?? StringDecoder.Decode(130, 3483, 47);
		}

		public static string Text131()
		{
			return StringDecoder.CachedStrings[131] ?? StringDecoder.Decode(131, 3530, 6);
		}

		public static string Text132()
		{
			return StringDecoder.CachedStrings[132] ?? StringDecoder.Decode(132, 3536, 5);
		}

		public static string Text133()
		{
			return StringDecoder.CachedStrings[133] ?? StringDecoder.Decode(133, 3541, 6);
		}

		/// <summary>
		/// A single byte at 3547. Text137 at 3558 and Text139 at 3565 are also one byte each, and
		/// each decodes to exactly one char.
		/// </summary>
		public static string Text134()
		{
			return StringDecoder.CachedStrings[134] ?? StringDecoder.Decode(134, 3547, 1);
		}

		public static string Text135()
		{
			return StringDecoder.CachedStrings[135] ?? StringDecoder.Decode(135, 3548, 5);
		}

		public static string Text136()
		{
			return StringDecoder.CachedStrings[136] ?? StringDecoder.Decode(136, 3553, 5);
		}

		/// <summary>
		/// A single byte at 3558; 3558 + 1 = 3559 starts Text138.
		/// </summary>
		public static string Text137()
		{
			return StringDecoder.CachedStrings[137] ?? StringDecoder.Decode(137, 3558, 1);
		}

		public static string Text138()
		{
			return StringDecoder.CachedStrings[138] ?? StringDecoder.Decode(138, 3559, 6);
		}

		/// <summary>
		/// A single byte at 3565; 3565 + 1 = 3566 starts Text140.
		/// </summary>
		public static string Text139()
		{
			return StringDecoder.CachedStrings[139] ?? StringDecoder.Decode(139, 3565, 1);
		}

		public static string Text140()
		{
			return StringDecoder.CachedStrings[140] ?? StringDecoder.Decode(140, 3566, 13);
		}

		public static string Text141()
		{
			return StringDecoder.CachedStrings[141] ?? StringDecoder.Decode(141, 3579, 13);
		}

		/// <summary>
		/// Four bytes, 3592 to 3595; 3592 + 4 = 3596 starts Text143.
		/// </summary>
		public static string Text142()
		{
			return StringDecoder.CachedStrings[142] ?? StringDecoder.Decode(142, 3592, 4);
		}

		public static string Text143()
		{
			return StringDecoder.CachedStrings[143] ?? StringDecoder.Decode(143, 3596, 29);
		}

		public static string Text144()
		{
			return StringDecoder.CachedStrings[144] ?? StringDecoder.Decode(144, 3625, 8);
		}

		public static string Text145()
		{
			return StringDecoder.CachedStrings[145] ?? StringDecoder.Decode(145, 3633, 4);
		}

		public static string Text146()
		{
			return StringDecoder.CachedStrings[146] ?? StringDecoder.Decode(146, 3637, 16);
		}

		public static string Text147()
		{
			return StringDecoder.CachedStrings[147] ?? StringDecoder.Decode(147, 3653, 7);
		}

		public static string Text148()
		{
			return StringDecoder.CachedStrings[148] ?? StringDecoder.Decode(148, 3660, 24);
		}

		/// <summary>
		/// 47 bytes, 3684 to 3730; 3684 + 47 = 3731 starts Text150.
		/// </summary>
		public static string Text149()
		{
			return StringDecoder.CachedStrings[149] ?? StringDecoder.Decode(149, 3684, 47);
		}

		public static string Text150()
		{
			return StringDecoder.CachedStrings[150] ?? StringDecoder.Decode(150, 3731, 17);
		}

		public static string Text151()
		{
			return StringDecoder.CachedStrings[151] ?? StringDecoder.Decode(151, 3748, 16);
		}

		public static string Text152()
		{
			return StringDecoder.CachedStrings[152] ?? StringDecoder.Decode(152, 3764, 9);
		}

		public static string Text153()
		{
			return StringDecoder.CachedStrings[153] ?? StringDecoder.Decode(153, 3773, 6);
		}

		public static string Text154()
		{
			return StringDecoder.CachedStrings[154] ?? StringDecoder.Decode(154, 3779, 26);
		}

		public static string Text155()
		{
			return StringDecoder.CachedStrings[155] ?? StringDecoder.Decode(155, 3805, 19);
		}

		public static string Text156()
		{
			return StringDecoder.CachedStrings[156] ?? StringDecoder.Decode(156, 3824, 22);
		}

		public static string Text157()
		{
			return StringDecoder.CachedStrings[157] ?? StringDecoder.Decode(157, 3846, 18);
		}

		public static string Text158()
		{
			return StringDecoder.CachedStrings[158] ?? StringDecoder.Decode(158, 3864, 14);
		}

		public static string Text159()
		{
			return StringDecoder.CachedStrings[159] ?? StringDecoder.Decode(159, 3878, 17);
		}

		/// <summary>
		/// Bytes are masked by their absolute index. Inserting a new slice before this one would
		/// move every later byte to a new index, so each of those bytes would have to be masked
		/// again, not merely have its offset shifted.
		/// </summary>
		public static string Text160()
		{
			return StringDecoder.CachedStrings[160] ?? StringDecoder.Decode(160, 3895, 25);
		}

		public static string Text161()
		{
			return StringDecoder.CachedStrings[161] ?? StringDecoder.Decode(161, 3920, 13);
		}

		public static string Text162()
		{
			return StringDecoder.CachedStrings[162] ?? StringDecoder.Decode(162, 3933, 18);
		}

		/// <summary>
		/// 72 bytes, 3951 to 4022; 3951 + 72 = 4023 starts Text164.
		/// </summary>
		public static string Text163()
		{
			return StringDecoder.CachedStrings[163] ?? StringDecoder.Decode(163, 3951, 72);
		}

		public static string Text164()
		{
			return StringDecoder.CachedStrings[164] ?? StringDecoder.Decode(164, 4023, 66);
		}

		/// <summary>
		/// Covers bytes 4089 to 4146 and includes byte 4096 = 16 × 256, whose mask is 170, the same
		/// as byte 0.
		/// </summary>
		public static string Text165()
		{
			return StringDecoder.CachedStrings[165] ?? StringDecoder.Decode(165, 4089, 58);
		}

		/// <summary>
		/// 84 bytes, 4147 to 4230; 4147 + 84 = 4231 starts Text167.
		/// </summary>
		public static string Text166()
		{
			return StringDecoder.CachedStrings[166] ?? StringDecoder.Decode(166, 4147, 84);
		}

		public static string Text167()
		{
			return StringDecoder.CachedStrings[167] ?? StringDecoder.Decode(167, 4231, 74);
		}

		/// <summary>
		/// 81 bytes, 4305 to 4385; 4305 + 81 = 4386 starts Text169.
		/// </summary>
		public static string Text168()
		{
			return StringDecoder.CachedStrings[168] ?? StringDecoder.Decode(168, 4305, 81);
		}

		public static string Text169()
		{
			return StringDecoder.CachedStrings[169] ?? StringDecoder.Decode(169, 4386, 29);
		}

		public static string Text170()
		{
			return StringDecoder.CachedStrings[170] ?? StringDecoder.Decode(170, 4415, 27);
		}

		public static string Text171()
		{
			return StringDecoder.CachedStrings[171] ?? StringDecoder.Decode(171, 4442, 28);
		}

		public static string Text172()
		{
			return StringDecoder.CachedStrings[172] ?? StringDecoder.Decode(172, 4470, 6);
		}

		public static string Text173()
		{
			return StringDecoder.CachedStrings[173] ?? StringDecoder.Decode(173, 4476, 11);
		}

		public static string Text174()
		{
			return StringDecoder.CachedStrings[174] ?? StringDecoder.Decode(174, 4487, 5);
		}

		public static string Text175()
		{
			return StringDecoder.CachedStrings[175] ?? StringDecoder.Decode(175, 4492, 10);
		}

		public static string Text176()
		{
			return StringDecoder.CachedStrings[176] ?? StringDecoder.Decode(176, 4502, 6);
		}

		public static string Text177()
		{
			return StringDecoder.CachedStrings[177] ?? StringDecoder.Decode(177, 4508, 6);
		}

		public static string Text178()
		{
			return StringDecoder.CachedStrings[178] ?? StringDecoder.Decode(178, 4514, 9);
		}

		/// <summary>
		/// Four bytes, 4523 to 4526; 4523 + 4 = 4527 starts Text180.
		/// </summary>
		public static string Text179()
		{
			return StringDecoder.CachedStrings[179] ?? StringDecoder.Decode(179, 4523, 4);
		}

		public static string Text180()
		{
			return StringDecoder.CachedStrings[180] ?? StringDecoder.Decode(180, 4527, 8);
		}

		public static string Text181()
		{
			return StringDecoder.CachedStrings[181] ?? StringDecoder.Decode(181, 4535, 7);
		}

		public static string Text182()
		{
			return StringDecoder.CachedStrings[182] ?? StringDecoder.Decode(182, 4542, 8);
		}

		public static string Text183()
		{
			return StringDecoder.CachedStrings[183] ?? StringDecoder.Decode(183, 4550, 5);
		}

		/// <summary>
		/// Text184 and Text185 are both four bytes, at 4555 and 4559, and lie back to back.
		/// </summary>
		public static string Text184()
		{
			return StringDecoder.CachedStrings[184] ?? StringDecoder.Decode(184, 4555, 4);
		}

		public static string Text185()
		{
			return StringDecoder.CachedStrings[185] ?? StringDecoder.Decode(185, 4559, 4);
		}

		public static string Text186()
		{
			return StringDecoder.CachedStrings[186] ?? StringDecoder.Decode(186, 4563, 5);
		}

		public static string Text187()
		{
			return StringDecoder.CachedStrings[187] ?? StringDecoder.Decode(187, 4568, 16);
		}

		public static string Text188()
		{
			return StringDecoder.CachedStrings[188] ?? StringDecoder.Decode(188, 4584, 10);
		}

		public static string Text189()
		{
			return StringDecoder.CachedStrings[189] ?? StringDecoder.Decode(189, 4594, 11);
		}

		public static string Text190()
		{
			return StringDecoder.CachedStrings[190] ?? StringDecoder.Decode(190, 4605, 6);
		}

		public static string Text191()
		{
			return StringDecoder.CachedStrings[191] ?? StringDecoder.Decode(191, 4611, 21);
		}

		public static string Text192()
		{
			return StringDecoder.CachedStrings[192] ?? StringDecoder.Decode(192, 4632, 17);
		}

		public static string Text193()
		{
			return StringDecoder.CachedStrings[193] ?? StringDecoder.Decode(193, 4649, 16);
		}

		public static string Text194()
		{
			return StringDecoder.CachedStrings[194] ?? StringDecoder.Decode(194, 4665, 4);
		}

		public static string Text195()
		{
			return StringDecoder.CachedStrings[195] ?? StringDecoder.Decode(195, 4669, 24);
		}

		public static string Text196()
		{
			return StringDecoder.CachedStrings[196] ?? StringDecoder.Decode(196, 4693, 18);
		}

		public static string Text197()
		{
			return StringDecoder.CachedStrings[197] ?? StringDecoder.Decode(197, 4711, 27);
		}

		public static string Text198()
		{
			return StringDecoder.CachedStrings[198] ?? StringDecoder.Decode(198, 4738, 4);
		}

		public static string Text199()
		{
			return StringDecoder.CachedStrings[199] ?? StringDecoder.Decode(199, 4742, 17);
		}

		/// <summary>
		/// Covers bytes 4759 to 4772; 4759 + 14 = 4773 starts Text201.
		/// </summary>
		public static string Text200()
		{
			return StringDecoder.CachedStrings[200] ?? StringDecoder.Decode(200, 4759, 14);
		}

		public static string Text201()
		{
			return StringDecoder.CachedStrings[201] ?? StringDecoder.Decode(201, 4773, 15);
		}

		public static string Text202()
		{
			return StringDecoder.CachedStrings[202] ?? StringDecoder.Decode(202, 4788, 5);
		}

		public static string Text203()
		{
			return StringDecoder.CachedStrings[203] ?? StringDecoder.Decode(203, 4793, 17);
		}

		public static string Text204()
		{
			return StringDecoder.CachedStrings[204] ?? StringDecoder.Decode(204, 4810, 17);
		}

		public static string Text205()
		{
			return StringDecoder.CachedStrings[205] ?? StringDecoder.Decode(205, 4827, 17);
		}

		/// <summary>
		/// Four bytes, 4844 to 4847; 4844 + 4 = 4848 starts Text207.
		/// </summary>
		public static string Text206()
		{
			return StringDecoder.CachedStrings[206] ?? StringDecoder.Decode(206, 4844, 4);
		}

		public static string Text207()
		{
			return StringDecoder.CachedStrings[207] ?? StringDecoder.Decode(207, 4848, 20);
		}

		public static string Text208()
		{
			return StringDecoder.CachedStrings[208] ?? StringDecoder.Decode(208, 4868, 16);
		}

		public static string Text209()
		{
			return StringDecoder.CachedStrings[209] ?? StringDecoder.Decode(209, 4884, 30);
		}

		public static string Text210()
		{
			return StringDecoder.CachedStrings[210] ?? StringDecoder.Decode(210, 4914, 6);
		}

		public static string Text211()
		{
			return StringDecoder.CachedStrings[211] ?? StringDecoder.Decode(211, 4920, 26);
		}

		public static string Text212()
		{
			return StringDecoder.CachedStrings[212] ?? StringDecoder.Decode(212, 4946, 28);
		}

		/// <summary>
		/// Covers bytes 4974 to 5009; 4974 + 36 = 5010 starts Text214.
		/// </summary>
		public static string Text213()
		{
			return StringDecoder.CachedStrings[213] ?? StringDecoder.Decode(213, 4974, 36);
		}

		public static string Text214()
		{
			return StringDecoder.CachedStrings[214] ?? StringDecoder.Decode(214, 5010, 15);
		}

		public static string Text215()
		{
			return StringDecoder.CachedStrings[215] ?? StringDecoder.Decode(215, 5025, 23);
		}

		public static string Text216()
		{
			return StringDecoder.CachedStrings[216] ?? StringDecoder.Decode(216, 5048, 21);
		}

		public static string Text217()
		{
			return StringDecoder.CachedStrings[217] ?? StringDecoder.Decode(217, 5069, 21);
		}

		public static string Text218()
		{
			return StringDecoder.CachedStrings[218] ?? StringDecoder.Decode(218, 5090, 12);
		}

		public static string Text219()
		{
			return StringDecoder.CachedStrings[219] ?? StringDecoder.Decode(219, 5102, 19);
		}

		public static string Text220()
		{
			return StringDecoder.CachedStrings[220] ?? StringDecoder.Decode(220, 5121, 20);
		}

		public static string Text221()
		{
			return StringDecoder.CachedStrings[221] ?? StringDecoder.Decode(221, 5141, 28);
		}

		/// <summary>
		/// Covers bytes 5169 to 5183; 5169 + 15 = 5184 starts Text223.
		/// </summary>
		public static string Text222()
		{
			return StringDecoder.CachedStrings[222] ?? StringDecoder.Decode(222, 5169, 15);
		}

		public static string Text223()
		{
			return StringDecoder.CachedStrings[223] ?? StringDecoder.Decode(223, 5184, 20);
		}

		public static string Text224()
		{
			return StringDecoder.CachedStrings[224] ?? StringDecoder.Decode(224, 5204, 22);
		}

		public static string Text225()
		{
			return StringDecoder.CachedStrings[225] ?? StringDecoder.Decode(225, 5226, 31);
		}

		public static string Text226()
		{
			return StringDecoder.CachedStrings[226] ?? StringDecoder.Decode(226, 5257, 11);
		}

		public static string Text227()
		{
			return StringDecoder.CachedStrings[227] ?? StringDecoder.Decode(227, 5268, 25);
		}

		public static string Text228()
		{
			return StringDecoder.CachedStrings[228] ?? StringDecoder.Decode(228, 5293, 20);
		}

		public static string Text229()
		{
			return StringDecoder.CachedStrings[229] ?? StringDecoder.Decode(229, 5313, 22);
		}

		public static string Text230()
		{
			return StringDecoder.CachedStrings[230] ?? StringDecoder.Decode(230, 5335, 12);
		}

		public static string Text231()
		{
			return StringDecoder.CachedStrings[231] ?? StringDecoder.Decode(231, 5347, 29);
		}

		/// <summary>
		/// Starts at 5376 = 21 × 256, so its first byte has the mask 170.
		/// </summary>
		public static string Text232()
		{
			return StringDecoder.CachedStrings[232] ?? StringDecoder.Decode(232, 5376, 25);
		}

		public static string Text233()
		{
			return StringDecoder.CachedStrings[233] ?? StringDecoder.Decode(233, 5401, 29);
		}

		public static string Text234()
		{
			return StringDecoder.CachedStrings[234] ?? StringDecoder.Decode(234, 5430, 12);
		}

		public static string Text235()
		{
			return StringDecoder.CachedStrings[235] ?? StringDecoder.Decode(235, 5442, 20);
		}

		public static string Text236()
		{
			return StringDecoder.CachedStrings[236] ?? StringDecoder.Decode(236, 5462, 19);
		}

		public static string Text237()
		{
			return StringDecoder.CachedStrings[237] ?? StringDecoder.Decode(237, 5481, 25);
		}

		public static string Text238()
		{
			return StringDecoder.CachedStrings[238] ?? StringDecoder.Decode(238, 5506, 12);
		}

		/// <summary>
		/// 76 bytes, 5518 to 5593; 5518 + 76 = 5594 starts Text240.
		/// </summary>
		public static string Text239()
		{
			return StringDecoder.CachedStrings[239] ?? StringDecoder.Decode(239, 5518, 76);
		}

		public static string Text240()
		{
			return StringDecoder.CachedStrings[240] ?? StringDecoder.Decode(240, 5594, 57);
		}

		/// <summary>
		/// 64 bytes, 5651 to 5714; 5651 + 64 = 5715 starts Text242.
		/// </summary>
		public static string Text241()
		{
			return StringDecoder.CachedStrings[241] ?? StringDecoder.Decode(241, 5651, 64);
		}

		public static string Text242()
		{
			return StringDecoder.CachedStrings[242] ?? StringDecoder.Decode(242, 5715, 8);
		}

		public static string Text243()
		{
			return StringDecoder.CachedStrings[243] ?? StringDecoder.Decode(243, 5723, 22);
		}

		public static string Text244()
		{
			return StringDecoder.CachedStrings[244] ?? StringDecoder.Decode(244, 5745, 18);
		}

		public static string Text245()
		{
			return StringDecoder.CachedStrings[245] ?? StringDecoder.Decode(245, 5763, 21);
		}

		public static string Text246()
		{
			return StringDecoder.CachedStrings[246] ?? StringDecoder.Decode(246, 5784, 8);
		}

		/// <summary>
		/// 63 bytes, 5792 to 5854; 5792 + 63 = 5855 starts Text248.
		/// </summary>
		public static string Text247()
		{
			return StringDecoder.CachedStrings[247] ?? StringDecoder.Decode(247, 5792, 63);
		}

		public static string Text248()
		{
			return StringDecoder.CachedStrings[248] ?? StringDecoder.Decode(248, 5855, 50);
		}

		public static string Text249()
		{
			return StringDecoder.CachedStrings[249] ?? StringDecoder.Decode(249, 5905, 55);
		}

		public static string Text250()
		{
			return StringDecoder.CachedStrings[250] ?? StringDecoder.Decode(250, 5960, 7);
		}

		public static string Text251()
		{
			return StringDecoder.CachedStrings[251] ?? StringDecoder.Decode(251, 5967, 34);
		}

		public static string Text252()
		{
			return StringDecoder.CachedStrings[252] ?? StringDecoder.Decode(252, 6001, 29);
		}

		public static string Text253()
		{
			return StringDecoder.CachedStrings[253] ?? StringDecoder.Decode(253, 6030, 40);
		}

		public static string Text254()
		{
			return StringDecoder.CachedStrings[254] ?? StringDecoder.Decode(254, 6070, 10);
		}

		/// <summary>
		/// 67 bytes, 6080 to 6146; 6080 + 67 = 6147 starts Text256.
		/// </summary>
		public static string Text255()
		{
			return StringDecoder.CachedStrings[255] ?? StringDecoder.Decode(255, 6080, 67);
		}

		public static string Text256()
		{
			return StringDecoder.CachedStrings[256] ?? StringDecoder.Decode(256, 6147, 59);
		}

		/// <summary>
		/// 65 bytes, 6206 to 6270; 6206 + 65 = 6271 starts Text258.
		/// </summary>
		public static string Text257()
		{
			return StringDecoder.CachedStrings[257] ?? StringDecoder.Decode(257, 6206, 65);
		}

		public static string Text258()
		{
			return StringDecoder.CachedStrings[258] ?? StringDecoder.Decode(258, 6271, 11);
		}

		public static string Text259()
		{
			return StringDecoder.CachedStrings[259] ?? StringDecoder.Decode(259, 6282, 13);
		}

		public static string Text260()
		{
			return StringDecoder.CachedStrings[260] ?? StringDecoder.Decode(260, 6295, 12);
		}

		public static string Text261()
		{
			return StringDecoder.CachedStrings[261] ?? StringDecoder.Decode(261, 6307, 12);
		}

		public static string Text262()
		{
			return StringDecoder.CachedStrings[262] ?? StringDecoder.Decode(262, 6319, 13);
		}

		public static string Text263()
		{
			return StringDecoder.CachedStrings[263] ?? StringDecoder.Decode(263, 6332, 13);
		}

		public static string Text264()
		{
			return StringDecoder.CachedStrings[264] ?? StringDecoder.Decode(264, 6345, 14);
		}

		public static string Text265()
		{
			return StringDecoder.CachedStrings[265] ?? StringDecoder.Decode(265, 6359, 15);
		}

		public static string Text266()
		{
			return StringDecoder.CachedStrings[266] ?? StringDecoder.Decode(266, 6374, 9);
		}

		public static string Text267()
		{
			return StringDecoder.CachedStrings[267] ?? StringDecoder.Decode(267, 6383, 8);
		}

		public static string Text268()
		{
			return StringDecoder.CachedStrings[268] ?? StringDecoder.Decode(268, 6391, 10);
		}

		public static string Text269()
		{
			return StringDecoder.CachedStrings[269] ?? StringDecoder.Decode(269, 6401, 9);
		}

		public static string Text270()
		{
			return StringDecoder.CachedStrings[270] ?? StringDecoder.Decode(270, 6410, 11);
		}

		public static string Text271()
		{
			return StringDecoder.CachedStrings[271] ?? StringDecoder.Decode(271, 6421, 8);
		}

		public static string Text272()
		{
			return StringDecoder.CachedStrings[272] ?? StringDecoder.Decode(272, 6429, 12);
		}

		public static string Text273()
		{
			return StringDecoder.CachedStrings[273] ?? StringDecoder.Decode(273, 6441, 12);
		}

		/// <summary>
		/// Covers bytes 6453 to 6457; 6453 + 5 = 6458 starts Text275.
		/// </summary>
		public static string Text274()
		{
			return StringDecoder.CachedStrings[274] ?? StringDecoder.Decode(274, 6453, 5);
		}

		public static string Text275()
		{
			return StringDecoder.CachedStrings[275] ?? StringDecoder.Decode(275, 6458, 9);
		}

		public static string Text276()
		{
			return StringDecoder.CachedStrings[276] ?? StringDecoder.Decode(276, 6467, 10);
		}

		public static string Text277()
		{
			return StringDecoder.CachedStrings[277] ?? StringDecoder.Decode(277, 6477, 10);
		}

		public static string Text278()
		{
			return StringDecoder.CachedStrings[278] ?? StringDecoder.Decode(278, 6487, 9);
		}

		public static string Text279()
		{
			return StringDecoder.CachedStrings[279] ?? StringDecoder.Decode(279, 6496, 9);
		}

		public static string Text280()
		{
			return StringDecoder.CachedStrings[280] ?? StringDecoder.Decode(280, 6505, 8);
		}

		public static string Text281()
		{
			return StringDecoder.CachedStrings[281] ?? StringDecoder.Decode(281, 6513, 10);
		}

		public static string Text282()
		{
			return StringDecoder.CachedStrings[282] ?? StringDecoder.Decode(282, 6523, 11);
		}

		public static string Text283()
		{
			return StringDecoder.CachedStrings[283] ?? StringDecoder.Decode(283, 6534, 9);
		}

		public static string Text284()
		{
			return StringDecoder.CachedStrings[284] ?? StringDecoder.Decode(284, 6543, 7);
		}

		public static string Text285()
		{
			return StringDecoder.CachedStrings[285] ?? StringDecoder.Decode(285, 6550, 11);
		}

		public static string Text286()
		{
			return StringDecoder.CachedStrings[286] ?? StringDecoder.Decode(286, 6561, 14);
		}

		public static string Text287()
		{
			return StringDecoder.CachedStrings[287] ?? StringDecoder.Decode(287, 6575, 12);
		}

		/// <summary>
		/// Four bytes, 6587 to 6590; 6587 + 4 = 6591 starts Text289.
		/// </summary>
		public static string Text288()
		{
			return StringDecoder.CachedStrings[288] ?? StringDecoder.Decode(288, 6587, 4);
		}

		public static string Text289()
		{
			return StringDecoder.CachedStrings[289] ?? StringDecoder.Decode(289, 6591, 38);
		}

		public static string Text290()
		{
			return StringDecoder.CachedStrings[290] ?? StringDecoder.Decode(290, 6629, 29);
		}

		public static string Text291()
		{
			return StringDecoder.CachedStrings[291] ?? StringDecoder.Decode(291, 6658, 40);
		}

		/// <summary>
		/// Four bytes, 6698 to 6701; 6698 + 4 = 6702 starts Text293.
		/// </summary>
		public static string Text292()
		{
			return StringDecoder.CachedStrings[292] ?? StringDecoder.Decode(292, 6698, 4);
		}

		public static string Text293()
		{
			return StringDecoder.CachedStrings[293] ?? StringDecoder.Decode(293, 6702, 23);
		}

		public static string Text294()
		{
			return StringDecoder.CachedStrings[294] ?? StringDecoder.Decode(294, 6725, 24);
		}

		public static string Text295()
		{
			return StringDecoder.CachedStrings[295] ?? StringDecoder.Decode(295, 6749, 28);
		}

		public static string Text296()
		{
			return StringDecoder.CachedStrings[296] ?? StringDecoder.Decode(296, 6777, 28);
		}

		public static string Text297()
		{
			return StringDecoder.CachedStrings[297] ?? StringDecoder.Decode(297, 6805, 22);
		}

		public static string Text298()
		{
			return StringDecoder.CachedStrings[298] ?? StringDecoder.Decode(298, 6827, 26);
		}

		/// <summary>
		/// 55 bytes, 6853 to 6907; 6853 + 55 = 6908 starts Text300.
		/// </summary>
		public static string Text299()
		{
			return StringDecoder.CachedStrings[299] ?? StringDecoder.Decode(299, 6853, 55);
		}

		public static string Text300()
		{
			return StringDecoder.CachedStrings[300] ?? StringDecoder.Decode(300, 6908, 42);
		}

		public static string Text301()
		{
			return StringDecoder.CachedStrings[301] ?? StringDecoder.Decode(301, 6950, 55);
		}

		public static string Text302()
		{
			return StringDecoder.CachedStrings[302] ?? StringDecoder.Decode(302, 7005, 61);
		}

		public static string Text303()
		{
			return StringDecoder.CachedStrings[303] ?? StringDecoder.Decode(303, 7066, 61);
		}

		/// <summary>
		/// 66 bytes, 7127 to 7192; 7127 + 66 = 7193 starts Text305.
		/// </summary>
		public static string Text304()
		{
			return StringDecoder.CachedStrings[304] ?? StringDecoder.Decode(304, 7127, 66);
		}

		/// <summary>
		/// Four bytes, 7193 to 7196, directly after the 66-byte slice of Text304.
		/// </summary>
		public static string Text305()
		{
			return StringDecoder.CachedStrings[305] ?? StringDecoder.Decode(305, 7193, 4);
		}

		public static string Text306()
		{
			return StringDecoder.CachedStrings[306] ?? StringDecoder.Decode(306, 7197, 6);
		}

		public static string Text307()
		{
			return StringDecoder.CachedStrings[307] ?? StringDecoder.Decode(307, 7203, 47);
		}

		public static string Text308()
		{
			return StringDecoder.CachedStrings[308] ?? StringDecoder.Decode(308, 7250, 33);
		}

		public static string Text309()
		{
			return StringDecoder.CachedStrings[309] ?? StringDecoder.Decode(309, 7283, 35);
		}

		/// <summary>
		/// Three bytes, 7318 to 7320; 7318 + 3 = 7321 starts Text311.
		/// </summary>
		public static string Text310()
		{
			return StringDecoder.CachedStrings[310] ?? StringDecoder.Decode(310, 7318, 3);
		}

		public static string Text311()
		{
			return StringDecoder.CachedStrings[311] ?? StringDecoder.Decode(311, 7321, 4);
		}

		/// <summary>
		/// A single byte at 7325, decoded to exactly one char.
		/// </summary>
		public static string Text312()
		{
			return StringDecoder.CachedStrings[312] ?? StringDecoder.Decode(312, 7325, 1);
		}

		public static string Text313()
		{
			return StringDecoder.CachedStrings[313] ?? StringDecoder.Decode(313, 7326, 3);
		}

		public static string Text314()
		{
			return StringDecoder.CachedStrings[314] ?? StringDecoder.Decode(314, 7329, 3);
		}

		/// <summary>
		/// Two bytes, 7332 and 7333, so one or two chars.
		/// </summary>
		public static string Text315()
		{
			return StringDecoder.CachedStrings[315] ?? StringDecoder.Decode(315, 7332, 2);
		}

		public static string Text316()
		{
			return StringDecoder.CachedStrings[316] ?? StringDecoder.Decode(316, 7334, 8);
		}

		public static string Text317()
		{
			return StringDecoder.CachedStrings[317] ?? StringDecoder.Decode(317, 7342, 4);
		}

		public static string Text318()
		{
			return StringDecoder.CachedStrings[318] ?? StringDecoder.Decode(318, 7346, 4);
		}

		public static string Text319()
		{
			return StringDecoder.CachedStrings[319] ?? StringDecoder.Decode(319, 7350, 3);
		}

		public static string Text320()
		{
			return StringDecoder.CachedStrings[320] ?? StringDecoder.Decode(320, 7353, 33);
		}

		public static string Text321()
		{
			return StringDecoder.CachedStrings[321] ?? StringDecoder.Decode(321, 7386, 37);
		}

		/// <summary>
		/// 48 bytes, 7423 to 7470. Byte 7424 = 29 × 256 has the mask 170.
		/// </summary>
		public static string Text322()
		{
			return StringDecoder.CachedStrings[322] ?? StringDecoder.Decode(322, 7423, 48);
		}

		/// <summary>
		/// The last slice, bytes 7471 to 7479. It ends at 7480, so the table must hold at least
		/// 7480 bytes, or this call throws from GetString.
		/// </summary>
		public static string Text323()
		{
			return StringDecoder.CachedStrings[323] ?? StringDecoder.Decode(323, 7471, 9);
		}

		/// <summary>
		/// Runs only once, on first access to any static member. The field initializers run first,
		/// so EncryptedBytes is already filled and CachedStrings already allocated when the loop
		/// starts. Because the constructor is declared explicitly, the runtime does not run it
		/// ahead of first use.
		/// </summary>
		static StringDecoder()
		{
			// Unmasks the whole table in one pass of at least 7480 steps, even though each text
			// becomes a string only when it is requested.
			for (int i = 0; i < StringDecoder.EncryptedBytes.Length; i++)
			{
				// The cast to byte keeps only the low 8 bits of i, so the mask for index i is (i
				// mod 256) XOR 170, and it repeats every 256 bytes. For example, at index 300 the
				// low byte is 44 and 44 XOR 170 = 134. XOR undoes itself, so a second pass over
				// the table would mask it again; the single run of this constructor is what keeps
				// the table unmasked.
				StringDecoder.EncryptedBytes[i] = (byte)((int)StringDecoder.EncryptedBytes[i] ^ i ^ 170);
			}
		}

		/// <summary>
		/// Holds every text back to back as masked UTF-8. After the static constructor it holds the
		/// plain UTF-8 bytes, overwritten in place, so no masked copy stays in memory. A text
		/// appended at index 7480 would need each byte stored as its UTF-8 value XOR (index mod
		/// 256) XOR 170; for the first byte that mask is 56 XOR 170 = 146.
		/// </summary>
		internal static byte[] EncryptedBytes = new byte[]
		{
			249, 228, 238, 253, 249, 238, 254, 232, 254, 238,
			201, 194, 212, 200, 215, 202, 220, 207, 228, 250,
			204, 198, 204, 201, 221, 212, 194, 208, 198, 223,
			205, 248, 235, 232, 224, 224, 224, 234, 203, 248,
			235, 231, 252, 194, 231, 227, 212, 247, 245, 253,
			253, 234, 237, 229, 243, 239, 238, 208, 192, 177,
			194, 248, 251, 249, 153, 151, 197, 160, 128, 153,
			141, 129, 139, 135, 192, 128, 133, 147, 141, 147,
			155, 143, 145, 150, 144, 223, 159, 146, 150, 150,
			222, 190, 189, 190, 154, 131, 171, 167, 161, 173,
			238, 163, 165, 174, 167, 173, 179, 164, 230, 161,
			173, 169, 191, 245, 246, 186, 174, 179, 144, 180,
			177, 182, 190, 162, 179, 247, 178, 188, 70, 78,
			8, 71, 65, 91, 12, 75, 77, 86, 78, 69,
			8, 100, 116, 11, 110, 84, 87, 85, 77, 17,
			108, 79, 93, 122, 94, 71, 87, 91, 93, 81,
			42, 103, 97, 106, 107, 97, 127, 104, 44, 117,
			101, 115, 117, 110, 107, 107, 39, 42, 107, 112,
			121, 113, 125, 105, 103, 97, 117, 44, 66, 127,
			113, 53, 6, 2, 11, 12, 0, 28, 9, 77,
			4, 12, 18, 12, 7, 19, 68, 12, 9, 91,
			17, 23, 8, 30, 16, 20, 22, 93, 0, 3,
			25, 19, 1, 22, 62, 39, 33, 42, 43, 33,
			63, 40, 39, 38, 45, 32, 47, 43, 41, 36,
			57, 51, 49, 55, 59, 54, 47, 46, 39, 54,
			52, 52, 46, 39, 61, 39, 207, 216, 233, 137,
			220, 202, 221, 216, 203, 209, 197, 197, 134, 203,
			205, 198, 223, 213, 203, 220, 158, 217, 213, 216,
			222, 215, 144, 216, 197, 151, 217, 220, 249, 248,
			225, 231, 233, 161, 216, 229, 231, 163, 236, 232,
			229, 226, 234, 246, 255, 187, 250, 252, 242, 240,
			242, 250, 225, 179, 228, 254, 182, 246, 250, 250,
			158, 131, 141, 155, 206, 159, 158, 130, 134, 150,
			131, 149, 200, 179, 140, 128, 218, 151, 145, 154,
			155, 145, 143, 152, 210, 145, 149, 157, 153, 153,
			147, 134, 234, 191, 167, 233, 175, 161, 163, 185,
			170, 166, 178, 225, 165, 168, 169, 181, 175, 175,
			189, 171, 240, 175, 185, 175, 162, 182, 164, 164,
			183, 187, 173, 172, 83, 82, 5, 100, 99, 2,
			72, 73, 5, 119, 7, 105, 110, 29, 73, 72,
			0, 72, 75, 23, 88, 89, 90, 26, 104, 20,
			100, 89, 83, 23, 88, 92, 105, 110, 102, 122,
			107, 47, 100, 108, 113, 35, 101, 121, 118, 110,
			118, 96, 126, 53, 97, 96, 103, 102, 49, 80,
			95, 62, 116, 117, 66, 127, 113, 53, 15, 19,
			24, 0, 28, 22, 76, 9, 3, 23, 5, 65,
			15, 20, 68, 12, 20, 13, 25, 21, 23, 27,
			82, 119, 63, 58, 57, 51, 25, 29, 53, 59,
			8, 44, 35, 56, 38, 36, 37, 10, 123, 52,
			112, 3, 7, 22, 1, 3, 27, 26, 23, 26,
			31, 6, 100, 28, 31, 26, 25, 19, 63, 48,
			31, 22, 235, 242, 237, 232, 215, 199, 251, 130,
			201, 207, 150, 195, 214, 221, 209, 245, 200, 207,
			128, 233, 245, 199, 133, 223, 212, 223, 224, 218,
			219, 241, 194, 248, 223, 227, 206, 166, 202, 204,
			227, 201, 179, 180, 184, 246, 240, 183, 198, 252,
			246, 249, 251, 172, 212, 218, 173, 200, 160, 254,
			233, 161, 175, 227, 160, 205, 222, 184, 130, 168,
			182, 173, 137, 131, 164, 166, 165, 165, 135, 145,
			156, 212, 173, 138, 202, 128, 138, 206, 139, 132,
			161, 163, 193, 169, 166, 152, 152, 161, 168, 189,
			167, 230, 161, 157, 156, 252, 154, 140, 139, 162,
			133, 240, 173, 246, 138, 153, 136, 143, 231, 168,
			243, 135, 159, 191, 186, 182, 224, 130, 255, 229,
			79, 76, 107, 98, 23, 104, 75, 25, 120, 12,
			67, 106, 127, 112, 103, 23, 86, 2, 94, 91,
			84, 9, 117, 79, 121, 4, 74, 104, 122, 125,
			86, 26, 115, 96, 66, 74, 68, 103, 118, 126,
			110, 73, 116, 70, 65, 99, 47, 50, 116, 41,
			119, 78, 92, 122, 76, 42, 99, 94, 126, 85,
			103, 39, 88, 126, 32, 49, 27, 11, 55, 92,
			14, 94, 48, 36, 20, 10, 20, 23, 15, 55,
			10, 35, 77, 24, 19, 72, 72, 75, 0, 64,
			55, 90, 64, 32, 65, 55, 16, 19, 14, 13,
			120, 30, 120, 38, 40, 48, 3, 3, 52, 112,
			115, 115, 44, 48, 43, 44, 13, 41, 36, 101,
			59, 28, 37, 97, 37, 22, 13, 50, 200, 236,
			255, 211, 200, 215, 195, 202, 192, 238, 229, 247,
			213, 244, 150, 244, 141, 142, 250, 128, 238, 140,
			133, 201, 214, 219, 129, 230, 217, 228, 218, 237,
			230, 249, 194, 209, 205, 218, 212, 202, 192, 247,
			177, 170, 194, 221, 240, 226, 211, 214, 243, 246,
			202, 250, 171, 235, 220, 209, 215, 163, 212, 220,
			246, 227, 157, 138, 152, 160, 216, 185, 142, 160,
			168, 180, 147, 214, 215, 160, 137, 213, 130, 173,
			141, 168, 139, 147, 170, 132, 157, 134, 193, 200,
			134, 129, 198, 189, 187, 255, 146, 132, 167, 162,
			138, 133, 247, 165, 150, 179, 182, 140, 147, 189,
			177, 162, 236, 234, 156, 166, 169, 171, 129, 182,
			224, 158, 227, 147, 183, 163, 71, 25, 88, 83,
			98, 95, 78, 31, 117, 85, 20, 110, 103, 83,
			92, 119, 115, 126, 127, 14, 10, 85, 122, 101,
			70, 24, 127, 88, 92, 1, 91, 82, 66, 110,
			68, 79, 102, 36, 78, 56, 54, 109, 98, 53,
			114, 126, 49, 102, 53, 108, 109, 45, 127, 87,
			86, 78, 75, 126, 118, 105, 123, 111, 103, 34,
			6, 35, 46, 61, 92, 86, 28, 70, 51, 12,
			16, 34, 36, 18, 2, 78, 19, 55, 58, 47,
			24, 71, 6, 23, 0, 20, 36, 70, 65, 88,
			64, 67, 7, 15, 62, 47, 57, 40, 103, 126,
			39, 38, 36, 57, 119, 37, 115, 40, 46, 26,
			21, 28, 6, 112, 40, 24, 62, 4, 61, 22,
			44, 47, 6, 59, 158, 199, 239, 227, 239, 200,
			225, 239, 227, 226, 229, 156, 242, 207, 193, 133,
			214, 210, 219, 220, 208, 204, 217, 157, 193, 218,
			215, 223, 215, 195, 193, 199, 239, 171, 225, 250,
			174, 230, 226, 251, 227, 239, 233, 229, 168, 196,
			212, 180, 180, 207, 240, 252, 190, 254, 255, 233,
			251, 229, 241, 229, 255, 248, 250, 181, 137, 132,
			140, 140, 206, 159, 158, 136, 132, 138, 152, 193,
			143, 148, 196, 140, 148, 141, 153, 149, 151, 155,
			210, 240, 179, 177, 179, 181, 179, 177, 179, 189,
			128, 128, 132, 132, 128, 159, 157, 159, 145, 151,
			149, 151, 145, 159, 157, 159, 232, 232, 236, 236,
			232, 232, 228, 228, 183, 189, 145, 241, 186, 190,
			183, 176, 68, 72, 8, 79, 65, 93, 65, 238,
			131, 87, 85, 76, 71, 7, 76, 76, 88, 248,
			153, 74, 16, 126, 28, 81, 91, 80, 85, 95,
			85, 23, 81, 82, 115, 98, 99, 41, 101, 204,
			186, 121, 103, 111, 101, 123, 195, 150, 36, 104,
			127, 97, 221, 136, 116, 122, 60, 117, 123, 208,
			177, 127, 111, 109, 125, 126, 68, 42, 72, 5,
			7, 12, 9, 3, 1, 67, 13, 162, 199, 20,
			13, 14, 90, 15, 29, 11, 19, 188, 213, 22,
			26, 22, 10, 81, 2, 22, 6, 1, 37, 49,
			33, 34, 96, 14, 108, 33, 43, 32, 37, 47,
			37, 103, 41, 134, 251, 40, 49, 50, 126, 44,
			38, 158, 243, 62, 147, 252, 34, 148, 231, 50,
			105, 2, 216, 193, 203, 213, 140, 217, 195, 209,
			212, 206, 220, 206, 207, 139, 251, 155, 212, 208,
			221, 218, 210, 222, 146, 223, 213, 219, 117, 22,
			198, 212, 254, 226, 168, 237, 77, 46, 248, 248,
			239, 226, 160, 233, 239, 229, 71, 36, 233, 181,
			217, 185, 242, 246, 255, 248, 252, 240, 176, 253,
			243, 253, 87, 52, 152, 159, 198, 168, 206, 131,
			133, 142, 135, 141, 131, 193, 130, 142, 131, 140,
			142, 56, 89, 149, 151, 140, 220, 156, 158, 48,
			81, 50, 91, 133, 55, 84, 185, 170, 232, 10,
			103, 189, 186, 14, 107, 173, 185, 181, 163, 171,
			161, 171, 244, 154, 162, 249, 191, 180, 168, 180,
			164, 16, 113, 189, 21, 100, 191, 22, 153, 79,
			8, 79, 65, 93, 65, 238, 131, 87, 85, 76,
			71, 7, 76, 76, 88, 248, 153, 74, 16, 123,
			93, 78, 18, 127, 89, 75, 83, 89, 78, 83,
			101, 121, 101, 104, 122, 47, 101, 126, 118, 35,
			117, 111, 97, 196, 184, 105, 110, 114, 127, 55,
			91, 118, 114, 61, 119, 97, 118, 126, 100, 115,
			113, 103, 6, 2, 11, 1, 11, 28, 76, 33,
			11, 25, 5, 15, 28, 1, 1, 9, 30, 91,
			30, 28, 22, 19, 8, 83, 54, 26, 21, 81,
			58, 30, 14, 16, 36, 49, 104, 46, 43, 39,
			143, 251, 48, 55, 96, 59, 51, 103, 33, 44,
			52, 62, 53, 121, 63, 49, 56, 56, 32, 54,
			62, 113, 6, 37, 59, 49, 223, 192, 220, 135,
			234, 198, 201, 141, 238, 202, 218, 196, 200, 221,
			132, 194, 223, 211, 123, 15, 204, 203, 156, 199,
			199, 147, 213, 216, 216, 210, 217, 149, 235, 229,
			236, 236, 252, 234, 226, 173, 193, 236, 237, 241,
			243, 243, 225, 247, 180, 223, 249, 234, 190, 222,
			254, 241, 243, 230, 246, 245, 247, 227, 225, 248,
			202, 143, 141, 155, 206, 163, 133, 151, 135, 141,
			154, 193, 143, 148, 144, 197, 143, 149, 159, 58,
			66, 147, 136, 148, 149, 221, 180, 152, 147, 215,
			184, 156, 176, 174, 166, 179, 238, 166, 191, 185,
			226, 162, 162, 166, 163, 171, 165, 176, 188, 190,
			182, 247, 154, 182, 185, 253, 182, 186, 183, 184,
			162, 182, 184, 176, 10, 120, 65, 78, 64, 78,
			88, 88, 80, 3, 68, 68, 84, 7, 104, 76,
			64, 94, 86, 67, 30, 86, 79, 73, 18, 70,
			94, 86, 245, 139, 88, 65, 99, 108, 38, 77,
			111, 124, 44, 75, 109, 113, 109, 96, 114, 39,
			96, 96, 105, 59, 89, 114, 106, 118, 106, 116,
			119, 97, 101, 127, 113, 100, 119, 122, 14, 14,
			27, 73, 7, 28, 24, 77, 23, 13, 7, 162,
			218, 11, 16, 12, 29, 85, 16, 12, 61, 47,
			82, 50, 2, 22, 30, 24, 24, 16, 39, 1,
			63, 47, 33, 38, 96, 31, 62, 34, 1, 19,
			110, 13, 35, 49, 33, 41, 24, 46, 49, 53,
			58, 58, 46, 30, 2, 125, 28, 56, 56, 60,
			49, 49, 230, 206, 222, 204, 194, 230, 193, 221,
			205, 209, 212, 196, 212, 228, 244, 139, 235, 206,
			217, 215, 202, 214, 218, 196, 253, 195, 213, 223,
			223, 217, 211, 230, 254, 254, 236, 224, 225, 162,
			220, 255, 237, 207, 229, 247, 227, 235, 198, 240,
			243, 247, 252, 252, 236, 178, 204, 239, 253, 223,
			249, 255, 253, 242, 240, 217, 143, 157, 141, 133,
			167, 130, 156, 130, 144, 151, 133, 147, 203, 183,
			150, 138, 171, 142, 153, 151, 138, 150, 154, 132,
			223, 163, 130, 158, 181, 167, 160, 154, 165, 167,
			187, 228, 158, 189, 163, 224, 128, 182, 174, 165,
			170, 162, 172, 177, 174, 171, 171, 227, 241, 240,
			191, 173, 166, 188, 191, 189, 165, 177, 187, 167,
			88, 78, 94, 64, 90, 1, 66, 72, 86, 79,
			73, 71, 95, 9, 69, 85, 74, 20, 7, 75,
			91, 78, 73, 88, 65, 71, 13, 23, 90, 86,
			90, 82, 55, 40, 120, 123, 97, 107, 121, 110,
			118, 112, 67, 96, 98, 87, 118, 106, 124, 126,
			107, 106, 113, 109, 95, 77, 50, 71, 127, 126,
			122, 100, 88, 124, 9, 14, 6, 26, 11, 28,
			8, 8, 33, 51, 64, 53, 9, 8, 8, 22,
			90, 153, 248, 234, 94, 47, 14, 18, 82, 31,
			25, 18, 19, 25, 23, 85, 43, 32, 60, 32,
			56, 140, 237, 33, 129, 226, 51, 32, 7, 36,
			48, 44, 44, 58, 44, 60, 126, 15, 46, 50,
			114, 63, 57, 50, 51, 57, 39, 48, 250, 217,
			199, 132, 226, 198, 214, 200, 204, 217, 128, 192,
			205, 211, 205, 211, 211, 222, 202, 220, 208, 254,
			156, 201, 215, 223, 213, 193, 117, 26, 192, 112,
			27, 171, 251, 243, 239, 237, 237, 233, 237, 237,
			160, 237, 227, 243, 71, 51, 246, 239, 240, 252,
			234, 90, 13, 179, 178, 210, 176, 193, 228, 248,
			180, 243, 159, 133, 131, 138, 135, 44, 95, 134,
			138, 140, 154, 193, 135, 199, 146, 38, 91, 136,
			59, 88, 140, 147, 63, 92, 129, 211, 133, 133,
			53, 86, 154, 213, 161, 170, 184, 166, 186, 187,
			224, 237, 167, 171, 168, 164, 188, 231, 165, 229,
			189, 24, 113, 169, 182, 186, 166, 253, 166, 178,
			162, 165, 185, 173, 23, 102, 10, 74, 67, 93,
			71, 89, 239, 140, 78, 224, 147, 74, 229, 148,
			64, 5, 73, 65, 251, 133, 85, 76, 255, 148,
			85, 86, 67, 31, 98, 95, 81, 21, 99, 101,
			123, 125, 111, 99, 96, 104, 112, 35, 105, 114,
			38, 97, 118, 96, 127, 119, 97, 57, 122, 112,
			107, 115, 126, 124, 113, 117, 119, 117, 120, 112,
			68, 75, 56, 27, 1, 79, 10, 8, 3, 23,
			21, 19, 3, 20, 68, 23, 31, 10, 13, 16,
			12, 26, 92, 9, 26, 22, 80, 28, 23, 20,
			28, 28, 36, 46, 101, 43, 33, 58, 34, 41,
			98, 34, 35, 53, 47, 49, 37, 49, 51, 52,
			54, 121, 61, 48, 56, 56, 114, 33, 53, 50,
			51, 62, 34, 48, 206, 139, 201, 207, 218, 202,
			222, 141, 210, 214, 210, 194, 206, 198, 215, 192,
			148, 255, 217, 202, 158, 246, 210, 206, 198, 210,
			220, 221, 215, 195, 221, 218, 228, 248, 248, 251,
			225, 232, 254, 236, 239, 238, 160, 232, 245, 243,
			164, 227, 232, 254, 241, 185, 246, 250, 238, 232,
			252, 231, 245, 227, 250, 246, 240, 247, 139, 153,
			198, 201, 168, 44, 80, 159, 194, 179, 146, 142,
			203, 161, 145, 139, 145, 143, 145, 150, 144, 154,
			146, 221, 144, 150, 158, 50, 64, 131, 157, 146,
			175, 165, 232, 154, 167, 170, 236, 169, 167, 173,
			224, 175, 167, 164, 172, 229, 190, 190, 181, 249,
			149, 190, 169, 187, 242, 182, 162, 185, 183, 187,
			160, 176, 68, 78, 70, 5, 14, 93, 73, 78,
			74, 77, 69, 83, 65, 66, 70, 80, 84, 95,
			93, 87, 91, 81, 28, 124, 89, 71, 89, 71,
			95, 82, 70, 64, 100, 108, 123, 106, 97, 107,
			105, 35, 65, 108, 110, 114, 105, 107, 101, 118,
			93, 216, 177, 105, 117, 220, 175, 121, 50, 126,
			211, 176, 101, 120, 120, 214, 203, 24, 9, 42,
			1, 31, 21, 77, 15, 2, 3, 9, 15, 9,
			1, 69, 25, 20, 28, 28, 44, 26, 31, 21,
			28, 22, 2, 18, 25, 19, 17, 85, 33, 36,
			56, 32, 43, 61, 41, 35, 3, 40, 52, 40,
			48, 132, 229, 41, 153, 232, 51, 154, 237, 59,
			29, 62, 38, 58, 38, 48, 34, 62, 59, 59,
			138, 200, 199, 205, 203, 238, 199, 217, 203, 213,
			201, 196, 212, 210, 202, 194, 201, 216, 215, 221,
			219, 243, 213, 222, 215, 221, 211, 145, 219, 210,
			211, 199, 239, 229, 236, 236, 226, 76, 37, 254,
			231, 204, 242, 229, 227, 245, 164, 233, 243, 248,
			253, 247, 237, 250, 208, 244, 232, 246, 254, 235,
			182, 245, 241, 230, 158, 142, 132, 133, 139, 129,
			190, 46, 75, 132, 137, 193, 200, 132, 148, 137,
			218, 151, 145, 154, 155, 145, 159, 221, 155, 158,
			128, 158, 132, 131, 55, 84, 166, 8, 105, 186,
			175, 45, 76, 107, 139, 174, 176, 174, 180, 179,
			228, 160, 162, 178, 171, 173, 183, 177, 187, 253,
			252, 176, 160, 189, 246, 187, 189, 182, 79, 69,
			91, 76, 204, 175, 138, 123, 77, 81, 72, 64,
			72, 67, 65, 75, 95, 27, 22, 90, 78, 83,
			17, 113, 91, 73, 85, 95, 76, 23, 93, 88,
			122, 100, 122, 125, 103, 106, 126, 104, 108, 225,
			128, 167, 68, 98, 126, 198, 187, 105, 219, 184,
			109, 92, 112, 114, 97, 118, 67, 114, 126, 123,
			125, 112, 169, 244, 13, 7, 47, 4, 24, 4,
			20, 160, 193, 13, 165, 198, 23, 36, 25, 15,
			17, 15, 31, 11, 25, 60, 25, 7, 25, 7,
			31, 18, 6, 16, 36, 2, 36, 37, 43, 60,
			54, 41, 98, 33, 37, 97, 39, 61, 100, 36,
			49, 47, 49, 47, 157, 254, 48, 158, 225, 56,
			147, 226, 50, 56, 32, 123, 250, 202, 219, 221,
			203, 143, 216, 197, 199, 131, 193, 194, 210, 206,
			210, 196, 206, 210, 215, 215, 158, 220, 211, 217,
			215, 157, 246, 114, 10, 208, 209, 219, 170, 216,
			225, 236, 174, 235, 233, 227, 162, 194, 235, 245,
			239, 241, 237, 224, 232, 238, 246, 254, 237, 252,
			243, 249, 247, 179, 245, 248, 248, 185, 213, 239,
			202, 138, 131, 157, 135, 153, 47, 76, 142, 32,
			65, 146, 198, 137, 129, 136, 218, 136, 145, 146,
			155, 141, 63, 65, 158, 135, 202, 209, 183, 148,
			128, 156, 188, 170, 188, 160, 161, 161, 236, 171,
			163, 170, 172, 164, 162, 253, 228, 132, 177, 175,
			177, 175, 183, 186, 174, 168, 188, 180, 240, 183,
			179, 191, 184, 178, 79, 88, 75, 65, 66, 78,
			75, 72, 76, 25, 0, 114, 79, 76, 65, 87,
			95, 72, 24, 88, 85, 75, 85, 75, 241, 146,
			92, 242, 151, 68, 26, 116, 105, 127, 97, 127,
			111, 123, 101, 98, 108, 35, 115, 116, 101, 100,
			97, 118, 105, 125, 109, 117, 48, 94, 119, 105,
			123, 101, 121, 116, 100, 98, 122, 114, 74, 14,
			26, 15, 1, 3, 11, 31, 7, 10, 3, 9,
			72, 36, 52, 69, 46, 20, 23, 21, 13, 95,
			16, 20, 17, 22, 30, 2, 19, 87, 92, 95,
			100, 40, 56, 37, 103, 51, 102, 99, 33, 51,
			44, 61, 7, 43, 40, 101, 60, 50, 52, 60,
			45, 127, 116, 119, 124, 121, 121, 45, 124, 121,
			126, 20, 208, 139, 193, 196, 222, 192, 222, 217,
			97, 2, 204, 98, 7, 212, 132, 203, 223, 214,
			152, 202, 215, 212, 217, 207, 113, 15, 220, 197,
			140, 151, 253, 216, 250, 228, 250, 253, 174, 233,
			237, 228, 238, 230, 228, 187, 166, 206, 233, 245,
			245, 233, 236, 185, 248, 250, 244, 241, 245, 246,
			227, 242, 254, 251, 245, 242, 143, 133, 210, 201,
			175, 207, 128, 132, 129, 134, 142, 130, 198, 148,
			141, 142, 159, 137, 157, 138, 155, 145, 220, 148,
			159, 131, 159, 131, 130, 52, 85, 153, 188, 170,
			230, 133, 167, 172, 169, 163, 177, 166, 224, 168,
			171, 183, 171, 183, 174, 190, 188, 249, 173, 170,
			191, 190, 183, 160, 163, 183, 163, 187, 184, 172,
			4, 103, 65, 83, 75, 65, 86, 13, 71, 81,
			70, 78, 74, 64, 86, 64, 83, 88, 80, 25,
			87, 82, 76, 82, 64, 71, 89, 84, 68, 67,
			26, 101, 107, 101, 109, 101, 77, 95, 83, 66,
			114, 102, 110, 104, 104, 96, 87, 113, 111, 127,
			113, 118, 92, 106, 104, 105, 125, 125, 68, 120,
			102, 69, 113, 102, 5, 30, 26, 10, 11, 28,
			67, 2, 18, 6, 14, 8, 8, 0, 59, 84,
			76, 85, 8, 23, 25, 45, 25, 14, 29, 6,
			2, 18, 19, 4, 91, 26, 58, 46, 38, 32,
			32, 40, 19, 126, 112, 109, 48, 47, 33, 4,
			20, 26, 21, 43, 61, 55, 55, 49, 59, 14,
			38, 38, 52, 56, 57, 8, 17, 49, 195, 223,
			237, 205, 199, 219, 238, 216, 214, 215, 207, 207,
			227, 195, 205, 209, 238, 210, 200, 235, 219, 204,
			211, 200, 192, 208, 213, 194, 153, 216, 196, 208,
			228, 226, 230, 238, 209, 234, 232, 228, 246, 220,
			177, 183, 168, 247, 234, 226, 200, 254, 235, 246,
			235, 237, 255, 248, 225, 188, 255, 225, 243, 249,
			253, 251, 141, 180, 141, 141, 135, 155, 179, 222,
			208, 205, 144, 143, 129, 151, 133, 134, 145, 193,
			215, 214, 159, 143, 140, 145, 155, 144, 145, 133,
			159, 152, 154, 207, 230, 231, 228, 230, 245, 172,
			163, 160, 178, 172, 174, 164, 168, 179, 235, 138,
			170, 190, 182, 176, 176, 184, 252, 142, 166, 166,
			180, 184, 185, 247, 132, 167, 69, 120, 77, 69,
			75, 76, 88, 104, 70, 74, 84, 117, 79, 83,
			72, 64, 116, 84, 107, 92, 82, 90, 95, 73,
			91, 92, 94, 114, 102, 23, 96, 90, 101, 103,
			123, 41, 236, 143, 159, 45, 105, 106, 106, 100,
			106, 196, 178, 105, 110, 59, 118, 96, 221, 178,
			112, 222, 179, 96, 127, 122, 54, 100, 110, 112,
			24, 0, 13, 26, 20, 27, 175, 196, 17, 6,
			37, 5, 15, 19, 1, 1, 63, 9, 10, 22,
			12, 60, 44, 50, 33, 65, 75, 74, 70, 89,
			87, 86, 105, 8, 24, 6, 29, 116, 125, 14,
			18, 28, 15, 18, 25, 24, 7, 36, 62, 11,
			42, 54, 56, 58, 47, 46, 40, 60, 34, 30,
			38, 50, 58, 60, 196, 204, 251, 221, 219, 203,
			197, 194, 140, 209, 198, 192, 229, 247, 132, 234,
			202, 222, 214, 208, 208, 216, 156, 219, 211, 222,
			217, 221, 207, 151, 214, 208, 254, 72, 62, 229,
			250, 76, 37, 254, 231, 194, 245, 245, 233, 227,
			225, 246, 241, 201, 206, 205, 190, 217, 253, 240,
			251, 255, 233, 177, 194, 242, 249, 229, 134, 138,
			156, 140, 157, 170, 130, 138, 142, 138, 147, 137,
			171, 130, 144, 151, 147, 152, 216, 190, 155, 145,
			153, 143, 155, 144, 208, 188, 153, 147, 145, 153,
			228, 185, 174, 189, 131, 170, 184, 191, 171, 160,
			224, 134, 163, 169, 161, 183, 179, 184, 248, 148,
			177, 187, 185, 177, 242, 181, 177, 188, 191, 187,
			173, 245, 94, 78, 69, 89, 66, 78, 88, 72,
			2, 77, 79, 85, 6, 65, 75, 80, 84, 95,
			22, 122, 110, 31, 115, 77, 87, 93, 89, 95,
			81, 23, 82, 84, 103, 98, 100, 112, 126, 125,
			99, 105, 119, 96, 116, 47, 117, 98, 112, 113,
			115, 117, 127, 106, 86, 106, 114, 122, 115, 97,
			121, 112, 120, 80, 113, 103, 7, 10, 6, 39,
			23, 172, 193, 1, 161, 194, 19, 14, 13, 71,
			167, 204, 9, 91, 30, 24, 18, 25, 191, 193,
			30, 24, 179, 216, 29, 56, 4, 16, 36, 34,
			38, 46, 61, 111, 45, 35, 38, 99, 46, 40,
			37, 47, 33, 54, 153, 205, 62, 63, 48, 42,
			50, 58, 55, 61, 112, 36, 56, 51, 116, 27,
			195, 216, 203, 193, 203, 193, 226, 212, 97, 14,
			204, 98, 7, 212, 137, 175, 201, 207, 123, 3,
			218, 214, 127, 14, 253, 195, 213, 223, 223, 217,
			211, 191, 217, 255, 253, 237, 231, 224, 79, 27,
			228, 229, 238, 244, 232, 224, 247, 168, 144, 232,
			236, 236, 250, 246, 243, 214, 251, 249, 245, 253,
			85, 33, 248, 225, 143, 128, 226, 154, 148, 138,
			158, 134, 135, 144, 154, 149, 37, 78, 151, 128,
			191, 159, 145, 141, 244, 140, 153, 145, 151, 144,
			132, 148, 146, 182, 129, 134, 189, 170, 160, 165,
			196, 173, 169, 172, 176, 161, 165, 168, 178, 162,
			170, 132, 250, 152, 136, 249, 145, 175, 185, 179,
			187, 189, 183, 241, 133, 163, 161, 177, 67, 68,
			8, 76, 66, 74, 65, 72, 75, 77, 69, 74,
			6, 76, 231, 147, 64, 248, 142, 74, 30, 252,
			157, 73, 95, 240, 153, 67, 83, 67, 81, 79,
			201, 162, 123, 108, 46, 204, 165, 126, 34, 98,
			108, 96, 109, 113, 199, 164, 118, 111, 219, 184,
			109, 126, 50, 79, 119, 96, 121, 107, 115, 55,
			123, 103, 74, 8, 0, 8, 0, 8, 9, 77,
			22, 11, 5, 65, 21, 15, 5, 21, 31, 91,
			23, 31, 94, 12, 25, 17, 23, 16, 4, 20,
			18, 87, 55, 37, 106, 4, 56, 44, 32, 38,
			34, 42, 98, 16, 52, 52, 34, 46, 43, 101,
			63, 55, 61, 52, 59, 49, 40, 46, 124, 18,
			37, 34, 49, 50, 35, 150, 14, 195, 196, 221,
			203, 143, 239, 253, 143, 236, 208, 196, 200, 206,
			202, 194, 151, 232, 204, 204, 218, 214, 211, 144,
			247, 223, 213, 220, 211, 217, 192, 208, 170, 236,
			237, 228, 235, 230, 226, 254, 227, 238, 160, 66,
			34, 233, 224, 224, 232, 245, 182, 90, 2, 237,
			249, 238, 178, 242, 250, 229, 85, 36, 185, 181,
			41, 66, 155, 201, 143, 141, 128, 140, 137, 141,
			153, 34, 75, 139, 39, 68, 137, 148, 147, 213,
			222, 137, 157, 150, 156, 138, 51, 92, 154, 52,
			85, 134, 165, 160, 232, 10, 103, 188, 236, 171,
			163, 175, 166, 2, 122, 171, 175, 6, 115, 176,
			248, 190, 167, 176, 174, 174, 242, 191, 19, 120,
			162, 165, 177, 189, 69, 81, 235, 136, 93, 78,
			2, 124, 87, 74, 67, 74, 74, 94, 4, 70,
			72, 94, 89, 77, 91, 31, 89, 80, 66, 71,
			73, 17, 82, 88, 91, 71, 37, 124, 97, 103,
			106, 96, 123, 45, 109, 115, 101, 111, 111, 105,
			99, 118, 54, 59, 122, 117, 119, 113, 120, 61,
			125, 99, 117, 127, 127, 121, 115, 102, 74, 10,
			6, 13, 78, 24, 13, 1, 14, 67, 14, 8,
			5, 15, 1, 22, 84, 55, 29, 28, 12, 26,
			92, 41, 177, 207, 2, 92, 89, 49, 17, 27,
			57, 63, 45, 59, 141, 249, 42, 43, 44, 54,
			46, 38, 35, 41, 104, 101, 24, 55, 49, 55,
			58, 156, 234, 59, 52, 61, 37, 63, 49, 50,
			58, 117, 223, 197, 204, 137, 249, 206, 194, 201,
			204, 202, 211, 194, 206, 194, 202, 133, 201, 216,
			208, 215, 219, 211, 208, 157, 215, 193, 195, 197,
			211, 219, 216, 208, 228, 165, 203, 217, 174, 219,
			227, 226, 238, 240, 160, 99, 6, 20, 164, 203,
			227, 88, 53, 245, 93, 62, 239, 238, 230, 80,
			42, 245, 255, 84, 39, 214, 186, 203, 188, 134,
			129, 131, 159, 205, 0, 99, 115, 193, 169, 151,
			129, 139, 147, 149, 159, 217, 173, 139, 137, 153,
			155, 156, 179, 161, 214, 163, 155, 154, 166, 184,
			232, 43, 78, 92, 236, 14, 84, 165, 166, 175,
			179, 169, 163, 182, 169, 175, 173, 189, 183, 176,
			159, 175, 183, 178, 164, 180, 147, 187, 188, 176,
			70, 82, 77, 83, 237, 134, 95, 125, 78, 66,
			67, 68, 118, 75, 69, 81, 64, 82, 93, 75,
			91, 81, 127, 92, 92, 80, 85, 93, 123, 244,
			157, 82, 121, 110, 73, 107, 108, 125, 105, 110,
			106, 102, 110, 74, 111, 105, 96, 67, 111, 117,
			115, 122, 119, 220, 175, 77, 103, 97, 96, 126,
			101, 114, 82, 96, 4, 0, 28, 0, 1, 1,
			63, 5, 3, 19, 5, 32, 10, 6, 15, 35,
			21, 9, 21, 46, 23, 27, 8, 21, 33, 9,
			179, 216, 26, 18, 7, 6, 137, 226, 47, 105,
			102, 34, 33, 100, 21, 42, 36, 53, 46, 103,
			108, 40, 55, 114, 26, 43, 59, 54, 40, 56,
			114, 123, 61, 60, 127, 31, 49, 60, 205, 195,
			220, 253, 203, 195, 198, 200, 209, 131, 205, 192,
			193, 198, 215, 214, 121, 26, 223, 153, 150, 210,
			209, 148, 230, 220, 196, 208, 218, 151, 220, 208,
			227, 236, 224, 253, 174, 167, 225, 224, 171, 196,
			229, 242, 231, 234, 240, 237, 89, 45, 240, 252,
			190, 183, 241, 240, 187, 192, 249, 253, 250, 214,
			248, 230, 41, 88, 200, 42, 71, 131, 204, 194,
			194, 147, 129, 147, 135, 151, 129, 145, 218, 211,
			149, 148, 215, 189, 147, 137, 134, 156, 157, 209,
			217, 215, 135, 156, 166, 167, 232, 225, 163, 162,
			229, 152, 172, 183, 165, 179, 173, 166, 170, 177,
			191, 251, 247, 249, 156, 173, 31, 97, 161, 167,
			165, 191, 177, 247, 252, 184, 71, 2, 122, 64,
			93, 74, 239, 160, 84, 78, 65, 70, 71, 84,
			87, 230, 155, 92, 24, 17, 83, 82, 21, 124,
			64, 80, 88, 17, 68, 94, 71, 80, 42, 35,
			101, 100, 39, 92, 120, 100, 97, 107, 104, 194,
			176, 111, 97, 37, 50, 118, 117, 48, 90, 122,
			108, 105, 122, 81, 117, 124, 213, 190, 120, 108,
			15, 15, 171, 192, 29, 79, 68, 0, 15, 74,
			50, 4, 5, 2, 23, 22, 90, 31, 29, 9,
			10, 23, 92, 85, 31, 30, 89, 63, 31, 4,
			23, 29, 47, 37, 60, 32, 43, 41, 41, 109,
			106, 46, 45, 104, 0, 50, 40, 41, 14, 62,
			52, 51, 59, 44, 124, 59, 51, 63, 147, 240,
			34, 35, 151, 227, 216, 104, 1, 218, 237, 218,
			216, 141, 214, 203, 210, 206, 211, 192, 204, 133,
			205, 218, 212, 213, 233, 222, 210, 217, 146, 197,
			223, 221, 218, 196, 192, 118, 46, 229, 236, 224,
			233, 175, 232, 248, 240, 224, 232, 227, 244, 226,
			231, 237, 255, 245, 212, 240, 240, 246, 242, 250,
			211, 253, 233, 240, 241, 248, 238, 253, 139, 159,
			43, 90, 206, 132, 47, 76, 148, 130, 130, 148,
			148, 140, 139, 137, 155, 143, 181, 152, 138, 154,
			142, 148, 147, 159, 221, 131, 147, 150, 144, 140,
			234, 185, 173, 191, 171, 174, 160, 237, 174, 170,
			174, 168, 168, 160, 137, 164, 174, 190, 170, 176,
			191, 179, 181, 174, 187, 182, 162, 179, 183, 165,
			177, 245, 102, 74, 65, 75, 91, 65, 75, 94,
			64, 70, 75, 77, 67, 78, 64, 80, 84, 92,
			116, 80, 80, 86, 82, 90, 102, 91, 89, 82,
			93, 89, 81, 70, 121, 73, 125, 123, 101, 96,
			96, 108, 118, 117, 97, 114, 114, 102, 99, 118,
			217, 186, 127, 57, 54, 114, 113, 52, 94, 122,
			126, 120, 120, 112, 52, 97, 2, 2, 11, 2,
			0, 10, 31, 30, 66, 75, 13, 12, 79, 37,
			1, 14, 22, 30, 17, 29, 11, 17, 27, 14,
			22, 26, 19, 26, 19, 87, 92, 24, 39, 98,
			27, 32, 42, 42, 1, 44, 54, 38, 50, 40,
			39, 43, 11, 41, 62, 58, 52, 50, 157, 254,
			42, 158, 243, 56, 112, 48, 56, 46, 53, 50,
			203, 248, 193, 205, 203, 143, 222, 200, 212, 198,
			193, 205, 134, 202, 197, 209, 223, 201, 209, 216,
			210, 242, 221, 201, 215, 193, 217, 208, 218, 151,
			208, 208, 248, 171, 219, 236, 231, 251, 233, 227,
			238, 226, 233, 227, 243, 233, 227, 224, 244, 206,
			246, 240, 248, 246, 249, 249, 223, 242, 228, 244,
			228, 254, 245, 249, 161, 40, 73, 159, 143, 141,
			153, 159, 137, 140, 140, 128, 146, 199, 133, 139,
			131, 154, 159, 152, 172, 154, 138, 152, 147, 159,
			208, 157, 159, 153, 157, 155, 173, 235, 165, 168,
			186, 170, 190, 164, 163, 175, 141, 160, 178, 162,
			182, 172, 187, 183, 248, 189, 187, 173, 252, 145,
			179, 186, 178, 164, 184, 176, 167, 183, 79, 64,
			68, 76, 71, 75, 89, 67, 69, 119, 79, 81,
			107, 70, 80, 64, 72, 82, 89, 85, 120, 90,
			80, 78, 247, 162, 16, 67, 245, 158, 71, 79,
			42, 36, 40, 202, 163, 121, 44, 108, 108, 122,
			97, 102, 103, 79, 97, 100, 126, 59, 55, 57,
			127, 109, 127, 117, 50, 126, 113, 101, 115, 101,
			125, 116, 6, 38, 9, 29, 11, 29, 5, 12,
			14, 67, 51, 21, 19, 21, 30, 69, 85, 91,
			58, 22, 25, 26, 18, 46, 27, 31, 28, 60,
			23, 3, 17, 7, 35, 42, 36, 2, 141, 249,
			34, 52, 129, 245, 43, 45, 131, 214, 100, 106,
			122, 48, 155, 229, 45, 37, 159, 235, 48, 115,
			49, 63, 47, 54, 51, 52, 249, 194, 196, 197,
			142, 128, 140, 217, 202, 209, 197, 210, 206, 200,
			200, 193, 154, 214, 217, 205, 219, 205, 213, 220,
			222, 254, 209, 197, 211, 197, 221, 212, 230, 171,
			202, 251, 77, 51, 255, 249, 247, 237, 231, 161,
			169, 167, 215, 230, 242, 236, 253, 245, 242, 250,
			222, 252, 241, 248, 221, 240, 226, 242, 230, 252,
			139, 135, 174, 42, 82, 131, 135, 136, 138, 32,
			65, 149, 128, 134, 136, 197, 155, 149, 129, 152,
			153, 158, 178, 148, 145, 155, 149, 209, 148, 150,
			151, 158, 234, 166, 169, 189, 171, 189, 165, 172,
			174, 142, 161, 181, 163, 181, 173, 164, 182, 251,
			150, 176, 173, 188, 180, 184, 188, 161, 19, 109,
			181, 188, 163, 180, 68, 79, 101, 72, 90, 74,
			94, 68, 67, 79, 110, 78, 82, 66, 101, 95,
			26, 248, 132, 75, 91, 76, 89, 83, 18, 91,
			81, 86, 79, 88, 64, 65, 42, 106, 102, 112,
			111, 104, 97, 104, 120, 198, 145, 33, 103, 125,
			36, 100, 118, 122, 104, 218, 183, 109, 104, 120,
			126, 126, 117, 107, 115, 99, 96, 53, 9, 24,
			9, 5, 173, 206, 8, 12, 12, 26, 1, 6,
			9, 19, 68, 13, 27, 8, 2, 23, 189, 222,
			16, 23, 19, 93, 49, 31, 86, 18, 25, 5,
			62, 50, 104, 36, 47, 59, 41, 63, 43, 34,
			44, 97, 32, 46, 33, 41, 62, 123, 45, 42,
			59, 44, 124, 41, 58, 54, 112, 53, 51, 49,
			53, 32, 198, 223, 136, 207, 207, 194, 197, 193,
			219, 131, 205, 192, 210, 194, 214, 204, 219, 215,
			150, 252, 215, 209, 156, 209, 215, 214, 194, 212,
			197, 151, 249, 212, 254, 238, 250, 224, 239, 227,
			234, 232, 238, 231, 160, 247, 227, 245, 243, 224,
			244, 255, 253, 237, 190, 251, 253, 238, 178, 192,
			228, 240, 248, 243, 245, 231, 142, 198, 174, 136,
			131, 134, 128, 132, 135, 141, 141, 128, 146, 130,
			150, 140, 155, 151, 214, 188, 134, 139, 153, 143,
			155, 156, 130, 186, 53, 75, 152, 134, 15, 90,
			232, 175, 175, 163, 191, 14, 111, 168, 224, 167,
			163, 171, 1, 84, 182, 157, 170, 182, 179, 255,
			185, 165, 166, 182, 162, 184, 185, 165, 244, 179,
			75, 72, 77, 127, 65, 65, 12, 73, 71, 81,
			0, 96, 83, 228, 187, 64, 84, 93, 84, 250,
			154, 92, 84, 88, 116, 82, 83, 84, 120, 88,
			64, 80, 75, 43, 99, 96, 120, 204, 173, 97,
			99, 112, 122, 117, 105, 115, 112, 37, 124, 122,
			116, 106, 221, 178, 119, 61, 122, 114, 100, 210,
			183, 101, 123, 111, 16, 10, 72, 4, 11, 8,
			76, 12, 66, 1, 5, 12, 165, 206, 8, 28,
			31, 31, 187, 208, 13, 95, 19, 17, 22, 18,
			28, 178, 215, 3, 90, 33, 34, 46, 104, 58,
			43, 35, 41, 46, 54, 38, 36, 97, 49, 38,
			40, 41, 122, 61, 57, 58, 59, 127, 56, 56,
			38, 54, 34, 60, 63, 57, 49, 38, 138, 223,
			192, 204, 142, 221, 201, 206, 199, 208, 211, 129,
			213, 206, 192, 192, 148, 255, 209, 220, 158, 222,
			201, 206, 213, 214, 199, 114, 18, 223, 216, 193,
			239, 171, 223, 232, 224, 235, 234, 225, 65, 39,
			227, 233, 227, 167, 230, 224, 233, 239, 241, 244,
			243, 235, 188, 249, 251, 246, 176, 223, 255, 228,
			247, 253, 143, 133, 155, 140, 135, 155, 137, 195,
			171, 141, 150, 128, 138, 142, 128, 160, 150, 151,
			157, 151, 59, 110, 142, 148, 136, 151, 208, 144,
			214, 154, 145, 146, 171, 175, 167, 189, 186, 239,
			161, 14, 107, 177, 165, 181, 163, 172, 161, 177,
			244, 152, 176, 188, 189, 180, 252, 169, 186, 182,
			240, 180, 184, 163, 177, 167, 79, 79, 8, 77,
			71, 66, 73, 67, 81, 74, 79, 79, 85, 9,
			231, 185, 88, 94, 74, 73, 76, 252, 128, 91,
			87, 93, 16, 98, 95, 82, 20, 81, 99, 110,
			40, 108, 103, 97, 107, 104, 101, 102, 98, 100,
			104, 98, 106, 37, 87, 122, 219, 134, 123, 49,
			93, 111, 113, 90, 126, 103, 119, 123, 125, 113,
			43, 17, 72, 170, 195, 25, 1, 12, 5, 2,
			19, 18, 165, 198, 3, 69, 22, 30, 31, 0,
			27, 17, 92, 13, 29, 9, 25, 5, 181, 218,
			2, 89, 106, 136, 225, 58, 110, 36, 37, 62,
			39, 33, 34, 97, 39, 103, 48, 32, 54, 49,
			61, 42, 126, 50, 61, 58, 51, 32, 35, 146,
			247, 48, 58, 150, 11, 199, 134, 232, 220, 204,
			196, 141, 208, 202, 211, 196, 134, 202, 209, 214,
			206, 155, 218, 220, 158, 207, 211, 206, 219, 199,
			217, 199, 211, 151, 213, 219, 238, 171, 228, 230,
			249, 234, 254, 173, 246, 235, 225, 239, 166, 243,
			236, 224, 186, 239, 247, 237, 255, 243, 188, 245,
			247, 250, 247, 249, 226, 185, 208, 252, 143, 203,
			187, 157, 135, 140, 132, 133, 33, 85, 136, 132,
			198, 138, 145, 150, 137, 219, 136, 150, 141, 150,
			136, 148, 132, 211, 133, 159, 146, 215, 159, 153,
			175, 162, 166, 172, 188, 239, 173, 161, 177, 227,
			164, 168, 163, 231, 131, 160, 169, 186, 181, 173,
			182, 28, 106, 181, 183, 243, 163, 180, 191, 185,
			250, 145, 69, 68, 90, 102, 94, 74, 66, 68,
			76, 68, 97, 75, 82, 228, 151, 75, 67, 248,
			149, 85, 253, 158, 79, 121, 93, 92, 66, 17,
			89, 71, 81, 91, 99, 101, 111, 93, 205, 179,
			126, 206, 180, 101, 102, 111, 115, 105, 99, 82,
			115, 117, 124, 118, 105, 80, 108, 120, 124, 122,
			126, 118, 87, 117, 120, 116, 1, 5, 17, 170,
			195, 3, 175, 204, 17, 52, 9, 15, 2, 8,
			19, 69, 21, 11, 29, 23, 23, 17, 27, 59,
			23, 29, 3, 5, 19, 5, 183, 195, 44, 45,
			38, 60, 32, 40, 14, 33, 43, 45, 36, 5,
			41, 40, 54, 19, 59, 48, 57, 51, 42, 156,
			239, 31, 62, 58, 62, 53, 118, 51, 59, 58,
			216, 233, 196, 192, 192, 203, 216, 110, 30, 209,
			226, 205, 207, 201, 192, 242, 211, 213, 220, 214,
			201, 233, 221, 214, 211, 209, 220, 208, 221, 245,
			216, 220, 228, 239, 168, 254, 231, 225, 232, 226,
			245, 193, 236, 232, 232, 227, 226, 224, 244, 232,
			236, 252, 236, 209, 245, 254, 250, 246, 214, 240,
			250, 241, 87, 41, 134, 128, 141, 190, 143, 131,
			128, 205, 140, 138, 131, 137, 131, 176, 133, 139,
			158, 149, 145, 138, 157, 151, 153, 175, 151, 144,
			132, 144, 152, 144, 152, 144, 158, 8, 97, 174,
			162, 174, 160, 172, 178, 145, 165, 162, 174, 179,
			161, 166, 177, 136, 189, 180, 183, 188, 181, 175,
			177, 191, 181, 151, 21, 126, 184, 190, 233, 157,
			90, 234, 131, 89, 100, 76, 78, 65, 75, 83,
			67, 78, 87, 118, 95, 92, 85, 92, 80, 75,
			111, 71, 87, 84, 93, 84, 88, 68, 247, 152,
			124, 88, 109, 110, 99, 106, 98, 121, 99, 111,
			32, 96, 116, 100, 108, 86, 127, 124, 117, 124,
			112, 107, 126, 114, 117, 118, 126, 65, 127, 116,
			127, 67, 169, 202, 4, 8, 29, 21, 8, 77,
			9, 10, 64, 0, 70, 1, 5, 9, 90, 22,
			29, 30, 24, 26, 16, 24, 30, 182, 225, 81,
			5, 180, 217, 30, 32, 136, 233, 61, 96, 28,
			41, 33, 39, 32, 52, 97, 50, 47, 33, 101,
			62, 62, 43, 48, 44, 58, 56, 125, 37, 50,
			60, 61, 118, 49, 53, 54, 207, 133, 255, 106,
			10, 199, 192, 200, 204, 131, 243, 200, 195, 135,
			192, 204, 223, 155, 223, 220, 201, 124, 0, 211,
			193, 208, 216, 197, 211, 151, 227, 212, 228, 239,
			238, 229, 77, 43, 239, 229, 231, 173, 196, 238,
			232, 226, 197, 165, 244, 226, 91, 52, 242, 92,
			61, 238, 178, 246, 252, 250, 85, 62, 231, 239,
			41, 87, 132, 157, 192, 187, 132, 136, 194, 140,
			144, 132, 136, 142, 138, 130, 218, 140, 153, 138,
			222, 156, 142, 152, 147, 135, 149, 149, 216, 179,
			157, 144, 234, 8, 94, 175, 168, 161, 185, 163,
			165, 227, 183, 180, 180, 163, 161, 229, 191, 169,
			171, 173, 187, 179, 176, 169, 252, 158, 19, 98,
			178, 184, 167, 22, 135, 95, 71, 93, 90, 15,
			66, 84, 225, 142, 76, 226, 135, 84, 75, 78,
			0, 27, 67, 9, 67, 114, 83, 89, 91, 85,
			89, 84, 82, 23, 91, 69, 111, 101, 97, 103,
			105, 124, 54, 45, 121, 51, 125, 70, 99, 196,
			160, 107, 126, 126, 106, 109, 123, 63, 223, 139,
			116, 117, 126, 100, 120, 112, 113, 123, 80, 75,
			19, 89, 19, 37, 9, 1, 161, 213, 12, 5,
			70, 12, 13, 69, 27, 91, 11, 3, 27, 13,
			23, 24, 1, 9, 4, 20, 24, 19, 177, 228,
			106, 8, 24, 105, 1, 63, 41, 35, 43, 45,
			39, 97, 21, 51, 49, 33, 51, 52, 120, 60,
			50, 58, 49, 56, 57, 54, 36, 127, 5, 50,
			56, 48, 201, 223, 136, 234, 254, 143, 227, 221,
			199, 205, 201, 207, 193, 135, 247, 209, 207, 223,
			209, 214, 158, 218, 208, 216, 223, 214, 222, 197,
			197, 151, 192, 218, 170, 238, 236, 224, 250, 161,
			219, 78, 38, 235, 236, 228, 232, 167, 215, 236,
			255, 187, 226, 236, 190, 253, 249, 252, 224, 241,
			245, 248, 226, 242, 250, 241, 143, 203, 171, 185,
			195, 160, 156, 136, 140, 138, 142, 134, 203, 180,
			144, 144, 158, 146, 151, 212, 187, 147, 153, 144,
			151, 157, 132, 148, 216, 185, 157, 155, 169, 184,
			232, 186, 180, 170, 190, 166, 167, 176, 186, 181,
			174, 162, 176, 0, 75, 251, 155, 137, 254, 144,
			172, 184, 188, 186, 190, 182, 246, 132, 160, 160,
			78, 66, 71, 9, 75, 67, 73, 64, 2, 66,
			0, 74, 79, 77, 65, 73, 249, 141, 84, 250,
			151, 76, 94, 88, 92, 29, 100, 89, 83, 23,
			71, 80, 102, 110, 107, 125, 103, 96, 98, 45,
			97, 108, 110, 117, 103, 110, 106, 118, 58, 117,
			119, 57, 123, 123, 117, 105, 115, 113, 124, 116,
			54, 84, 68, 53, 37, 27, 13, 7, 7, 1,
			11, 77, 49, 23, 21, 5, 15, 8, 68, 0,
			22, 30, 21, 28, 16, 11, 82, 57, 27, 22,
			80, 48, 3, 4, 3, 20, 34, 39, 104, 44,
			32, 59, 36, 142, 230, 47, 52, 97, 45, 34,
			45, 43, 122, 57, 61, 56, 44, 61, 57, 52,
			38, 49, 49, 35, 51, 36, 116, 22, 250, 134,
			231, 217, 203, 193, 197, 195, 197, 142, 243, 213,
			211, 195, 205, 202, 151, 254, 212, 220, 211, 218,
			210, 201, 156, 251, 217, 211, 215, 241, 209, 221,
			230, 238, 250, 200, 174, 255, 254, 226, 246, 236,
			244, 66, 43, 247, 241, 246, 186, 241, 253, 245,
			251, 241, 240, 248, 245, 179, 227, 82, 59, 252,
			180, 243, 139, 135, 155, 42, 67, 132, 131, 153,
			194, 138, 135, 34, 79, 137, 157, 128, 150, 213,
			190, 58, 66, 152, 155, 56, 99, 159, 149, 150,
			147, 132, 212, 147, 171, 167, 187, 10, 99, 164,
			236, 190, 184, 0, 124, 170, 181, 4, 109, 162,
			191, 168, 246, 154, 142, 255, 136, 178, 189, 191,
			163, 241, 52, 87, 71, 245, 68, 82, 235, 132,
			66, 236, 141, 94, 2, 79, 227, 136, 82, 85,
			65, 77, 85, 65, 251, 152, 77, 94, 5, 13,
			2, 1, 1, 1, 6, 7, 0, 0, 58, 58,
			58, 57, 63, 63, 95, 104, 101, 108, 101, 33,
			83, 78, 53, 48, 42, 43, 41, 40, 46, 47,
			42, 45, 34, 82, 48, 118, 213, 190, 100, 126,
			169, 216, 12, 73, 15, 79, 26, 174, 195, 4,
			163, 210, 10, 6, 20, 23, 27, 91, 19, 28,
			12, 188, 192, 17, 6, 93, 61, 16, 21, 31,
			29, 27, 47, 107, 43, 38, 42, 42, 108, 46,
			45, 51, 41, 36, 34, 103, 48, 42, 122, 47,
			48, 60, 126, 60, 48, 52, 34, 49, 63, 48,
			36, 51, 122, 7, 207, 200, 192, 199, 203, 221,
			207, 194, 198, 198, 128, 214, 211, 213, 192, 192,
			154, 210, 214, 153, 218, 214, 217, 157, 232, 196,
			217, 194, 213, 223, 209, 219, 235, 233, 228, 232,
			233, 234, 172, 230, 237, 243, 233, 228, 244, 243,
			170, 233, 251, 245, 255, 236, 255, 248, 249, 160
		};

		/// <summary>
		/// One slot per accessor, Text0 through Text323, giving 324 slots, each null until its
		/// accessor first runs. An accessor using index 324 would need a bigger array, since its
		/// own read of CachedStrings[324] would throw IndexOutOfRangeException before Decode ran.
		/// </summary>
		internal static string[] CachedStrings = new string[324];
	}
}
