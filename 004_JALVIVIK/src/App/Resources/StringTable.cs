/*
 * Maps each table index from 386 to 770 to a text value, with one static accessor per index. Each
 * accessor reads the shared static Cache at its own index. Only when that slot is null does it
 * call Decode, passing the same index, a start offset and a length into the packed block. The
 * spans sit end to end: each start equals the previous start plus the previous length, so entry
 * 386 begins at 8901 and entry 770 ends just before 23686. No accessor calls another, so callers
 * may read entries in any order.
 */
using System;

namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// The index 386 appears three times: in the method name, the Cache subscript and the first
        /// argument to Decode. All three must agree, or this accessor would read another entry's
        /// slot or pass Decode the wrong index. A start of 8901 and a length of 8 give the span
        /// 8901 to 8908.
        /// </summary>
        public static String CachedString386() {
            // The ?? operator evaluates Decode only when Cache[386] is null. Once the slot holds
            // text, the stored reference is returned and the offset and length are not used.
            return Cache[386] ?? Decode(386, 8901, 8);
        }

        /// <summary>
        /// Starts at 8909 because the previous entry began at 8901 with length 8 (8901 + 8 = 8909).
        /// This start-plus-length chain links every entry in the file, so any edited start must be
        /// checked against the entry before it.
        /// </summary>
        public static String CachedString387() {
            return Cache[387] ?? Decode(387, 8909, 22);
        }

        /// <summary>
        /// Cache is used without an instance inside a static method, so it is a static member
        /// shared by every part of this partial class. The accessors here each use a different
        /// index of it, from 386 to 770.
        /// </summary>
        public static String CachedString388() {
            return Cache[388] ?? Decode(388, 8931, 42);
        }

        /// <summary>
        /// Public methods on an internal class can be called only from within the assembly or from
        /// assemblies it grants access, so every caller of these accessors lives there.
        /// </summary>
        public static String CachedString389() {
            return Cache[389] ?? Decode(389, 8973, 37);
        }

        /// <summary>
        /// The last unit of a span is start + length - 1, so entry 390 ends at 9010 + 39 - 1 =
        /// 9048. The next start, 9049, is one past that end. Treating the inclusive end as the next
        /// start would make two entries overlap by one unit.
        /// </summary>
        public static String CachedString390() {
            return Cache[390] ?? Decode(390, 9010, 39);
        }

        public static String CachedString391() {
            return Cache[391] ?? Decode(391, 9049, 29);
        }

        public static String CachedString392() {
            return Cache[392] ?? Decode(392, 9078, 24);
        }

        public static String CachedString393() {
            return Cache[393] ?? Decode(393, 9102, 26);
        }

        /// <summary>
        /// Entries 394 to 396 are long for this stretch, at 52, 49 and 55 units, and they still
        /// chain exactly: 9128 + 52 = 9180, 9180 + 49 = 9229, and 9229 + 55 = 9284, where entry 397
        /// begins.
        /// </summary>
        public static String CachedString394() {
            return Cache[394] ?? Decode(394, 9128, 52);
        }

        public static String CachedString395() {
            return Cache[395] ?? Decode(395, 9180, 49);
        }

        public static String CachedString396() {
            return Cache[396] ?? Decode(396, 9229, 55);
        }

        public static String CachedString397() {
            return Cache[397] ?? Decode(397, 9284, 25);
        }

        public static String CachedString398() {
            return Cache[398] ?? Decode(398, 9309, 14);
        }

        public static String CachedString399() {
            return Cache[399] ?? Decode(399, 9323, 13);
        }

        /// <summary>
        /// A length of 4 from 9336 gives the span 9336 to 9339. Short entries follow the same rule
        /// as long ones, so entry 401 must start at 9340.
        /// </summary>
        public static String CachedString400() {
            return Cache[400] ?? Decode(400, 9336, 4);
        }

        public static String CachedString401() {
            return Cache[401] ?? Decode(401, 9340, 7);
        }

        public static String CachedString402() {
            return Cache[402] ?? Decode(402, 9347, 13);
        }

        public static String CachedString403() {
            return Cache[403] ?? Decode(403, 9360, 14);
        }

        public static String CachedString404() {
            return Cache[404] ?? Decode(404, 9374, 14);
        }

        /// <summary>
        /// Entries 402 to 405 take 13, 14, 14 and 10 units, moving the start from 9347 to 9398.
        /// Entries 403 and 404 share a length, yet their starts still differ by exactly 14.
        /// </summary>
        public static String CachedString405() {
            return Cache[405] ?? Decode(405, 9388, 10);
        }

        public static String CachedString406() {
            return Cache[406] ?? Decode(406, 9398, 17);
        }

        public static String CachedString407() {
            return Cache[407] ?? Decode(407, 9415, 19);
        }

        public static String CachedString408() {
            return Cache[408] ?? Decode(408, 9434, 16);
        }

        public static String CachedString409() {
            return Cache[409] ?? Decode(409, 9450, 15);
        }

        public static String CachedString410() {
            return Cache[410] ?? Decode(410, 9465, 11);
        }

        /// <summary>
        /// Length 60 from 9476 ends at 9535. Entries 411 to 413 together take 60 + 49 + 64 = 173
        /// units, moving the chain from 9476 to 9649.
        /// </summary>
        public static String CachedString411() {
            return Cache[411] ?? Decode(411, 9476, 60);
        }

        public static String CachedString412() {
            return Cache[412] ?? Decode(412, 9536, 49);
        }

        public static String CachedString413() {
            return Cache[413] ?? Decode(413, 9585, 64);
        }

        public static String CachedString414() {
            return Cache[414] ?? Decode(414, 9649, 23);
        }

        public static String CachedString415() {
            return Cache[415] ?? Decode(415, 9672, 16);
        }

        public static String CachedString416() {
            return Cache[416] ?? Decode(416, 9688, 27);
        }

        /// <summary>
        /// Entries 416 to 418 (27, 53 and 51 units) total 131, taking the start from 9688 to 9819,
        /// where entry 419 begins.
        /// </summary>
        public static String CachedString417() {
            return Cache[417] ?? Decode(417, 9715, 53);
        }

        public static String CachedString418() {
            return Cache[418] ?? Decode(418, 9768, 51);
        }

        public static String CachedString419() {
            return Cache[419] ?? Decode(419, 9819, 41);
        }

        /// <summary>
        /// Entries 419 to 422 take 41, 38, 35 and 38 units, 152 in all, covering 9819 to 9970.
        /// </summary>
        public static String CachedString420() {
            return Cache[420] ?? Decode(420, 9860, 38);
        }

        public static String CachedString421() {
            return Cache[421] ?? Decode(421, 9898, 35);
        }

        public static String CachedString422() {
            return Cache[422] ?? Decode(422, 9933, 38);
        }

        /// <summary>
        /// The starts pass 10000 here: 9971 + 46 = 10017 is where entry 424 begins. From this point
        /// the starts have five digits, and nothing else in the pattern changes.
        /// </summary>
        public static String CachedString423() {
            return Cache[423] ?? Decode(423, 9971, 46);
        }

        public static String CachedString424() {
            return Cache[424] ?? Decode(424, 10017, 40);
        }

        public static String CachedString425() {
            return Cache[425] ?? Decode(425, 10057, 51);
        }

        /// <summary>
        /// At 81 units, entry 426 is the longest so far in this range. Its span is 10108 to 10188,
        /// and entry 427 starts at 10189.
        /// </summary>
        public static String CachedString426() {
            return Cache[426] ?? Decode(426, 10108, 81);
        }

        public static String CachedString427() {
            return Cache[427] ?? Decode(427, 10189, 58);
        }

        public static String CachedString428() {
            return Cache[428] ?? Decode(428, 10247, 61);
        }

        public static String CachedString429() {
            return Cache[429] ?? Decode(429, 10308, 27);
        }

        public static String CachedString430() {
            return Cache[430] ?? Decode(430, 10335, 21);
        }

        public static String CachedString431() {
            return Cache[431] ?? Decode(431, 10356, 26);
        }

        /// <summary>
        /// Entries 432 to 437 are each between 57 and 75 units. Their lengths total 398, taking the
        /// start from 10382 to 10780.
        /// </summary>
        public static String CachedString432() {
            return Cache[432] ?? Decode(432, 10382, 65);
        }

        public static String CachedString433() {
            return Cache[433] ?? Decode(433, 10447, 57);
        }

        public static String CachedString434() {
            return Cache[434] ?? Decode(434, 10504, 65);
        }

        public static String CachedString435() {
            return Cache[435] ?? Decode(435, 10569, 75);
        }

        public static String CachedString436() {
            return Cache[436] ?? Decode(436, 10644, 63);
        }

        public static String CachedString437() {
            return Cache[437] ?? Decode(437, 10707, 73);
        }

        /// <summary>
        /// Entries 438 to 446 are each between 13 and 23 units. Their nine lengths total 177,
        /// moving the start from 10780 to 10957.
        /// </summary>
        public static String CachedString438() {
            return Cache[438] ?? Decode(438, 10780, 17);
        }

        public static String CachedString439() {
            return Cache[439] ?? Decode(439, 10797, 20);
        }

        public static String CachedString440() {
            return Cache[440] ?? Decode(440, 10817, 13);
        }

        public static String CachedString441() {
            return Cache[441] ?? Decode(441, 10830, 20);
        }

        public static String CachedString442() {
            return Cache[442] ?? Decode(442, 10850, 22);
        }

        public static String CachedString443() {
            return Cache[443] ?? Decode(443, 10872, 21);
        }

        public static String CachedString444() {
            return Cache[444] ?? Decode(444, 10893, 20);
        }

        public static String CachedString445() {
            return Cache[445] ?? Decode(445, 10913, 23);
        }

        public static String CachedString446() {
            return Cache[446] ?? Decode(446, 10936, 21);
        }

        /// <summary>
        /// A length of 1 is valid: entry 447 occupies only 10957, and entry 448 begins at 10958. No
        /// entry in this file has length 0, so every accessor asks Decode for at least one unit.
        /// </summary>
        public static String CachedString447() {
            return Cache[447] ?? Decode(447, 10957, 1);
        }

        public static String CachedString448() {
            return Cache[448] ?? Decode(448, 10958, 2);
        }

        public static String CachedString449() {
            return Cache[449] ?? Decode(449, 10960, 4);
        }

        /// <summary>
        /// Entries 447 to 451 are all short (1, 2, 4, 1 and 3 units). Together they move the start
        /// by 11, from 10957 to 10968.
        /// </summary>
        public static String CachedString450() {
            return Cache[450] ?? Decode(450, 10964, 1);
        }

        public static String CachedString451() {
            return Cache[451] ?? Decode(451, 10965, 3);
        }

        /// <summary>
        /// After that short run ends at 10967, entry 452 takes 22 units from 10968. Entries 453 and
        /// 454, both 16 units, follow at 10990 and 11006.
        /// </summary>
        public static String CachedString452() {
            return Cache[452] ?? Decode(452, 10968, 22);
        }

        public static String CachedString453() {
            return Cache[453] ?? Decode(453, 10990, 16);
        }

        public static String CachedString454() {
            return Cache[454] ?? Decode(454, 11006, 16);
        }

        public static String CachedString455() {
            return Cache[455] ?? Decode(455, 11022, 11);
        }

        public static String CachedString456() {
            return Cache[456] ?? Decode(456, 11033, 39);
        }

        public static String CachedString457() {
            return Cache[457] ?? Decode(457, 11072, 21);
        }

        public static String CachedString458() {
            return Cache[458] ?? Decode(458, 11093, 27);
        }

        /// <summary>
        /// Length 82 from 11120 spans 11120 to 11201. Entries 459 to 461 together take 82 + 65 + 63
        /// = 210 units and end at 11329.
        /// </summary>
        public static String CachedString459() {
            return Cache[459] ?? Decode(459, 11120, 82);
        }

        public static String CachedString460() {
            return Cache[460] ?? Decode(460, 11202, 65);
        }

        public static String CachedString461() {
            return Cache[461] ?? Decode(461, 11267, 63);
        }

        public static String CachedString462() {
            return Cache[462] ?? Decode(462, 11330, 25);
        }

        public static String CachedString463() {
            return Cache[463] ?? Decode(463, 11355, 25);
        }

        /// <summary>
        /// 45 units from 11380 reach 11424, and entry 465 at 11425 has only 8. Lengths can change
        /// sharply between neighbours without breaking the chain.
        /// </summary>
        public static String CachedString464() {
            return Cache[464] ?? Decode(464, 11380, 45);
        }

        public static String CachedString465() {
            return Cache[465] ?? Decode(465, 11425, 8);
        }

        public static String CachedString466() {
            return Cache[466] ?? Decode(466, 11433, 21);
        }

        /// <summary>
        /// Each start is absolute, not relative, so changing one length means rewriting every later
        /// start. If entry 467 grew from 31 to 33 units, entry 468 would move from 11485 to 11487,
        /// and every start after it, up to entry 770, would move by the same 2.
        /// </summary>
        public static String CachedString467() {
            return Cache[467] ?? Decode(467, 11454, 31);
        }

        public static String CachedString468() {
            return Cache[468] ?? Decode(468, 11485, 31);
        }

        /// <summary>
        /// From 469 to 512 most entries are under ten units long, so the starts advance in small
        /// steps: 11516, 11518, 11519, 11521, 11523. At this scale a single wrong length is easy to
        /// miss.
        /// </summary>
        public static String CachedString469() {
            return Cache[469] ?? Decode(469, 11516, 2);
        }

        public static String CachedString470() {
            return Cache[470] ?? Decode(470, 11518, 1);
        }

        public static String CachedString471() {
            return Cache[471] ?? Decode(471, 11519, 2);
        }

        public static String CachedString472() {
            return Cache[472] ?? Decode(472, 11521, 2);
        }

        public static String CachedString473() {
            return Cache[473] ?? Decode(473, 11523, 5);
        }

        public static String CachedString474() {
            return Cache[474] ?? Decode(474, 11528, 1);
        }

        public static String CachedString475() {
            return Cache[475] ?? Decode(475, 11529, 4);
        }

        public static String CachedString476() {
            return Cache[476] ?? Decode(476, 11533, 4);
        }

        public static String CachedString477() {
            return Cache[477] ?? Decode(477, 11537, 5);
        }

        public static String CachedString478() {
            return Cache[478] ?? Decode(478, 11542, 1);
        }

        public static String CachedString479() {
            return Cache[479] ?? Decode(479, 11543, 8);
        }

        public static String CachedString480() {
            return Cache[480] ?? Decode(480, 11551, 3);
        }

        public static String CachedString481() {
            return Cache[481] ?? Decode(481, 11554, 8);
        }

        public static String CachedString482() {
            return Cache[482] ?? Decode(482, 11562, 4);
        }

        /// <summary>
        /// Entry 483 is 9 units, from 11566 to 11574. Entries 479 to 483 (8, 3, 8, 4 and 9 units)
        /// sum to 32, moving the start from 11543 to 11575.
        /// </summary>
        public static String CachedString483() {
            return Cache[483] ?? Decode(483, 11566, 9);
        }

        public static String CachedString484() {
            return Cache[484] ?? Decode(484, 11575, 6);
        }

        public static String CachedString485() {
            return Cache[485] ?? Decode(485, 11581, 3);
        }

        public static String CachedString486() {
            return Cache[486] ?? Decode(486, 11584, 4);
        }

        public static String CachedString487() {
            return Cache[487] ?? Decode(487, 11588, 3);
        }

        public static String CachedString488() {
            return Cache[488] ?? Decode(488, 11591, 4);
        }

        public static String CachedString489() {
            return Cache[489] ?? Decode(489, 11595, 1);
        }

        public static String CachedString490() {
            return Cache[490] ?? Decode(490, 11596, 2);
        }

        public static String CachedString491() {
            return Cache[491] ?? Decode(491, 11598, 2);
        }

        public static String CachedString492() {
            return Cache[492] ?? Decode(492, 11600, 3);
        }

        public static String CachedString493() {
            return Cache[493] ?? Decode(493, 11603, 4);
        }

        /// <summary>
        /// Entries 494 to 496 are 8 units each, at 11607, 11615 and 11623, so their starts differ
        /// by exactly 8.
        /// </summary>
        public static String CachedString494() {
            return Cache[494] ?? Decode(494, 11607, 8);
        }

        public static String CachedString495() {
            return Cache[495] ?? Decode(495, 11615, 8);
        }

        public static String CachedString496() {
            return Cache[496] ?? Decode(496, 11623, 8);
        }

        public static String CachedString497() {
            return Cache[497] ?? Decode(497, 11631, 9);
        }

        public static String CachedString498() {
            return Cache[498] ?? Decode(498, 11640, 5);
        }

        /// <summary>
        /// Entry 499 is 12 units, from 11645 to 11656, between entries of 5 and 8. Lengths vary
        /// freely from one index to the next; only their running sum fixes where each span begins.
        /// </summary>
        public static String CachedString499() {
            return Cache[499] ?? Decode(499, 11645, 12);
        }

        public static String CachedString500() {
            return Cache[500] ?? Decode(500, 11657, 8);
        }

        public static String CachedString501() {
            return Cache[501] ?? Decode(501, 11665, 5);
        }

        public static String CachedString502() {
            return Cache[502] ?? Decode(502, 11670, 12);
        }

        public static String CachedString503() {
            return Cache[503] ?? Decode(503, 11682, 3);
        }

        /// <summary>
        /// Entries 504 to 508 (11, 13, 9, 14 and 17 units) total 64, covering 11685 to 11748.
        /// </summary>
        public static String CachedString504() {
            return Cache[504] ?? Decode(504, 11685, 11);
        }

        public static String CachedString505() {
            return Cache[505] ?? Decode(505, 11696, 13);
        }

        public static String CachedString506() {
            return Cache[506] ?? Decode(506, 11709, 9);
        }

        public static String CachedString507() {
            return Cache[507] ?? Decode(507, 11718, 14);
        }

        public static String CachedString508() {
            return Cache[508] ?? Decode(508, 11732, 17);
        }

        public static String CachedString509() {
            return Cache[509] ?? Decode(509, 11749, 13);
        }

        public static String CachedString510() {
            return Cache[510] ?? Decode(510, 11762, 11);
        }

        public static String CachedString511() {
            return Cache[511] ?? Decode(511, 11773, 10);
        }

        public static String CachedString512() {
            return Cache[512] ?? Decode(512, 11783, 12);
        }

        public static String CachedString513() {
            return Cache[513] ?? Decode(513, 11795, 7);
        }

        public static String CachedString514() {
            return Cache[514] ?? Decode(514, 11802, 16);
        }

        public static String CachedString515() {
            return Cache[515] ?? Decode(515, 11818, 18);
        }

        public static String CachedString516() {
            return Cache[516] ?? Decode(516, 11836, 11);
        }

        public static String CachedString517() {
            return Cache[517] ?? Decode(517, 11847, 13);
        }

        /// <summary>
        /// Entry 518 takes 24 units, from 11860 to 11883, and entry 519 begins at 11884.
        /// </summary>
        public static String CachedString518() {
            return Cache[518] ?? Decode(518, 11860, 24);
        }

        public static String CachedString519() {
            return Cache[519] ?? Decode(519, 11884, 13);
        }

        public static String CachedString520() {
            return Cache[520] ?? Decode(520, 11897, 12);
        }

        public static String CachedString521() {
            return Cache[521] ?? Decode(521, 11909, 15);
        }

        public static String CachedString522() {
            return Cache[522] ?? Decode(522, 11924, 13);
        }

        public static String CachedString523() {
            return Cache[523] ?? Decode(523, 11937, 11);
        }

        public static String CachedString524() {
            return Cache[524] ?? Decode(524, 11948, 14);
        }

        public static String CachedString525() {
            return Cache[525] ?? Decode(525, 11962, 16);
        }

        public static String CachedString526() {
            return Cache[526] ?? Decode(526, 11978, 17);
        }

        public static String CachedString527() {
            return Cache[527] ?? Decode(527, 11995, 21);
        }

        public static String CachedString528() {
            return Cache[528] ?? Decode(528, 12016, 11);
        }

        /// <summary>
        /// Lengths jump from 11 to 70 here, yet 12016 + 11 = 12027 still gives this start exactly.
        /// The span runs to 12096.
        /// </summary>
        public static String CachedString529() {
            return Cache[529] ?? Decode(529, 12027, 70);
        }

        public static String CachedString530() {
            return Cache[530] ?? Decode(530, 12097, 52);
        }

        public static String CachedString531() {
            return Cache[531] ?? Decode(531, 12149, 57);
        }

        public static String CachedString532() {
            return Cache[532] ?? Decode(532, 12206, 28);
        }

        public static String CachedString533() {
            return Cache[533] ?? Decode(533, 12234, 26);
        }

        public static String CachedString534() {
            return Cache[534] ?? Decode(534, 12260, 26);
        }

        public static String CachedString535() {
            return Cache[535] ?? Decode(535, 12286, 8);
        }

        public static String CachedString536() {
            return Cache[536] ?? Decode(536, 12294, 5);
        }

        public static String CachedString537() {
            return Cache[537] ?? Decode(537, 12299, 6);
        }

        /// <summary>
        /// 25 units from 12305 to 12329. It follows three short entries of 8, 5 and 6 units that
        /// began at 12286 (12286 + 19 = 12305).
        /// </summary>
        public static String CachedString538() {
            return Cache[538] ?? Decode(538, 12305, 25);
        }

        public static String CachedString539() {
            return Cache[539] ?? Decode(539, 12330, 18);
        }

        public static String CachedString540() {
            return Cache[540] ?? Decode(540, 12348, 24);
        }

        public static String CachedString541() {
            return Cache[541] ?? Decode(541, 12372, 18);
        }

        public static String CachedString542() {
            return Cache[542] ?? Decode(542, 12390, 16);
        }

        public static String CachedString543() {
            return Cache[543] ?? Decode(543, 12406, 16);
        }

        public static String CachedString544() {
            return Cache[544] ?? Decode(544, 12422, 4);
        }

        public static String CachedString545() {
            return Cache[545] ?? Decode(545, 12426, 5);
        }

        public static String CachedString546() {
            return Cache[546] ?? Decode(546, 12431, 4);
        }

        public static String CachedString547() {
            return Cache[547] ?? Decode(547, 12435, 3);
        }

        public static String CachedString548() {
            return Cache[548] ?? Decode(548, 12438, 4);
        }

        /// <summary>
        /// Entries 544 to 551 are each between 3 and 9 units. Entry 549, the longest of them at 9,
        /// spans 12442 to 12450.
        /// </summary>
        public static String CachedString549() {
            return Cache[549] ?? Decode(549, 12442, 9);
        }

        public static String CachedString550() {
            return Cache[550] ?? Decode(550, 12451, 4);
        }

        public static String CachedString551() {
            return Cache[551] ?? Decode(551, 12455, 5);
        }

        public static String CachedString552() {
            return Cache[552] ?? Decode(552, 12460, 25);
        }

        public static String CachedString553() {
            return Cache[553] ?? Decode(553, 12485, 23);
        }

        public static String CachedString554() {
            return Cache[554] ?? Decode(554, 12508, 21);
        }

        public static String CachedString555() {
            return Cache[555] ?? Decode(555, 12529, 18);
        }

        public static String CachedString556() {
            return Cache[556] ?? Decode(556, 12547, 18);
        }

        public static String CachedString557() {
            return Cache[557] ?? Decode(557, 12565, 25);
        }

        /// <summary>
        /// Entries 558 to 560 grow from 33 to 35 to 39 units and occupy 12590 to 12696 in one run.
        /// </summary>
        public static String CachedString558() {
            return Cache[558] ?? Decode(558, 12590, 33);
        }

        public static String CachedString559() {
            return Cache[559] ?? Decode(559, 12623, 35);
        }

        public static String CachedString560() {
            return Cache[560] ?? Decode(560, 12658, 39);
        }

        public static String CachedString561() {
            return Cache[561] ?? Decode(561, 12697, 10);
        }

        public static String CachedString562() {
            return Cache[562] ?? Decode(562, 12707, 4);
        }

        public static String CachedString563() {
            return Cache[563] ?? Decode(563, 12711, 5);
        }

        /// <summary>
        /// 15 units from 12716 end at 12730. The entries before it, 562 and 563 at 12707 and 12711,
        /// take 4 and 5 units, which is exactly the gap between 12707 and 12716.
        /// </summary>
        public static String CachedString564() {
            return Cache[564] ?? Decode(564, 12716, 15);
        }

        public static String CachedString565() {
            return Cache[565] ?? Decode(565, 12731, 12);
        }

        public static String CachedString566() {
            return Cache[566] ?? Decode(566, 12743, 16);
        }

        public static String CachedString567() {
            return Cache[567] ?? Decode(567, 12759, 24);
        }

        public static String CachedString568() {
            return Cache[568] ?? Decode(568, 12783, 15);
        }

        public static String CachedString569() {
            return Cache[569] ?? Decode(569, 12798, 15);
        }

        /// <summary>
        /// Entries 570 to 573 (27, 20, 26 and 24 units) total 97, covering 12813 to 12909.
        /// </summary>
        public static String CachedString570() {
            return Cache[570] ?? Decode(570, 12813, 27);
        }

        public static String CachedString571() {
            return Cache[571] ?? Decode(571, 12840, 20);
        }

        public static String CachedString572() {
            return Cache[572] ?? Decode(572, 12860, 26);
        }

        public static String CachedString573() {
            return Cache[573] ?? Decode(573, 12886, 24);
        }

        public static String CachedString574() {
            return Cache[574] ?? Decode(574, 12910, 13);
        }

        public static String CachedString575() {
            return Cache[575] ?? Decode(575, 12923, 18);
        }

        /// <summary>
        /// Entries 576 to 578 (34, 26 and 29 units) take 89 in all, moving the start from 12941 to
        /// 13030.
        /// </summary>
        public static String CachedString576() {
            return Cache[576] ?? Decode(576, 12941, 34);
        }

        public static String CachedString577() {
            return Cache[577] ?? Decode(577, 12975, 26);
        }

        public static String CachedString578() {
            return Cache[578] ?? Decode(578, 13001, 29);
        }

        public static String CachedString579() {
            return Cache[579] ?? Decode(579, 13030, 8);
        }

        public static String CachedString580() {
            return Cache[580] ?? Decode(580, 13038, 10);
        }

        public static String CachedString581() {
            return Cache[581] ?? Decode(581, 13048, 9);
        }

        public static String CachedString582() {
            return Cache[582] ?? Decode(582, 13057, 6);
        }

        public static String CachedString583() {
            return Cache[583] ?? Decode(583, 13063, 7);
        }

        public static String CachedString584() {
            return Cache[584] ?? Decode(584, 13070, 7);
        }

        /// <summary>
        /// Entries 585 to 587 are 5 units each, at 13077, 13082 and 13087, so their starts step by
        /// 5.
        /// </summary>
        public static String CachedString585() {
            return Cache[585] ?? Decode(585, 13077, 5);
        }

        public static String CachedString586() {
            return Cache[586] ?? Decode(586, 13082, 5);
        }

        public static String CachedString587() {
            return Cache[587] ?? Decode(587, 13087, 5);
        }

        public static String CachedString588() {
            return Cache[588] ?? Decode(588, 13092, 8);
        }

        public static String CachedString589() {
            return Cache[589] ?? Decode(589, 13100, 10);
        }

        public static String CachedString590() {
            return Cache[590] ?? Decode(590, 13110, 5);
        }

        public static String CachedString591() {
            return Cache[591] ?? Decode(591, 13115, 12);
        }

        public static String CachedString592() {
            return Cache[592] ?? Decode(592, 13127, 7);
        }

        public static String CachedString593() {
            return Cache[593] ?? Decode(593, 13134, 13);
        }

        public static String CachedString594() {
            return Cache[594] ?? Decode(594, 13147, 9);
        }

        public static String CachedString595() {
            return Cache[595] ?? Decode(595, 13156, 10);
        }

        public static String CachedString596() {
            return Cache[596] ?? Decode(596, 13166, 6);
        }

        public static String CachedString597() {
            return Cache[597] ?? Decode(597, 13172, 4);
        }

        public static String CachedString598() {
            return Cache[598] ?? Decode(598, 13176, 8);
        }

        public static String CachedString599() {
            return Cache[599] ?? Decode(599, 13184, 10);
        }

        /// <summary>
        /// Entries 599 and 600 both take 10 units, at 13184 and 13194, and entry 601 then starts at
        /// 13204.
        /// </summary>
        public static String CachedString600() {
            return Cache[600] ?? Decode(600, 13194, 10);
        }

        public static String CachedString601() {
            return Cache[601] ?? Decode(601, 13204, 13);
        }

        public static String CachedString602() {
            return Cache[602] ?? Decode(602, 13217, 10);
        }

        public static String CachedString603() {
            return Cache[603] ?? Decode(603, 13227, 5);
        }

        public static String CachedString604() {
            return Cache[604] ?? Decode(604, 13232, 10);
        }

        public static String CachedString605() {
            return Cache[605] ?? Decode(605, 13242, 13);
        }

        public static String CachedString606() {
            return Cache[606] ?? Decode(606, 13255, 9);
        }

        public static String CachedString607() {
            return Cache[607] ?? Decode(607, 13264, 9);
        }

        public static String CachedString608() {
            return Cache[608] ?? Decode(608, 13273, 6);
        }

        public static String CachedString609() {
            return Cache[609] ?? Decode(609, 13279, 2);
        }

        public static String CachedString610() {
            return Cache[610] ?? Decode(610, 13281, 2);
        }

        /// <summary>
        /// Entries 611 to 613 are 89, 79 and 93 units, occupying 13283 to 13543. They come straight
        /// after two 2-unit entries at 13279 and 13281.
        /// </summary>
        public static String CachedString611() {
            return Cache[611] ?? Decode(611, 13283, 89);
        }

        public static String CachedString612() {
            return Cache[612] ?? Decode(612, 13372, 79);
        }

        public static String CachedString613() {
            return Cache[613] ?? Decode(613, 13451, 93);
        }

        /// <summary>
        /// Entries 614 to 618 all have length 3, so their starts step evenly: 13544, 13547, 13550,
        /// 13553, 13556, and entry 619 begins at 13559. Equal lengths do not mean shared data; each
        /// entry passes Decode its own three units.
        /// </summary>
        public static String CachedString614() {
            return Cache[614] ?? Decode(614, 13544, 3);
        }

        public static String CachedString615() {
            return Cache[615] ?? Decode(615, 13547, 3);
        }

        public static String CachedString616() {
            return Cache[616] ?? Decode(616, 13550, 3);
        }

        public static String CachedString617() {
            return Cache[617] ?? Decode(617, 13553, 3);
        }

        public static String CachedString618() {
            return Cache[618] ?? Decode(618, 13556, 3);
        }

        /// <summary>
        /// 34 units from 13559 end at 13592. Entries 619 to 624 together take 188 units and end at
        /// 13746.
        /// </summary>
        public static String CachedString619() {
            return Cache[619] ?? Decode(619, 13559, 34);
        }

        public static String CachedString620() {
            return Cache[620] ?? Decode(620, 13593, 21);
        }

        public static String CachedString621() {
            return Cache[621] ?? Decode(621, 13614, 31);
        }

        public static String CachedString622() {
            return Cache[622] ?? Decode(622, 13645, 33);
        }

        public static String CachedString623() {
            return Cache[623] ?? Decode(623, 13678, 31);
        }

        public static String CachedString624() {
            return Cache[624] ?? Decode(624, 13709, 38);
        }

        public static String CachedString625() {
            return Cache[625] ?? Decode(625, 13747, 6);
        }

        /// <summary>
        /// Entries 626 to 628 are 11 units each, starting at 13753, 13764 and 13775.
        /// </summary>
        public static String CachedString626() {
            return Cache[626] ?? Decode(626, 13753, 11);
        }

        public static String CachedString627() {
            return Cache[627] ?? Decode(627, 13764, 11);
        }

        public static String CachedString628() {
            return Cache[628] ?? Decode(628, 13775, 11);
        }

        public static String CachedString629() {
            return Cache[629] ?? Decode(629, 13786, 21);
        }

        public static String CachedString630() {
            return Cache[630] ?? Decode(630, 13807, 16);
        }

        public static String CachedString631() {
            return Cache[631] ?? Decode(631, 13823, 18);
        }

        public static String CachedString632() {
            return Cache[632] ?? Decode(632, 13841, 22);
        }

        public static String CachedString633() {
            return Cache[633] ?? Decode(633, 13863, 20);
        }

        public static String CachedString634() {
            return Cache[634] ?? Decode(634, 13883, 25);
        }

        public static String CachedString635() {
            return Cache[635] ?? Decode(635, 13908, 22);
        }

        public static String CachedString636() {
            return Cache[636] ?? Decode(636, 13930, 21);
        }

        /// <summary>
        /// 32 units from 13951. Entries 637 and 638 together take 62 units, ending at 14012.
        /// </summary>
        public static String CachedString637() {
            return Cache[637] ?? Decode(637, 13951, 32);
        }

        public static String CachedString638() {
            return Cache[638] ?? Decode(638, 13983, 30);
        }

        public static String CachedString639() {
            return Cache[639] ?? Decode(639, 14013, 12);
        }

        public static String CachedString640() {
            return Cache[640] ?? Decode(640, 14025, 5);
        }

        /// <summary>
        /// Entries 641 to 643 are 141, 126 and 149 units long, the first entries in this range over
        /// 100. They run from 14030 to 14445, and entry 644 starts at 14446.
        /// </summary>
        public static String CachedString641() {
            return Cache[641] ?? Decode(641, 14030, 141);
        }

        public static String CachedString642() {
            return Cache[642] ?? Decode(642, 14171, 126);
        }

        public static String CachedString643() {
            return Cache[643] ?? Decode(643, 14297, 149);
        }

        public static String CachedString644() {
            return Cache[644] ?? Decode(644, 14446, 19);
        }

        public static String CachedString645() {
            return Cache[645] ?? Decode(645, 14465, 15);
        }

        public static String CachedString646() {
            return Cache[646] ?? Decode(646, 14480, 16);
        }

        /// <summary>
        /// Entries 647 to 649 (112, 79 and 109 units) total 300, covering 14496 to 14795.
        /// </summary>
        public static String CachedString647() {
            return Cache[647] ?? Decode(647, 14496, 112);
        }

        public static String CachedString648() {
            return Cache[648] ?? Decode(648, 14608, 79);
        }

        public static String CachedString649() {
            return Cache[649] ?? Decode(649, 14687, 109);
        }

        public static String CachedString650() {
            return Cache[650] ?? Decode(650, 14796, 50);
        }

        public static String CachedString651() {
            return Cache[651] ?? Decode(651, 14846, 9);
        }

        /// <summary>
        /// Entries 652 to 657 (54, 48, 53, 36, 30 and 37 units) total 258, covering 14855 to 15112.
        /// </summary>
        public static String CachedString652() {
            return Cache[652] ?? Decode(652, 14855, 54);
        }

        public static String CachedString653() {
            return Cache[653] ?? Decode(653, 14909, 48);
        }

        public static String CachedString654() {
            return Cache[654] ?? Decode(654, 14957, 53);
        }

        public static String CachedString655() {
            return Cache[655] ?? Decode(655, 15010, 36);
        }

        public static String CachedString656() {
            return Cache[656] ?? Decode(656, 15046, 30);
        }

        public static String CachedString657() {
            return Cache[657] ?? Decode(657, 15076, 37);
        }

        /// <summary>
        /// Entries 658 and 660 have the same length, 143, but different starts, 15113 and 15388, so
        /// they pass Decode different spans. Entry 659, with 132 units, sits between them.
        /// </summary>
        public static String CachedString658() {
            return Cache[658] ?? Decode(658, 15113, 143);
        }

        public static String CachedString659() {
            return Cache[659] ?? Decode(659, 15256, 132);
        }

        public static String CachedString660() {
            return Cache[660] ?? Decode(660, 15388, 143);
        }

        public static String CachedString661() {
            return Cache[661] ?? Decode(661, 15531, 9);
        }

        public static String CachedString662() {
            return Cache[662] ?? Decode(662, 15540, 8);
        }

        public static String CachedString663() {
            return Cache[663] ?? Decode(663, 15548, 4);
        }

        /// <summary>
        /// 20 units from 15552 to 15571, between two 4-unit entries at 15548 and 15572.
        /// </summary>
        public static String CachedString664() {
            return Cache[664] ?? Decode(664, 15552, 20);
        }

        public static String CachedString665() {
            return Cache[665] ?? Decode(665, 15572, 4);
        }

        public static String CachedString666() {
            return Cache[666] ?? Decode(666, 15576, 8);
        }

        public static String CachedString667() {
            return Cache[667] ?? Decode(667, 15584, 19);
        }

        /// <summary>
        /// A single-unit entry at 15603. It sits between a 19-unit entry that ends at 15602 and a
        /// 17-unit entry that starts at 15604.
        /// </summary>
        public static String CachedString668() {
            return Cache[668] ?? Decode(668, 15603, 1);
        }

        public static String CachedString669() {
            return Cache[669] ?? Decode(669, 15604, 17);
        }

        public static String CachedString670() {
            return Cache[670] ?? Decode(670, 15621, 35);
        }

        public static String CachedString671() {
            return Cache[671] ?? Decode(671, 15656, 24);
        }

        public static String CachedString672() {
            return Cache[672] ?? Decode(672, 15680, 35);
        }

        /// <summary>
        /// 57 units from 15715 to 15771, followed by a 3-unit entry at 15772.
        /// </summary>
        public static String CachedString673() {
            return Cache[673] ?? Decode(673, 15715, 57);
        }

        public static String CachedString674() {
            return Cache[674] ?? Decode(674, 15772, 3);
        }

        public static String CachedString675() {
            return Cache[675] ?? Decode(675, 15775, 35);
        }

        public static String CachedString676() {
            return Cache[676] ?? Decode(676, 15810, 8);
        }

        public static String CachedString677() {
            return Cache[677] ?? Decode(677, 15818, 21);
        }

        public static String CachedString678() {
            return Cache[678] ?? Decode(678, 15839, 13);
        }

        public static String CachedString679() {
            return Cache[679] ?? Decode(679, 15852, 42);
        }

        public static String CachedString680() {
            return Cache[680] ?? Decode(680, 15894, 1);
        }

        public static String CachedString681() {
            return Cache[681] ?? Decode(681, 15895, 2);
        }

        public static String CachedString682() {
            return Cache[682] ?? Decode(682, 15897, 29);
        }

        public static String CachedString683() {
            return Cache[683] ?? Decode(683, 15926, 8);
        }

        /// <summary>
        /// 74 units from 15934 to 16007. Entry 685 then takes 19 units to reach 16027, where the
        /// 1189-unit entry 686 begins.
        /// </summary>
        public static String CachedString684() {
            return Cache[684] ?? Decode(684, 15934, 74);
        }

        public static String CachedString685() {
            return Cache[685] ?? Decode(685, 16008, 19);
        }

        /// <summary>
        /// Entry 686 asks Decode for 1189 units, from 16027 to 17215, far more than its neighbours.
        /// When Cache[686] is non-null, later calls skip that work entirely.
        /// </summary>
        public static String CachedString686() {
            return Cache[686] ?? Decode(686, 16027, 1189);
        }

        public static String CachedString687() {
            return Cache[687] ?? Decode(687, 17216, 11);
        }

        /// <summary>
        /// Long and short entries alternate from 686 to 692: 1189, 11, 586, 15, 437, 26 and 705
        /// units. Their sum, 2969, moves the start from 16027 to 18996, where entry 693 begins.
        /// </summary>
        public static String CachedString688() {
            return Cache[688] ?? Decode(688, 17227, 586);
        }

        public static String CachedString689() {
            return Cache[689] ?? Decode(689, 17813, 15);
        }

        public static String CachedString690() {
            return Cache[690] ?? Decode(690, 17828, 437);
        }

        public static String CachedString691() {
            return Cache[691] ?? Decode(691, 18265, 26);
        }

        public static String CachedString692() {
            return Cache[692] ?? Decode(692, 18291, 705);
        }

        public static String CachedString693() {
            return Cache[693] ?? Decode(693, 18996, 13);
        }

        public static String CachedString694() {
            return Cache[694] ?? Decode(694, 19009, 16);
        }

        /// <summary>
        /// 200 units from 19025 cover 19025 to 19224. Entries 696 and 697, both 24 units, follow at
        /// 19225 and 19249.
        /// </summary>
        public static String CachedString695() {
            return Cache[695] ?? Decode(695, 19025, 200);
        }

        public static String CachedString696() {
            return Cache[696] ?? Decode(696, 19225, 24);
        }

        public static String CachedString697() {
            return Cache[697] ?? Decode(697, 19249, 24);
        }

        /// <summary>
        /// 147 units from 19273 to 19419, and entry 699 begins at 19420.
        /// </summary>
        public static String CachedString698() {
            return Cache[698] ?? Decode(698, 19273, 147);
        }

        public static String CachedString699() {
            return Cache[699] ?? Decode(699, 19420, 10);
        }

        public static String CachedString700() {
            return Cache[700] ?? Decode(700, 19430, 7);
        }

        public static String CachedString701() {
            return Cache[701] ?? Decode(701, 19437, 9);
        }

        public static String CachedString702() {
            return Cache[702] ?? Decode(702, 19446, 17);
        }

        public static String CachedString703() {
            return Cache[703] ?? Decode(703, 19463, 11);
        }

        /// <summary>
        /// Entries 704 to 707 are 2, 18, 4 and 2 units, 26 in all, covering 19474 to 19499.
        /// </summary>
        public static String CachedString704() {
            return Cache[704] ?? Decode(704, 19474, 2);
        }

        public static String CachedString705() {
            return Cache[705] ?? Decode(705, 19476, 18);
        }

        public static String CachedString706() {
            return Cache[706] ?? Decode(706, 19494, 4);
        }

        public static String CachedString707() {
            return Cache[707] ?? Decode(707, 19498, 2);
        }

        public static String CachedString708() {
            return Cache[708] ?? Decode(708, 19500, 32);
        }

        /// <summary>
        /// 101 units from 19532 to 19632, followed by a 7-unit entry at 19633.
        /// </summary>
        public static String CachedString709() {
            return Cache[709] ?? Decode(709, 19532, 101);
        }

        public static String CachedString710() {
            return Cache[710] ?? Decode(710, 19633, 7);
        }

        /// <summary>
        /// Entries 711 and 712 are one unit each, at 19640 and 19641. Entry 713 then takes 196
        /// units and ends at 19837.
        /// </summary>
        public static String CachedString711() {
            return Cache[711] ?? Decode(711, 19640, 1);
        }

        public static String CachedString712() {
            return Cache[712] ?? Decode(712, 19641, 1);
        }

        public static String CachedString713() {
            return Cache[713] ?? Decode(713, 19642, 196);
        }

        public static String CachedString714() {
            return Cache[714] ?? Decode(714, 19838, 28);
        }

        public static String CachedString715() {
            return Cache[715] ?? Decode(715, 19866, 17);
        }

        public static String CachedString716() {
            return Cache[716] ?? Decode(716, 19883, 16);
        }

        public static String CachedString717() {
            return Cache[717] ?? Decode(717, 19899, 9);
        }

        public static String CachedString718() {
            return Cache[718] ?? Decode(718, 19908, 2);
        }

        public static String CachedString719() {
            return Cache[719] ?? Decode(719, 19910, 15);
        }

        public static String CachedString720() {
            return Cache[720] ?? Decode(720, 19925, 5);
        }

        public static String CachedString721() {
            return Cache[721] ?? Decode(721, 19930, 12);
        }

        /// <summary>
        /// Entries 722 to 724 take 106, 108 and 196 units, 410 in all, moving the start from 19942
        /// to 20352.
        /// </summary>
        public static String CachedString722() {
            return Cache[722] ?? Decode(722, 19942, 106);
        }

        public static String CachedString723() {
            return Cache[723] ?? Decode(723, 20048, 108);
        }

        public static String CachedString724() {
            return Cache[724] ?? Decode(724, 20156, 196);
        }

        /// <summary>
        /// Entries 725 to 736 alternate between short and longer spans: 20, 58, 17, 88, 16, 106,
        /// 17, 44, 8, 72, 24 and 132 units. Together they total 602, covering 20352 to 20953.
        /// </summary>
        public static String CachedString725() {
            return Cache[725] ?? Decode(725, 20352, 20);
        }

        public static String CachedString726() {
            return Cache[726] ?? Decode(726, 20372, 58);
        }

        public static String CachedString727() {
            return Cache[727] ?? Decode(727, 20430, 17);
        }

        public static String CachedString728() {
            return Cache[728] ?? Decode(728, 20447, 88);
        }

        public static String CachedString729() {
            return Cache[729] ?? Decode(729, 20535, 16);
        }

        public static String CachedString730() {
            return Cache[730] ?? Decode(730, 20551, 106);
        }

        public static String CachedString731() {
            return Cache[731] ?? Decode(731, 20657, 17);
        }

        public static String CachedString732() {
            return Cache[732] ?? Decode(732, 20674, 44);
        }

        public static String CachedString733() {
            return Cache[733] ?? Decode(733, 20718, 8);
        }

        public static String CachedString734() {
            return Cache[734] ?? Decode(734, 20726, 72);
        }

        public static String CachedString735() {
            return Cache[735] ?? Decode(735, 20798, 24);
        }

        public static String CachedString736() {
            return Cache[736] ?? Decode(736, 20822, 132);
        }

        public static String CachedString737() {
            return Cache[737] ?? Decode(737, 20954, 8);
        }

        public static String CachedString738() {
            return Cache[738] ?? Decode(738, 20962, 2);
        }

        public static String CachedString739() {
            return Cache[739] ?? Decode(739, 20964, 6);
        }

        public static String CachedString740() {
            return Cache[740] ?? Decode(740, 20970, 6);
        }

        public static String CachedString741() {
            return Cache[741] ?? Decode(741, 20976, 5);
        }

        public static String CachedString742() {
            return Cache[742] ?? Decode(742, 20981, 3);
        }

        public static String CachedString743() {
            return Cache[743] ?? Decode(743, 20984, 11);
        }

        public static String CachedString744() {
            return Cache[744] ?? Decode(744, 20995, 8);
        }

        /// <summary>
        /// 44 units from 21003 to 21046. The six entries before it, 739 to 744, take 6, 6, 5, 3, 11
        /// and 8 units, summing to 39 from 20964 to 21002.
        /// </summary>
        public static String CachedString745() {
            return Cache[745] ?? Decode(745, 21003, 44);
        }

        public static String CachedString746() {
            return Cache[746] ?? Decode(746, 21047, 13);
        }

        public static String CachedString747() {
            return Cache[747] ?? Decode(747, 21060, 5);
        }

        public static String CachedString748() {
            return Cache[748] ?? Decode(748, 21065, 16);
        }

        public static String CachedString749() {
            return Cache[749] ?? Decode(749, 21081, 20);
        }

        public static String CachedString750() {
            return Cache[750] ?? Decode(750, 21101, 2);
        }

        /// <summary>
        /// Entries 751 to 754 each occupy a single unit, 21103 through 21106. Entry 755 resumes at
        /// 21107 with 38 units.
        /// </summary>
        public static String CachedString751() {
            return Cache[751] ?? Decode(751, 21103, 1);
        }

        public static String CachedString752() {
            return Cache[752] ?? Decode(752, 21104, 1);
        }

        public static String CachedString753() {
            return Cache[753] ?? Decode(753, 21105, 1);
        }

        public static String CachedString754() {
            return Cache[754] ?? Decode(754, 21106, 1);
        }

        public static String CachedString755() {
            return Cache[755] ?? Decode(755, 21107, 38);
        }

        public static String CachedString756() {
            return Cache[756] ?? Decode(756, 21145, 9);
        }

        /// <summary>
        /// Entries 757 to 761 are 2, 2, 8, 14 and 1 units. Their sum, 27, brings the start from
        /// 21154 to 21181.
        /// </summary>
        public static String CachedString757() {
            return Cache[757] ?? Decode(757, 21154, 2);
        }

        public static String CachedString758() {
            return Cache[758] ?? Decode(758, 21156, 2);
        }

        public static String CachedString759() {
            return Cache[759] ?? Decode(759, 21158, 8);
        }

        public static String CachedString760() {
            return Cache[760] ?? Decode(760, 21166, 14);
        }

        public static String CachedString761() {
            return Cache[761] ?? Decode(761, 21180, 1);
        }

        public static String CachedString762() {
            return Cache[762] ?? Decode(762, 21181, 240);
        }

        /// <summary>
        /// At 1815 units, from 21421 to 23235, this is the longest span in the file. Entries 762 to
        /// 764 together take 240 + 1815 + 309 = 2364 units.
        /// </summary>
        public static String CachedString763() {
            return Cache[763] ?? Decode(763, 21421, 1815);
        }

        public static String CachedString764() {
            return Cache[764] ?? Decode(764, 23236, 309);
        }

        public static String CachedString765() {
            return Cache[765] ?? Decode(765, 23545, 33);
        }

        public static String CachedString766() {
            return Cache[766] ?? Decode(766, 23578, 37);
        }

        /// <summary>
        /// Entries 765 to 767 (33, 37 and 48 units) total 118, covering 23545 to 23662.
        /// </summary>
        public static String CachedString767() {
            return Cache[767] ?? Decode(767, 23615, 48);
        }

        public static String CachedString768() {
            return Cache[768] ?? Decode(768, 23663, 5);
        }

        public static String CachedString769() {
            return Cache[769] ?? Decode(769, 23668, 12);
        }

        /// <summary>
        /// The last entry covers 23680 to 23685, so the packed block must reach offset 23686 for
        /// every accessor here to get its full span. The whole range spans 23686 - 8901 = 14785
        /// units.
        /// </summary>
        public static String CachedString770() {
            return Cache[770] ?? Decode(770, 23680, 6);
        }
    }
}
