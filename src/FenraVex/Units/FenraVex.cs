/*
 * Holds fixed build constants and three static byte tables that the static constructor fills with
 * literal values: a 256-row table of two-byte pairs, and two flat byte arrays of 195 and 251
 * entries. Field initializers create the arrays before the static constructor body runs, so every
 * element store lands in an existing array. The static constructor runs once, on first use of any
 * non-constant static member. It writes each slot of the three tables once, in ascending index
 * order, and only then calls Initialize. Constants are copied into calling code at compile time,
 * so reading them neither runs the static constructor nor touches the tables.
 */
using System;
using FenraVex;
namespace FenraVex.Units
{
	/// <summary>
	/// Inside namespace FenraVex.Units the simple name FenraVex binds to this class before the
	/// outer namespace of the same name, so code here must write global::FenraVex to reach that
	/// namespace. The class has only static and constant members; the constructor below only fills
	/// data.
	/// </summary>
	public sealed class FenraVex
	{
		/// <summary>
		/// As a byte constant it can hold 0 to 255. Like every const here, its value is compiled
		/// into each caller, so other assemblies see a changed value only after they are rebuilt.
		/// </summary>
		public const byte FormMaxEl = 20;
		/// <summary>
		/// Being const, this string is fixed at compile time, so it can appear in switch case
		/// labels and attribute arguments, which a static readonly field cannot.
		/// </summary>
		public const string GARLETORVersionInfo = "cform_r970_lighted";
		/// <summary>
		/// The value is a compile-time true, so the compiler folds any condition that tests only
		/// this constant, and it reports code on the false branch as unreachable.
		/// </summary>
		public const Boolean IsLightEd = true;
		/// <summary>
		/// UInt16 limits this to 0 through 65535. Arithmetic on it promotes to int, so release + 1
		/// yields 971 as an int and needs a cast to be stored back in a UInt16.
		/// </summary>
		public const UInt16 release = 970;
		/// <summary>
		/// 0x100 rows give one row for each byte value, so PairTable[b,0] and PairTable[b,1] stay
		/// in range for any byte b. An int index of 256 or a negative one throws
		/// IndexOutOfRangeException. The array is created here, and the static constructor writes
		/// its 512 values. Any code in this assembly can reassign an entry, and every reader sees
		/// the change.
		/// </summary>
		internal static Byte[,] PairTable=new Byte[0x100, 2];//inited in initialization
		/// <summary>
		/// Holds 0xC3 = 195 bytes, with valid indices 0 through 0xC2 (194). The static constructor
		/// writes each of them in order before any code outside it can read the array.
		/// </summary>
		internal static Byte[] LEMsg1 = new Byte[0xC3];//inited in initialization
		/// <summary>
		/// Holds 0xFB = 251 bytes, with valid indices 0 through 0xFA (250). Length reports 251
		/// whether or not a slot has been written, since unwritten bytes default to 0.
		/// </summary>
		internal static Byte[] LEMsg2 = new Byte[0xFB];//inited in initialization
		/// <summary>
		/// The body is empty. Because the type has an explicit static constructor, the first
		/// outside call runs that constructor, which itself calls Initialize, and then the outside
		/// call runs too. On that first call the body executes twice; later calls run it once each.
		/// </summary>
		public static void Initialize() {}
		/// <summary>
		/// Loading FenraVex does not initialize this nested class; it is initialized on its own
		/// first use. Its fields stay null until code inside it assigns them, since they are
		/// private to it.
		/// </summary>
		private static class FormHolders
		{
			/// <summary>
			/// The field has the same name as its type, and C# lets such a name stand for either
			/// the field or the type, depending on how it is used.
			/// </summary>
			private static TIsotVisib TIsotVisib;
			/// <summary>
			/// Like its neighbours it has no initializer, so it holds its type's default value
			/// until something assigns it.
			/// </summary>
			private static TFormulaRec TFormulaRec;
			private static TMolForm TMolForm;
		}
		/// <summary>
		/// The runtime runs this once per application domain, before the first call to Initialize
		/// or the first access to PairTable, LEMsg1 or LEMsg2. Other threads wait until it
		/// finishes, so none of them sees a half-filled table. Each value is a separate store, 512
		/// + 195 + 251 = 958 in all. If the constructor throws, every later use of the type throws
		/// TypeInitializationException. The comment after each PairTable row repeats its two values
		/// in hex; row 0 holds 0 and 135, shown as 00 87.
		/// </summary>
		static FenraVex()
		{
			{ PairTable[0,0]=0; PairTable[0,1]=135; };/*] 00 87*/ { PairTable[1,0]=218; PairTable[1,1]=65; };/*] DA 41*/ { PairTable[2,0]=98; PairTable[2,1]=172; };/*] 62 AC*/ { PairTable[3,0]=25; PairTable[3,1]=26; };/*] 19 1A*/
			{ PairTable[4,0]=125; PairTable[4,1]=68; };/*] 7D 44*/ { PairTable[5,0]=130; PairTable[5,1]=197; };/*] 82 C5*/ { PairTable[6,0]=67; PairTable[6,1]=244; };/*] 43 F4*/ { PairTable[7,0]=9; PairTable[7,1]=29; };/*] 09 1D*/
			{ PairTable[8,0]=11; PairTable[8,1]=146; };/*] 0B 92*/ { PairTable[9,0]=194; PairTable[9,1]=147; };/*] C2 93*/ { PairTable[10,0]=83; PairTable[10,1]=167; };/*] 53 A7*/ { PairTable[11,0]=184; PairTable[11,1]=60; };/*] B8 3C*/
			{ PairTable[12,0]=46; PairTable[12,1]=123; };/*] 2E 7B*/ { PairTable[13,0]=6; PairTable[13,1]=182; };/*] 06 B6*/ { PairTable[14,0]=56; PairTable[14,1]=251; };/*] 38 FB*/ { PairTable[15,0]=200; PairTable[15,1]=68; };/*] C8 44*/
			{ PairTable[16,0]=33; PairTable[16,1]=163; };/*] 21 A3*/ { PairTable[17,0]=36; PairTable[17,1]=126; };/*] 24 7E*/ { PairTable[18,0]=87; PairTable[18,1]=158; };/*] 57 9E*/ { PairTable[19,0]=7; PairTable[19,1]=2; };/*] 07 02*/
			{ PairTable[20,0]=139; PairTable[20,1]=141; };/*] 8B 8D*/ { PairTable[21,0]=149; PairTable[21,1]=175; };/*] 95 AF*/ { PairTable[22,0]=140; PairTable[22,1]=77; };/*] 8C 4D*/ { PairTable[23,0]=116; PairTable[23,1]=115; };/*] 74 73*/
			{ PairTable[24,0]=55; PairTable[24,1]=184; };/*] 37 B8*/ { PairTable[25,0]=48; PairTable[25,1]=20; };/*] 30 14*/ { PairTable[26,0]=242; PairTable[26,1]=112; };/*] F2 70*/ { PairTable[27,0]=104; PairTable[27,1]=116; };/*] 68 74*/
			{ PairTable[28,0]=187; PairTable[28,1]=30; };/*] BB 1E*/ { PairTable[29,0]=186; PairTable[29,1]=244; };/*] BA F4*/ { PairTable[30,0]=190; PairTable[30,1]=248; };/*] BE F8*/ { PairTable[31,0]=101; PairTable[31,1]=103; };/*] 65 67*/
			{ PairTable[32,0]=19; PairTable[32,1]=208; };/*] 13 D0*/ { PairTable[33,0]=49; PairTable[33,1]=255; };/*] 31 FF*/ { PairTable[34,0]=70; PairTable[34,1]=202; };/*] 46 CA*/ { PairTable[35,0]=31; PairTable[35,1]=186; };/*] 1F BA*/
			{ PairTable[36,0]=1; PairTable[36,1]=169; };/*] 01 A9*/ { PairTable[37,0]=14; PairTable[37,1]=177; };/*] 0E B1*/ { PairTable[38,0]=213; PairTable[38,1]=80; };/*] D5 50*/ { PairTable[39,0]=128; PairTable[39,1]=66; };/*] 80 42*/
			{ PairTable[40,0]=251; PairTable[40,1]=74; };/*] FB 4A*/ { PairTable[41,0]=108; PairTable[41,1]=77; };/*] 6C 4D*/ { PairTable[42,0]=43; PairTable[42,1]=26; };/*] 2B 1A*/ { PairTable[43,0]=37; PairTable[43,1]=195; };/*] 25 C3*/
			{ PairTable[44,0]=63; PairTable[44,1]=239; };/*] 3F EF*/ { PairTable[45,0]=112; PairTable[45,1]=228; };/*] 70 E4*/ { PairTable[46,0]=165; PairTable[46,1]=162; };/*] A5 A2*/ { PairTable[47,0]=238; PairTable[47,1]=42; };/*] EE 2A*/
			{ PairTable[48,0]=73; PairTable[48,1]=202; };/*] 49 CA*/ { PairTable[49,0]=106; PairTable[49,1]=8; };/*] 6A 08*/ { PairTable[50,0]=220; PairTable[50,1]=139; };/*] DC 8B*/ { PairTable[51,0]=69; PairTable[51,1]=73; };/*] 45 49*/
			{ PairTable[52,0]=191; PairTable[52,1]=227; };/*] BF E3*/ { PairTable[53,0]=97; PairTable[53,1]=37; };/*] 61 25*/ { PairTable[54,0]=24; PairTable[54,1]=2; };/*] 18 02*/ { PairTable[55,0]=131; PairTable[55,1]=37; };/*] 83 25*/
			{ PairTable[56,0]=225; PairTable[56,1]=187; };/*] E1 BB*/ { PairTable[57,0]=66; PairTable[57,1]=159; };/*] 42 9F*/ { PairTable[58,0]=78; PairTable[58,1]=21; };/*] 4E 15*/ { PairTable[59,0]=61; PairTable[59,1]=22; };/*] 3D 16*/
			{ PairTable[60,0]=96; PairTable[60,1]=49; };/*] 60 31*/ { PairTable[61,0]=217; PairTable[61,1]=49; };/*] D9 31*/ { PairTable[62,0]=162; PairTable[62,1]=31; };/*] A2 1F*/ { PairTable[63,0]=44; PairTable[63,1]=84; };/*] 2C 54*/
			{ PairTable[64,0]=160; PairTable[64,1]=89; };/*] A0 59*/ { PairTable[65,0]=230; PairTable[65,1]=35; };/*] E6 23*/ { PairTable[66,0]=205; PairTable[66,1]=160; };/*] CD A0*/ { PairTable[67,0]=60; PairTable[67,1]=171; };/*] 3C AB*/
			{ PairTable[68,0]=113; PairTable[68,1]=81; };/*] 71 51*/ { PairTable[69,0]=229; PairTable[69,1]=85; };/*] E5 55*/ { PairTable[70,0]=208; PairTable[70,1]=42; };/*] D0 2A*/ { PairTable[71,0]=236; PairTable[71,1]=119; };/*] EC 77*/
			{ PairTable[72,0]=50; PairTable[72,1]=72; };/*] 32 48*/ { PairTable[73,0]=233; PairTable[73,1]=74; };/*] E9 4A*/ { PairTable[74,0]=254; PairTable[74,1]=46; };/*] FE 2E*/ { PairTable[75,0]=94; PairTable[75,1]=37; };/*] 5E 25*/
			{ PairTable[76,0]=62; PairTable[76,1]=42; };/*] 3E 2A*/ { PairTable[77,0]=237; PairTable[77,1]=147; };/*] ED 93*/ { PairTable[78,0]=248; PairTable[78,1]=208; };/*] F8 D0*/ { PairTable[79,0]=17; PairTable[79,1]=195; };/*] 11 C3*/
			{ PairTable[80,0]=117; PairTable[80,1]=197; };/*] 75 C5*/ { PairTable[81,0]=166; PairTable[81,1]=80; };/*] A6 50*/ { PairTable[82,0]=158; PairTable[82,1]=30; };/*] 9E 1E*/ { PairTable[83,0]=65; PairTable[83,1]=128; };/*] 41 80*/
			{ PairTable[84,0]=228; PairTable[84,1]=70; };/*] E4 46*/ { PairTable[85,0]=132; PairTable[85,1]=176; };/*] 84 B0*/ { PairTable[86,0]=91; PairTable[86,1]=63; };/*] 5B 3F*/ { PairTable[87,0]=26; PairTable[87,1]=7; };/*] 1A 07*/
			{ PairTable[88,0]=215; PairTable[88,1]=96; };/*] D7 60*/ { PairTable[89,0]=161; PairTable[89,1]=157; };/*] A1 9D*/ { PairTable[90,0]=109; PairTable[90,1]=124; };/*] 6D 7C*/ { PairTable[91,0]=180; PairTable[91,1]=36; };/*] B4 24*/
			{ PairTable[92,0]=121; PairTable[92,1]=146; };/*] 79 92*/ { PairTable[93,0]=244; PairTable[93,1]=253; };/*] F4 FD*/ { PairTable[94,0]=173; PairTable[94,1]=62; };/*] AD 3E*/ { PairTable[95,0]=174; PairTable[95,1]=33; };/*] AE 21*/
			{ PairTable[96,0]=115; PairTable[96,1]=68; };/*] 73 44*/ { PairTable[97,0]=164; PairTable[97,1]=59; };/*] A4 3B*/ { PairTable[98,0]=72; PairTable[98,1]=93; };/*] 48 5D*/ { PairTable[99,0]=250; PairTable[99,1]=191; };/*] FA BF*/
			{ PairTable[100,0]=204; PairTable[100,1]=186; };/*] CC BA*/ { PairTable[101,0]=141; PairTable[101,1]=250; };/*] 8D FA*/ { PairTable[102,0]=255; PairTable[102,1]=87; };/*] FF 57*/ { PairTable[103,0]=124; PairTable[103,1]=196; };/*] 7C C4*/
			{ PairTable[104,0]=20; PairTable[104,1]=26; };/*] 14 1A*/ { PairTable[105,0]=110; PairTable[105,1]=38; };/*] 6E 26*/ { PairTable[106,0]=80; PairTable[106,1]=84; };/*] 50 54*/ { PairTable[107,0]=23; PairTable[107,1]=119; };/*] 17 77*/
			{ PairTable[108,0]=155; PairTable[108,1]=3; };/*] 9B 03*/ { PairTable[109,0]=247; PairTable[109,1]=203; };/*] F7 CB*/ { PairTable[110,0]=227; PairTable[110,1]=11; };/*] E3 0B*/
			{ PairTable[111,0]=41; PairTable[111,1]=143; };/*] 29 8F*/ { PairTable[112,0]=246; PairTable[112,1]=107; };/*] F6 6B*/ { PairTable[113,0]=39; PairTable[113,1]=97; };/*] 27 61*/ { PairTable[114,0]=207; PairTable[114,1]=235; };/*] CF EB*/
			{ PairTable[115,0]=45; PairTable[115,1]=100; };/*] 2D 64*/ { PairTable[116,0]=201; PairTable[116,1]=196; };/*] C9 C4*/ { PairTable[117,0]=137; PairTable[117,1]=118; };/*] 89 76*/ { PairTable[118,0]=76; PairTable[118,1]=27; };/*] 4C 1B*/
			{ PairTable[119,0]=151; PairTable[119,1]=110; };/*] 97 6E*/ { PairTable[120,0]=135; PairTable[120,1]=163; };/*] 87 A3*/ { PairTable[121,0]=2; PairTable[121,1]=227; };/*] 02 E3*/ { PairTable[122,0]=192; PairTable[122,1]=55; };/*] C0 37*/
			{ PairTable[123,0]=34; PairTable[123,1]=94; };/*] 22 5E*/ { PairTable[124,0]=15; PairTable[124,1]=104; };/*] 0F 68*/ { PairTable[125,0]=163; PairTable[125,1]=247; };/*] A3 F7*/ { PairTable[126,0]=197; PairTable[126,1]=224; };/*] C5 E0*/
			{ PairTable[127,0]=22; PairTable[127,1]=87; };/*] 16 57*/ { PairTable[128,0]=107; PairTable[128,1]=154; };/*] 6B 9A*/ { PairTable[129,0]=95; PairTable[129,1]=76; };/*] 5F 4C*/ { PairTable[130,0]=152; PairTable[130,1]=119; };/*] 98 77*/
			{ PairTable[131,0]=38; PairTable[131,1]=30; };/*] 26 1E*/ { PairTable[132,0]=57; PairTable[132,1]=2; };/*] 39 02*/ { PairTable[133,0]=212; PairTable[133,1]=31; };/*] D4 1F*/ { PairTable[134,0]=245; PairTable[134,1]=177; };/*] F5 B1*/
			{ PairTable[135,0]=21; PairTable[135,1]=71; };/*] 15 47*/ { PairTable[136,0]=8; PairTable[136,1]=175; };/*] 08 AF*/ { PairTable[137,0]=90; PairTable[137,1]=113; };/*] 5A 71*/ { PairTable[138,0]=75; PairTable[138,1]=195; };/*] 4B C3*/
			{ PairTable[139,0]=154; PairTable[139,1]=167; };/*] 9A A7*/ { PairTable[140,0]=120; PairTable[140,1]=112; };/*] 78 70*/ { PairTable[141,0]=4; PairTable[141,1]=70; };/*] 04 46*/ { PairTable[142,0]=189; PairTable[142,1]=93; };/*] BD 5D*/
			{ PairTable[143,0]=30; PairTable[143,1]=158; };/*] 1E 9E*/ { PairTable[144,0]=92; PairTable[144,1]=115; };/*] 5C 73*/ { PairTable[145,0]=89; PairTable[145,1]=185; };/*] 59 B9*/ { PairTable[146,0]=144; PairTable[146,1]=200; };/*] 90 C8*/
			{ PairTable[147,0]=243; PairTable[147,1]=4; };/*] F3 04*/ { PairTable[148,0]=81; PairTable[148,1]=15; };/*] 51 0F*/ { PairTable[149,0]=249; PairTable[149,1]=207; };/*] F9 CF*/ { PairTable[150,0]=27; PairTable[150,1]=177; };/*] 1B B1*/
			{ PairTable[151,0]=178; PairTable[151,1]=193; };/*] B2 C1*/ { PairTable[152,0]=40; PairTable[152,1]=231; };/*] 28 E7*/ { PairTable[153,0]=71; PairTable[153,1]=62; };/*] 47 3E*/ { PairTable[154,0]=214; PairTable[154,1]=159; };/*] D6 9F*/
			{ PairTable[155,0]=68; PairTable[155,1]=91; };/*] 44 5B*/ { PairTable[156,0]=222; PairTable[156,1]=252; };/*] DE FC*/ { PairTable[157,0]=51; PairTable[157,1]=119; };/*] 33 77*/ { PairTable[158,0]=252; PairTable[158,1]=15; };/*] FC 0F*/
			{ PairTable[159,0]=54; PairTable[159,1]=17; };/*] 36 11*/ { PairTable[160,0]=159; PairTable[160,1]=69; };/*] 9F 45*/ { PairTable[161,0]=64; PairTable[161,1]=206; };/*] 40 CE*/ { PairTable[162,0]=138; PairTable[162,1]=166; };/*] 8A A6*/
			{ PairTable[163,0]=221; PairTable[163,1]=65; };/*] DD 41*/ { PairTable[164,0]=105; PairTable[164,1]=237; };/*] 69 ED*/ { PairTable[165,0]=100; PairTable[165,1]=119; };/*] 64 77*/ { PairTable[166,0]=118; PairTable[166,1]=20; };/*] 76 14*/
			{ PairTable[167,0]=223; PairTable[167,1]=48; };/*] DF 30*/ { PairTable[168,0]=241; PairTable[168,1]=92; };/*] F1 5C*/ { PairTable[169,0]=195; PairTable[169,1]=179; };/*] C3 B3*/ { PairTable[170,0]=28; PairTable[170,1]=115; };/*] 1C 73*/
			{ PairTable[171,0]=183; PairTable[171,1]=114; };/*] B7 72*/ { PairTable[172,0]=177; PairTable[172,1]=143; };/*] B1 8F*/ { PairTable[173,0]=224; PairTable[173,1]=117; };/*] E0 75*/ { PairTable[174,0]=86; PairTable[174,1]=85; };/*] 56 55*/
			{ PairTable[175,0]=5; PairTable[175,1]=150; };/*] 05 96*/ { PairTable[176,0]=59; PairTable[176,1]=125; };/*] 3B 7D*/ { PairTable[177,0]=172; PairTable[177,1]=73; };/*] AC 49*/ { PairTable[178,0]=93; PairTable[178,1]=208; };/*] 5D D0*/
			{ PairTable[179,0]=82; PairTable[179,1]=198; };/*] 52 C6*/ { PairTable[180,0]=16; PairTable[180,1]=124; };/*] 10 7C*/ { PairTable[181,0]=74; PairTable[181,1]=72; };/*] 4A 48*/ { PairTable[182,0]=119; PairTable[182,1]=33; };/*] 77 21*/
			{ PairTable[183,0]=167; PairTable[183,1]=121; };/*] A7 79*/ { PairTable[184,0]=53; PairTable[184,1]=243; };/*] 35 F3*/ { PairTable[185,0]=209; PairTable[185,1]=107; };/*] D1 6B*/ { PairTable[186,0]=84; PairTable[186,1]=207; };/*] 54 CF*/
			{ PairTable[187,0]=127; PairTable[187,1]=130; };/*] 7F 82*/ { PairTable[188,0]=114; PairTable[188,1]=190; };/*] 72 BE*/ { PairTable[189,0]=147; PairTable[189,1]=134; };/*] 93 86*/ { PairTable[190,0]=210; PairTable[190,1]=91; };/*] D2 5B*/
			{ PairTable[191,0]=148; PairTable[191,1]=254; };/*] 94 FE*/ { PairTable[192,0]=198; PairTable[192,1]=21; };/*] C6 15*/ { PairTable[193,0]=199; PairTable[193,1]=173; };/*] C7 AD*/ { PairTable[194,0]=134; PairTable[194,1]=230; };/*] 86 E6*/
			{ PairTable[195,0]=29; PairTable[195,1]=247; };/*] 1D F7*/ { PairTable[196,0]=142; PairTable[196,1]=228; };/*] 8E E4*/ { PairTable[197,0]=203; PairTable[197,1]=233; };/*] CB E9*/ { PairTable[198,0]=129; PairTable[198,1]=97; };/*] 81 61*/
			{ PairTable[199,0]=219; PairTable[199,1]=195; };/*] DB C3*/ { PairTable[200,0]=235; PairTable[200,1]=217; };/*] EB D9*/ { PairTable[201,0]=32; PairTable[201,1]=98; };/*] 20 62*/ { PairTable[202,0]=206; PairTable[202,1]=34; };/*] CE 22*/
			{ PairTable[203,0]=232; PairTable[203,1]=109; };/*] E8 6D*/ { PairTable[204,0]=145; PairTable[204,1]=161; };/*] 91 A1*/ { PairTable[205,0]=216; PairTable[205,1]=124; };/*] D8 7C*/ { PairTable[206,0]=157; PairTable[206,1]=3; };/*] 9D 03*/
			{ PairTable[207,0]=58; PairTable[207,1]=178; };/*] 3A B2*/ { PairTable[208,0]=181; PairTable[208,1]=8; };/*] B5 08*/ { PairTable[209,0]=123; PairTable[209,1]=119; };/*] 7B 77*/ { PairTable[210,0]=52; PairTable[210,1]=96; };/*] 34 60*/
			{ PairTable[211,0]=13; PairTable[211,1]=97; };/*] 0D 61*/ { PairTable[212,0]=175; PairTable[212,1]=6; };/*] AF 06*/ { PairTable[213,0]=150; PairTable[213,1]=161; };/*] 96 A1*/ { PairTable[214,0]=111; PairTable[214,1]=141; };/*] 6F 8D*/
			{ PairTable[215,0]=99; PairTable[215,1]=38; };/*] 63 26*/ { PairTable[216,0]=179; PairTable[216,1]=241; };/*] B3 F1*/ { PairTable[217,0]=239; PairTable[217,1]=32; };/*] EF 20*/ { PairTable[218,0]=234; PairTable[218,1]=166; };/*] EA A6*/
			{ PairTable[219,0]=240; PairTable[219,1]=18; };/*] F0 12*/ { PairTable[220,0]=171; PairTable[220,1]=65; };/*] AB 41*/ { PairTable[221,0]=85; PairTable[221,1]=226; };/*] 55 E2*/ { PairTable[222,0]=12; PairTable[222,1]=217; };/*] 0C D9*/
			{ PairTable[223,0]=35; PairTable[223,1]=99; };/*] 23 63*/ { PairTable[224,0]=146; PairTable[224,1]=188; };/*] 92 BC*/ { PairTable[225,0]=42; PairTable[225,1]=74; };/*] 2A 4A*/ { PairTable[226,0]=156; PairTable[226,1]=120; };/*] 9C 78*/
			{ PairTable[227,0]=182; PairTable[227,1]=98; };/*] B6 62*/ { PairTable[228,0]=231; PairTable[228,1]=241; };/*] E7 F1*/ { PairTable[229,0]=253; PairTable[229,1]=142; };/*] FD 8E*/ { PairTable[230,0]=133; PairTable[230,1]=125; };/*] 85 7D*/
			{ PairTable[231,0]=3; PairTable[231,1]=91; };/*] 03 5B*/ { PairTable[232,0]=170; PairTable[232,1]=67; };/*] AA 43*/ { PairTable[233,0]=188; PairTable[233,1]=237; };/*] BC ED*/ { PairTable[234,0]=18; PairTable[234,1]=81; };/*] 12 51*/
			{ PairTable[235,0]=103; PairTable[235,1]=255; };/*] 67 FF*/ { PairTable[236,0]=168; PairTable[236,1]=10; };/*] A8 0A*/ { PairTable[237,0]=169; PairTable[237,1]=48; };/*] A9 30*/ { PairTable[238,0]=211; PairTable[238,1]=255; };/*] D3 FF*/
			{ PairTable[239,0]=185; PairTable[239,1]=191; };/*] B9 BF*/ { PairTable[240,0]=226; PairTable[240,1]=121; };/*] E2 79*/ { PairTable[241,0]=136; PairTable[241,1]=31; };/*] 88 1F*/ { PairTable[242,0]=202; PairTable[242,1]=29; };/*] CA 1D*/
			{ PairTable[243,0]=126; PairTable[243,1]=225; };/*] 7E E1*/ { PairTable[244,0]=153; PairTable[244,1]=74; };/*] 99 4A*/ { PairTable[245,0]=193; PairTable[245,1]=207; };/*] C1 CF*/ { PairTable[246,0]=102; PairTable[246,1]=27; };/*] 66 1B*/
			{ PairTable[247,0]=176; PairTable[247,1]=107; };/*] B0 6B*/ { PairTable[248,0]=79; PairTable[248,1]=110; };/*] 4F 6E*/ { PairTable[249,0]=122; PairTable[249,1]=1; };/*] 7A 01*/ { PairTable[250,0]=77; PairTable[250,1]=199; };/*] 4D C7*/
			{ PairTable[251,0]=88; PairTable[251,1]=28; };/*] 58 1C*/ { PairTable[252,0]=47; PairTable[252,1]=59; };/*] 2F 3B*/ { PairTable[253,0]=143; PairTable[253,1]=251; };/*] 8F FB*/ { PairTable[254,0]=196; PairTable[254,1]=32; };/*] C4 20*/
			{ PairTable[255,0]=10; PairTable[255,1]=24; };/*] 0A 18*/ { LEMsg1[0x0]=123; LEMsg1[0x1]=201; LEMsg1[0x2]=207; LEMsg1[0x3]=90; LEMsg1[0x4]=31; LEMsg1[0x5]=41; LEMsg1[0x6]=2; LEMsg1[0x7]=214; LEMsg1[0x8]=188; LEMsg1[0x9]=45; LEMsg1[0xa]=201;
			// LEMsg1 continues at index 0x0B (11). The block opened after PairTable[255] runs on
			// to its closing brace further down. Its braces only group statements, and they
			// declare no locals.
			LEMsg1[0xb]=63; LEMsg1[0xc]=123; LEMsg1[0xd]=250; LEMsg1[0xe]=179; LEMsg1[0xf]=248; LEMsg1[0x10]=34; LEMsg1[0x11]=6; LEMsg1[0x12]=123; LEMsg1[0x13]=201; LEMsg1[0x14]=207; LEMsg1[0x15]=23; LEMsg1[0x16]=164; LEMsg1[0x17]=105;
			// This line covers LEMsg1 0x18 to 0x23, twelve slots. The index rises by exactly one
			// from each assignment to the next, so every slot from 0 to 0xC2 is written once and
			// none is skipped or repeated.
			LEMsg1[0x18]=80; LEMsg1[0x19]=86; LEMsg1[0x1a]=201; LEMsg1[0x1b]=31; LEMsg1[0x1c]=23; LEMsg1[0x1d]=164; LEMsg1[0x1e]=80; LEMsg1[0x1f]=10; LEMsg1[0x20]=201; LEMsg1[0x21]=23; LEMsg1[0x22]=105; LEMsg1[0x23]=31;
			LEMsg1[0x24]=105; LEMsg1[0x25]=214; LEMsg1[0x26]=45; LEMsg1[0x27]=90; LEMsg1[0x28]=214; LEMsg1[0x29]=6; LEMsg1[0x2a]=201; LEMsg1[0x2b]=118; LEMsg1[0x2c]=155; LEMsg1[0x2d]=10; LEMsg1[0x2e]=201; LEMsg1[0x2f]=31; LEMsg1[0x30]=27;
			LEMsg1[0x31]=23; LEMsg1[0x32]=201; LEMsg1[0x33]=246; LEMsg1[0x34]=214; LEMsg1[0x35]=201; LEMsg1[0x36]=105; LEMsg1[0x37]=214; LEMsg1[0x38]=164; LEMsg1[0x39]=96; LEMsg1[0x3a]=188; LEMsg1[0x3b]=31; LEMsg1[0x3c]=166; LEMsg1[0x3d]=201;
			// Neighbouring slots may hold the same value, as at 0x44 and 0x45, which both get 90.
			// Each value is stored as written, and nothing here merges or checks values.
			LEMsg1[0x3e]=41; LEMsg1[0x3f]=53; LEMsg1[0x40]=164; LEMsg1[0x41]=215; LEMsg1[0x42]=188; LEMsg1[0x43]=31; LEMsg1[0x44]=90; LEMsg1[0x45]=90; LEMsg1[0x46]=214; LEMsg1[0x47]=215; LEMsg1[0x48]=201; LEMsg1[0x49]=31; LEMsg1[0x4a]=27;
			LEMsg1[0x4b]=23; LEMsg1[0x4c]=201; LEMsg1[0x4d]=105; LEMsg1[0x4e]=164; LEMsg1[0x4f]=201; LEMsg1[0x50]=31; LEMsg1[0x51]=41; LEMsg1[0x52]=2; LEMsg1[0x53]=53; LEMsg1[0x54]=41; LEMsg1[0x55]=164; LEMsg1[0x56]=53; LEMsg1[0x57]=166;
			LEMsg1[0x58]=53; LEMsg1[0x59]=201; LEMsg1[0x5a]=92; LEMsg1[0x5b]=41; LEMsg1[0x5c]=105; LEMsg1[0x5d]=214; LEMsg1[0x5e]=201; LEMsg1[0x5f]=96; LEMsg1[0x60]=164; LEMsg1[0x61]=201; LEMsg1[0x62]=27; LEMsg1[0x63]=215; LEMsg1[0x64]=164;
			// Every literal on these lines lies between 0 and 255, so each store into a Byte
			// element compiles without a cast. The compiler would reject a literal of 256 or more.
			LEMsg1[0x65]=27; LEMsg1[0x66]=182; LEMsg1[0x67]=201; LEMsg1[0x68]=105; LEMsg1[0x69]=214; LEMsg1[0x6a]=164; LEMsg1[0x6b]=23; LEMsg1[0x6c]=215; LEMsg1[0x6d]=105; LEMsg1[0x6e]=80; LEMsg1[0x6f]=246; LEMsg1[0x70]=201; LEMsg1[0x71]=53;
			LEMsg1[0x72]=201; LEMsg1[0x73]=31; LEMsg1[0x74]=96; LEMsg1[0x75]=80; LEMsg1[0x76]=201; LEMsg1[0x77]=214; LEMsg1[0x78]=23; LEMsg1[0x79]=201; LEMsg1[0x7a]=96; LEMsg1[0x7b]=31; LEMsg1[0x7c]=164; LEMsg1[0x7d]=188; LEMsg1[0x7e]=23;
			LEMsg1[0x7f]=201; LEMsg1[0x80]=188; LEMsg1[0x81]=214; LEMsg1[0x82]=201; LEMsg1[0x83]=105; LEMsg1[0x84]=214; LEMsg1[0x85]=164; LEMsg1[0x86]=23; LEMsg1[0x87]=164; LEMsg1[0x88]=165; LEMsg1[0x89]=51; LEMsg1[0x8a]=201; LEMsg1[0x8b]=23;
			// The order of these stores does not change the final contents, since each index is
			// written once. Deleting one assignment, though, leaves that slot at 0 and raises no
			// error.
			LEMsg1[0x8c]=27; LEMsg1[0x8d]=235; LEMsg1[0x8e]=164; LEMsg1[0x8f]=118; LEMsg1[0x90]=201; LEMsg1[0x91]=31; LEMsg1[0x92]=31; LEMsg1[0x93]=188; LEMsg1[0x94]=246; LEMsg1[0x95]=201; LEMsg1[0x96]=31; LEMsg1[0x97]=27; LEMsg1[0x98]=23;
			LEMsg1[0x99]=201; LEMsg1[0x9a]=246; LEMsg1[0x9b]=214; LEMsg1[0x9c]=201; LEMsg1[0x9d]=96; LEMsg1[0x9e]=23; LEMsg1[0x9f]=164; LEMsg1[0xa0]=90; LEMsg1[0xa1]=164; LEMsg1[0xa2]=41; LEMsg1[0xa3]=201; LEMsg1[0xa4]=31; LEMsg1[0xa5]=27;
			LEMsg1[0xa6]=23; LEMsg1[0xa7]=201; LEMsg1[0xa8]=246; LEMsg1[0xa9]=214; LEMsg1[0xaa]=201; LEMsg1[0xab]=31; LEMsg1[0xac]=105; LEMsg1[0xad]=214; LEMsg1[0xae]=201; LEMsg1[0xaf]=96; LEMsg1[0xb0]=165; LEMsg1[0xb1]=31; LEMsg1[0xb2]=31;
			// LEMsg1 0xB3 through 0xBF brings the count to 192 of its 195 slots. The last three,
			// 0xC0 to 0xC2, begin the next line.
			LEMsg1[0xb3]=215; LEMsg1[0xb4]=140; LEMsg1[0xb5]=31; LEMsg1[0xb6]=201; LEMsg1[0xb7]=90; LEMsg1[0xb8]=53; LEMsg1[0xb9]=188; LEMsg1[0xba]=235; LEMsg1[0xbb]=214; LEMsg1[0xbc]=188; LEMsg1[0xbd]=45; LEMsg1[0xbe]=201; LEMsg1[0xbf]=188;
			// After LEMsg1[0xC2], the last of its 195 slots, the statements move straight on to
			// LEMsg2 at index 0. A store to LEMsg1[0xC3] would throw IndexOutOfRangeException and
			// abort the static constructor.
			LEMsg1[0xc0]=80; LEMsg1[0xc1]=214; LEMsg1[0xc2]=145; LEMsg2[0x0]=12; LEMsg2[0x1]=111; LEMsg2[0x2]=105; LEMsg2[0x3]=214; LEMsg2[0x4]=164; LEMsg2[0x5]=23; LEMsg2[0x6]=53; LEMsg2[0x7]=90; LEMsg2[0x8]=188; LEMsg2[0x9]=214; LEMsg2[0xa]=246;
			LEMsg2[0xb]=105; LEMsg2[0xc]=164; LEMsg2[0xd]=201; LEMsg2[0xe]=31; LEMsg2[0xf]=188; LEMsg2[0x10]=214; LEMsg2[0x11]=90; LEMsg2[0x12]=201; LEMsg2[0x13]=188; LEMsg2[0x14]=214; LEMsg2[0x15]=246; LEMsg2[0x16]=201; LEMsg2[0x17]=123;
			LEMsg2[0x18]=90; LEMsg2[0x19]=214; LEMsg2[0x1a]=215; LEMsg2[0x1b]=12; LEMsg2[0x1c]=188; LEMsg2[0x1d]=31; LEMsg2[0x1e]=235; LEMsg2[0x1f]=105; LEMsg2[0x20]=164; LEMsg2[0x21]=105; LEMsg2[0x22]=27; LEMsg2[0x23]=214; LEMsg2[0x24]=41;
			// Three neighbouring slots, 0x26 to 0x28, receive the same value 182, and like the
			// rest they are stored as written.
			LEMsg2[0x25]=12; LEMsg2[0x26]=182; LEMsg2[0x27]=182; LEMsg2[0x28]=182; LEMsg2[0x29]=123; LEMsg2[0x2a]=31; LEMsg2[0x2b]=31; LEMsg2[0x2c]=96; LEMsg2[0x2d]=152; LEMsg2[0x2e]=201; LEMsg2[0x2f]=105; LEMsg2[0x30]=214; LEMsg2[0x31]=164;
			LEMsg2[0x32]=23; LEMsg2[0x33]=164; LEMsg2[0x34]=165; LEMsg2[0x35]=31; LEMsg2[0x36]=201; LEMsg2[0x37]=41; LEMsg2[0x38]=53; LEMsg2[0x39]=164; LEMsg2[0x3a]=215; LEMsg2[0x3b]=188; LEMsg2[0x3c]=31; LEMsg2[0x3d]=90; LEMsg2[0x3e]=90;
			LEMsg2[0x3f]=214; LEMsg2[0x40]=215; LEMsg2[0x41]=201; LEMsg2[0x42]=31; LEMsg2[0x43]=27; LEMsg2[0x44]=23; LEMsg2[0x45]=201; LEMsg2[0x46]=31; LEMsg2[0x47]=96; LEMsg2[0x48]=53; LEMsg2[0x49]=27; LEMsg2[0x4a]=215; LEMsg2[0x4b]=188;
			// Both arrays are filled from literals alone, so their contents are the same on every
			// run and do not depend on input, time or environment.
			LEMsg2[0x4c]=80; LEMsg2[0x4d]=45; LEMsg2[0x4e]=201; LEMsg2[0x4f]=214; LEMsg2[0x50]=23; LEMsg2[0x51]=201; LEMsg2[0x52]=31; LEMsg2[0x53]=165; LEMsg2[0x54]=164; LEMsg2[0x55]=215; LEMsg2[0x56]=31; LEMsg2[0x57]=165; LEMsg2[0x58]=201;
			LEMsg2[0x59]=80; LEMsg2[0x5a]=214; LEMsg2[0x5b]=92; LEMsg2[0x5c]=201; LEMsg2[0x5d]=246; LEMsg2[0x5e]=164; LEMsg2[0x5f]=201; LEMsg2[0x60]=92; LEMsg2[0x61]=45; LEMsg2[0x62]=45; LEMsg2[0x63]=53; LEMsg2[0x64]=27; LEMsg2[0x65]=201;
			LEMsg2[0x66]=31; LEMsg2[0x67]=2; LEMsg2[0x68]=201; LEMsg2[0x69]=165; LEMsg2[0x6a]=41; LEMsg2[0x6b]=80; LEMsg2[0x6c]=214; LEMsg2[0x6d]=182; LEMsg2[0x6e]=201; LEMsg2[0x6f]=31; LEMsg2[0x70]=182; LEMsg2[0x71]=201; LEMsg2[0x72]=63;
			LEMsg2[0x73]=31; LEMsg2[0x74]=96; LEMsg2[0x75]=53; LEMsg2[0x76]=215; LEMsg2[0x77]=201; LEMsg2[0x78]=92; LEMsg2[0x79]=105; LEMsg2[0x7a]=53; LEMsg2[0x7b]=201; LEMsg2[0x7c]=105; LEMsg2[0x7d]=48; LEMsg2[0x7e]=201; LEMsg2[0x7f]=12;
			// At 0x80 = 128, LEMsg2 has 128 of its 251 slots written. The rest follow in the same
			// ascending order.
			LEMsg2[0x80]=111; LEMsg2[0x81]=123; LEMsg2[0x82]=96; LEMsg2[0x83]=31; LEMsg2[0x84]=188; LEMsg2[0x85]=80; LEMsg2[0x86]=23; LEMsg2[0x87]=53; LEMsg2[0x88]=31; LEMsg2[0x89]=34; LEMsg2[0x8a]=201; LEMsg2[0x8b]=246; LEMsg2[0x8c]=214;
			LEMsg2[0x8d]=201; LEMsg2[0x8e]=105; LEMsg2[0x8f]=214; LEMsg2[0x90]=96; LEMsg2[0x91]=164; LEMsg2[0x92]=188; LEMsg2[0x93]=53; LEMsg2[0x94]=45; LEMsg2[0x95]=90; LEMsg2[0x96]=214; LEMsg2[0x97]=6; LEMsg2[0x98]=123; LEMsg2[0x99]=201;
			LEMsg2[0x9a]=215; LEMsg2[0x9b]=164; LEMsg2[0x9c]=45; LEMsg2[0x9d]=214; LEMsg2[0x9e]=23; LEMsg2[0x9f]=152; LEMsg2[0xa0]=201; LEMsg2[0xa1]=31; LEMsg2[0xa2]=41; LEMsg2[0xa3]=164; LEMsg2[0xa4]=246; LEMsg2[0xa5]=201; LEMsg2[0xa6]=45;
			LEMsg2[0xa7]=41; LEMsg2[0xa8]=31; LEMsg2[0xa9]=27; LEMsg2[0xaa]=201; LEMsg2[0xab]=31; LEMsg2[0xac]=27; LEMsg2[0xad]=23; LEMsg2[0xae]=201; LEMsg2[0xaf]=31; LEMsg2[0xb0]=31; LEMsg2[0xb1]=96; LEMsg2[0xb2]=201; LEMsg2[0xb3]=31;
			// With 0xB4 to 0xC0 here, LEMsg2 passes LEMsg1's length of 195. The two arrays differ
			// in size, so a loop over both must bound each by its own Length.
			LEMsg2[0xb4]=96; LEMsg2[0xb5]=53; LEMsg2[0xb6]=31; LEMsg2[0xb7]=41; LEMsg2[0xb8]=45; LEMsg2[0xb9]=201; LEMsg2[0xba]=105; LEMsg2[0xbb]=214; LEMsg2[0xbc]=164; LEMsg2[0xbd]=23; LEMsg2[0xbe]=164; LEMsg2[0xbf]=165; LEMsg2[0xc0]=51;
			LEMsg2[0xc1]=201; LEMsg2[0xc2]=23; LEMsg2[0xc3]=27; LEMsg2[0xc4]=235; LEMsg2[0xc5]=164; LEMsg2[0xc6]=118; LEMsg2[0xc7]=201; LEMsg2[0xc8]=31; LEMsg2[0xc9]=27; LEMsg2[0xca]=23; LEMsg2[0xcb]=201; LEMsg2[0xcc]=246; LEMsg2[0xcd]=214;
			LEMsg2[0xce]=201; LEMsg2[0xcf]=96; LEMsg2[0xd0]=105; LEMsg2[0xd1]=214; LEMsg2[0xd2]=164; LEMsg2[0xd3]=23; LEMsg2[0xd4]=215; LEMsg2[0xd5]=164; LEMsg2[0xd6]=188; LEMsg2[0xd7]=23; LEMsg2[0xd8]=96; LEMsg2[0xd9]=31; LEMsg2[0xda]=188;
			// This line covers LEMsg2 0xDB to 0xE7, and the remaining stores end at 0xFA on the
			// following lines.
			LEMsg2[0xdb]=201; LEMsg2[0xdc]=31; LEMsg2[0xdd]=27; LEMsg2[0xde]=23; LEMsg2[0xdf]=201; LEMsg2[0xe0]=105; LEMsg2[0xe1]=214; LEMsg2[0xe2]=201; LEMsg2[0xe3]=105; LEMsg2[0xe4]=214; LEMsg2[0xe5]=164; LEMsg2[0xe6]=23; LEMsg2[0xe7]=53;
			LEMsg2[0xe8]=90; LEMsg2[0xe9]=188; LEMsg2[0xea]=214; LEMsg2[0xeb]=246; LEMsg2[0xec]=105; LEMsg2[0xed]=164; LEMsg2[0xee]=201; LEMsg2[0xef]=31; LEMsg2[0xf0]=188; LEMsg2[0xf1]=214; LEMsg2[0xf2]=90; LEMsg2[0xf3]=201; LEMsg2[0xf4]=188;
			// LEMsg2[0xFA] is index 250, the last of the 251 slots. The brace after it closes the
			// block opened after PairTable[255], and the semicolon after that brace is an empty
			// statement with no effect.
			LEMsg2[0xf5]=214; LEMsg2[0xf6]=34; LEMsg2[0xf7]=201; LEMsg2[0xf8]=12; LEMsg2[0xf9]=178; LEMsg2[0xfa]=123; 		};
			// Initialize is called only after all three tables are filled, so any code placed in
			// it would read them complete. The static constructor is already running on this
			// thread, so this call does not start it again.
			Initialize(); // initialization
		}
	}
}
