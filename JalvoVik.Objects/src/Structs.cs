using System;
namespace JalvoVik.Objects
{
	#region enums
	/// <summary>
	/// Defines paper formats supported by printing system.
	/// </summary>
	public enum PaperFormat
	{
		/// <summary>
		/// Values follow the Windows DMPAPER_ paper-size numbering, the same numbers
		/// System.Drawing.Printing.PaperKind uses. Renumbering any member breaks that
		/// correspondence.
		/// </summary>
		EM_DMPAPER_LETTER						= 1,	//Letter 8 1/2 x 11 in
		/// <summary>
		/// Same sheet size as Letter, yet a separate ID, so a size lookup can map two members to
		/// one size.
		/// </summary>
		EM_DMPAPER_LETTERSMALL				= 2,	//Letter Small 8 1/2 x 11 in
		EM_DMPAPER_TABLOID					= 3,	//Tabloid 11 x 17 in
		EM_DMPAPER_LEDGER						= 4,	//Ledger 17 x 11 in
		EM_DMPAPER_LEGAL						= 5,	//Legal 8 1/2 x 14 in
		EM_DMPAPER_STATEMENT					= 6,	//Statement 5 1/2 x 8 1/2 in
		EM_DMPAPER_EXECUTIVE					= 7,	//Executive 7 1/4 x 10 1/2 in
		EM_DMPAPER_A3							= 8,	//A3 297 x 420 mm
		EM_DMPAPER_A4							= 9,	//A4 210 x 297 mm
		/// <summary>
		/// Same 210 x 297 mm as A4 but a separate ID.
		/// </summary>
		EM_DMPAPER_A4SMALL					= 10,	//A4 Small 210 x 297 mm
		EM_DMPAPER_A5							= 11,	//A5 148 x 210 mm
		EM_DMPAPER_B4							= 12,	//B4 (JIS) 250 x 354
		EM_DMPAPER_B5							= 13,	//B5 (JIS) 182 x 257 mm
		EM_DMPAPER_FOLIO						= 14,	//Folio 8 1/2 x 13 in
		EM_DMPAPER_QUARTO						= 15,	//Quarto 215 x 275 mm
		EM_DMPAPER_10X14						= 16,	//10x14 in
		EM_DMPAPER_11X17						= 17,	//11x17 in
		EM_DMPAPER_NOTE						= 18,	//Note 8 1/2 x 11 in
		EM_DMPAPER_ENV_9						= 19,	//Envelope #9 3 7/8 x 8 7/8
		EM_DMPAPER_ENV_10						= 20,	//Envelope #10 4 1/8 x 9 1/2
		EM_DMPAPER_ENV_11						= 21,	//Envelope #11 4 1/2 x 10 3/8
		EM_DMPAPER_ENV_12						= 22,	//Envelope #12 4 \276 x 11
		EM_DMPAPER_ENV_14						= 23,	//Envelope #14 5 x 11 1/2
		EM_DMPAPER_CSHEET						= 24,	//C size sheet
		EM_DMPAPER_DSHEET						= 25,	//D size sheet
		EM_DMPAPER_ESHEET						= 26,	//E size sheet
		EM_DMPAPER_ENV_DL						= 27,	//Envelope DL 110 x 220mm
		EM_DMPAPER_ENV_C5						= 28,	//Envelope C5 162 x 229 mm
		EM_DMPAPER_ENV_C3						= 29,	//Envelope C3  324 x 458 mm
		EM_DMPAPER_ENV_C4						= 30,	//Envelope C4  229 x 324 mm
		EM_DMPAPER_ENV_C6						= 31,	//Envelope C6  114 x 162 mm
		EM_DMPAPER_ENV_C65						= 32,	//Envelope C65 114 x 229 mm
		EM_DMPAPER_ENV_B4						= 33,	//Envelope B4  250 x 353 mm
		EM_DMPAPER_ENV_B5						= 34,	//Envelope B5  176 x 250 mm
		EM_DMPAPER_ENV_B6						= 35,	//Envelope B6  176 x 125 mm
		EM_DMPAPER_ENV_ITALY					= 36,	//Envelope 110 x 230 mm
		EM_DMPAPER_ENV_MONARCH				= 37,	//Envelope Monarch 3.875 x 7.5 in
		EM_DMPAPER_ENV_PERSONAL				= 38,	//6 3/4 Envelope 3 5/8 x 6 1/2 in
		EM_DMPAPER_FANFOLD_US					= 39,	//US Std Fanfold 14 7/8 x 11 in
		EM_DMPAPER_FANFOLD_STD_GERMAN			= 40,	//German Std Fanfold 8 1/2 x 12 in
		EM_DMPAPER_FANFOLD_LGL_GERMAN			= 41,	//German Legal Fanfold 8 1/2 x 13 in
		EM_DMPAPER_ISO_B4						= 42,	//B4 (ISO) 250 x 353 mm
		EM_DMPAPER_JAPANESE_POSTCARD			= 43,	//Japanese Postcard 100 x 148 mm
		EM_DMPAPER_9X11						= 44,	//9 x 11 in
		EM_DMPAPER_10X11						= 45,	//10 x 11 in
		EM_DMPAPER_15X11						= 46,	//15 x 11 in
		EM_DMPAPER_ENV_INVITE					= 47,	//Envelope Invite 220 x 220 mm
		/// <summary>
		/// 48 and 49 keep their slots so that 50 onward keep their numbers.
		/// </summary>
		EM_DMPAPER_RESERVED_48					= 48,	// RESERVED--DO NOT USE
		EM_DMPAPER_RESERVED_49					= 49,	// RESERVED--DO NOT USE
		EM_DMPAPER_LETTER_EXTRA				= 50,	//Letter Extra 9 \275 x 12 in
		EM_DMPAPER_LEGAL_EXTRA				= 51,	//Legal Extra 9 \275 x 15 in
		EM_DMPAPER_TABLOID_EXTRA				= 52,	//Tabloid Extra 11.69 x 18 in
		EM_DMPAPER_A4_EXTRA					= 53,	//A4 Extra 9.27 x 12.69 in
		EM_DMPAPER_LETTER_TRANSVERSE			= 54,	//Letter Transverse 8 \275 x 11 in
		EM_DMPAPER_A4_TRANSVERSE				= 55,	//A4 Transverse 210 x 297 mm
		EM_DMPAPER_LETTER_EXTRA_TRANSVERSE	= 56,	//Letter Extra Transverse 9\275 x 12 in
		EM_DMPAPER_A_PLUS						= 57,	//SuperA/SuperA/A4 227 x 356 mm
		EM_DMPAPER_B_PLUS						= 58,	//SuperB/SuperB/A3 305 x 487 mm
		EM_DMPAPER_LETTER_PLUS				= 59,	//Letter Plus 8.5 x 12.69 in
		EM_DMPAPER_A4_PLUS					= 60,	//A4 Plus 210 x 330 mm
		EM_DMPAPER_A5_TRANSVERSE				= 61,	//A5 Transverse 148 x 210 mm
		EM_DMPAPER_B5_TRANSVERSE				= 62,	//B5 (JIS) Transverse 182 x 257 mm
		EM_DMPAPER_A3_EXTRA					= 63,	//A3 Extra 322 x 445 mm
		EM_DMPAPER_A5_EXTRA					= 64,	//A5 Extra 174 x 235 mm
		EM_DMPAPER_B5_EXTRA					= 65,	//B5 (ISO) Extra 201 x 276 mm
		EM_DMPAPER_A2							= 66,	//A2 420 x 594 mm
		EM_DMPAPER_A3_TRANSVERSE				= 67,	//A3 Transverse 297 x 420 mm
		EM_DMPAPER_A3_EXTRA_TRANSVERSE		= 68,	//A3 Extra Transverse 322 x 445 mm
		EM_DMPAPER_DBL_JAPANESE_POSTCARD		= 69,	//Japanese Double Postcard 200 x 148 mm
		EM_DMPAPER_A6							= 70,	//A6 105 x 148 mm
		EM_DMPAPER_JENV_KAKU2					= 71,	//Japanese Envelope Kaku #2
		EM_DMPAPER_JENV_KAKU3					= 72,	//Japanese Envelope Kaku #3
		EM_DMPAPER_JENV_CHOU3					= 73,	//Japanese Envelope Chou #3
		EM_DMPAPER_JENV_CHOU4					= 74,	//Japanese Envelope Chou #4
		/// <summary>
		/// Rotated members are the same sheet with width and height swapped: Letter 8 1/2 x 11 in
		/// becomes 11 x 8 1/2 in.
		/// </summary>
		EM_DMPAPER_LETTER_ROTATED				= 75,	//Letter Rotated 11 x 8 1/2 in
		EM_DMPAPER_A3_ROTATED					= 76,	//A3 Rotated 420 x 297 mm
		EM_DMPAPER_A4_ROTATED					= 77,	//A4 Rotated 297 x 210 mm
		EM_DMPAPER_A5_ROTATED					= 78,	//A5 Rotated 210 x 148 mm
		EM_DMPAPER_B4_JIS_ROTATED				= 79,	//B4 (JIS) Rotated 364 x 257 mm
		EM_DMPAPER_B5_JIS_ROTATED				= 80,	//B5 (JIS) Rotated 257 x 182 mm
		EM_DMPAPER_JAPANESE_POSTCARD_ROTATED = 81,	//Japanese Postcard Rotated 148 x 100 mm
		EM_DMPAPER_DBL_JAPANESE_POSTCARD_ROTATED	 = 82,	//Double Japanese Postcard Rotated 148 x 200 mm
		EM_DMPAPER_A6_ROTATED					= 83,	//A6 Rotated 148 x 105 mm
		EM_DMPAPER_JENV_KAKU2_ROTATED			= 84,	//Japanese Envelope Kaku #2 Rotated
		EM_DMPAPER_JENV_KAKU3_ROTATED			= 85,	//Japanese Envelope Kaku #3 Rotated
		EM_DMPAPER_JENV_CHOU3_ROTATED			= 86,	//Japanese Envelope Chou #3 Rotated
		EM_DMPAPER_JENV_CHOU4_ROTATED			= 87,	//Japanese Envelope Chou #4 Rotated
		EM_DMPAPER_B6_JIS						= 88,	//B6 (JIS) 128 x 182 mm
		EM_DMPAPER_B6_JIS_ROTATED				= 89,	//B6 (JIS) Rotated 182 x 128 mm
		EM_DMPAPER_12X11						= 90,	//12 x 11 in
		EM_DMPAPER_JENV_YOU4					= 91,	//Japanese Envelope You #4
		EM_DMPAPER_JENV_YOU4_ROTATED			= 92,	//Japanese Envelope You #4 Rotated
		EM_DMPAPER_P16K						= 93,	//PRC 16K 146 x 215 mm
		EM_DMPAPER_P32K						= 94,	//PRC 32K 97 x 151 mm
		EM_DMPAPER_P32KBIG					= 95,	//PRC 32K(Big) 97 x 151 mm
		EM_DMPAPER_PENV_1						= 96,	//PRC Envelope #1 102 x 165 mm
		EM_DMPAPER_PENV_2						= 97,	//PRC Envelope #2 102 x 176 mm
		EM_DMPAPER_PENV_3						= 98,	//PRC Envelope #3 125 x 176 mm
		EM_DMPAPER_PENV_4						= 99,	//PRC Envelope #4 110 x 208 mm
		EM_DMPAPER_PENV_5						= 100,	//PRC Envelope #5 110 x 220 mm
		EM_DMPAPER_PENV_6						= 101,	//PRC Envelope #6 120 x 230 mm
		EM_DMPAPER_PENV_7						= 102,	//PRC Envelope #7 160 x 230 mm
		EM_DMPAPER_PENV_8						= 103,	//PRC Envelope #8 120 x 309 mm
		EM_DMPAPER_PENV_9						= 104,	//PRC Envelope #9 229 x 324 mm
		EM_DMPAPER_PENV_10					= 105,	//PRC Envelope #10 324 x 458 mm
		EM_DMPAPER_P16K_ROTATED				= 106,	//PRC 16K Rotated
		EM_DMPAPER_P32K_ROTATED				= 107,	//PRC 32K Rotated
		EM_DMPAPER_P32KBIG_ROTATED			= 108,	//PRC 32K(Big) Rotated
		EM_DMPAPER_PENV_1_ROTATED				= 109,	//PRC Envelope #1 Rotated 165 x 102 mm
		EM_DMPAPER_PENV_2_ROTATED				= 110,	//PRC Envelope #2 Rotated 176 x 102 mm
		EM_DMPAPER_PENV_3_ROTATED				= 111,	//PRC Envelope #3 Rotated 176 x 125 mm
		EM_DMPAPER_PENV_4_ROTATED				= 112,	//PRC Envelope #4 Rotated 208 x 110 mm
		EM_DMPAPER_PENV_5_ROTATED				= 113,	//PRC Envelope #5 Rotated 220 x 110 mm
		EM_DMPAPER_PENV_6_ROTATED				= 114,	//PRC Envelope #6 Rotated 230 x 120 mm
		EM_DMPAPER_PENV_7_ROTATED				= 115,	//PRC Envelope #7 Rotated 230 x 160 mm
		EM_DMPAPER_PENV_8_ROTATED				= 116,	//PRC Envelope #8 Rotated 309 x 120 mm
		EM_DMPAPER_PENV_9_ROTATED				= 117,	//PRC Envelope #9 Rotated 324 x 229 mm
		EM_DMPAPER_PENV_10_ROTATED			= 118,	//PRC Envelope #10 Rotated 458 x 324 mm
		/// <summary>
		/// Same 420 x 594 mm as EM_DMPAPER_A2 (66), so code matching on size sees both values.
		/// </summary>
		EM_DMPAPER_ISO_A2						= 119,	//A2 (ISO)	420 x 594 mm
		EM_DMPAPER_ISO_A1						= 120,	//A1 (ISO)	594 x 841 mm
		EM_DMPAPER_ISO_A0						= 121,	//A0 (ISO)	841 x 1189 mm
		EM_DMPAPER_ISO_EUROPE_B4				= 122,	//S Europe Paper Size ISO BO
		EM_DMPAPER_ISO_EUROPE_B3				= 123,	//E Europe Paper Size ISO B1
		EM_DMPAPER_ISO_EUROPE_B2				= 124,	//E Europe Paper Size ISO B2
		EM_DMPAPER_ISO_EUROPE_B1				= 125,	//E Europe Paper Size ISO B3
		EM_DMPAPER_JIS_B4						= 126,	//Japanese Paper Size JIS B4
		EM_DMPAPER_JIS_B3						= 127,	//Japanese Paper Size JIS B3
		EM_DMPAPER_JIS_B2						= 128,	//Japanese Paper Size JIS B2
		EM_DMPAPER_JIS_B1						= 129,	//Japanese Paper Size JIS B1
		/// <summary>
		/// 256 sits far above the last fixed size (129), and both 0 and 130–255 name no member.
		/// Check an integer from outside with Enum.IsDefined before casting.
		/// </summary>
		EM_DMPAPER_USER						= 256	//User defined paper format
	}
	/// <summary>
	/// Defines pixel formats supported by ImageProcess.
	/// </summary>
	public enum PixelFormat
	{
		/// <summary>
		/// Not every value is a bit depth. Most are (IPF_MONO 1, IPF_BYTE 8, IPF_RGB 24), but 32 is
		/// already taken by IPF_RGBA. So the 32-bit integer is 320 and the 32-bit float is 3200.
		/// The 64-bit double is 6400 because 64 is taken by IPF_LONGLONG. Map these three before
		/// treating a value as bits per pixel. IPF_UNKNOWN is 0, so default(PixelFormat) and any
		/// unset field read as unknown. The name also matches System.Drawing.Imaging.PixelFormat,
		/// so a file that imports both namespaces must qualify it.
		/// </summary>
		IPF_UNKNOWN			= 0,		/*!< Unknown type, not supported */
		IPF_BYTE			= 8,		/*!< 8-bit grayscale */
		/// <summary>
		/// IPF_TBYTE is twice IPF_BYTE (2 × 8 = 16) and IPF_TRGB is twice IPF_RGB (2 × 24 = 48). A
		/// new true 16- or 48-bit member would share the value and could not be told apart from
		/// these.
		/// </summary>
		IPF_TBYTE			= 16,		/*!< 2#8-bit grayscale (used internally) */
		IPF_MONO			= 1,		/*!< 1-bit monochrome */
		IPF_FBIT			= 4,		/*!< 4-bit grayscale */
		IPF_RGB				= 24,		/*!< 24-bit color, 8 bits per componet */
		IPF_RGBA			= 32,		/*!< 32-bit color with alpha channel */
		IPF_TRGB			= 48,		/*!< 2#24-bit color, 8 bits per componet (used internally) */
		IPF_LONG			= 320,		/*!< 32bit signed integer */
		IPF_LONGLONG		= 64,		/*!< 64-bit signed integer */
		IPF_FLOAT			= 3200,		/*!< 32-bit single precision floating point */
		IPF_DOUBLE			= 6400		/*!< 64-bit double precision floating point */
	};
	/// <summary>
	/// Values are set explicitly so a stored integer keeps its meaning if members are reordered.
	/// sctRect is 0 and so the default.
	/// </summary>
	public enum RectifyMethod
	{
		sctRect = 0,
		sctLinear = 1,
		sctSquare = 2,
		sctCubic = 3,
		sctOffset = 4
	}
	/// <summary>
	/// Nearest is 0, so an unset ResampleMethod field holds it.
	/// </summary>
	public enum ResampleMethod
	{
		Nearest = 0,
		Bilinear = 1,
		Box = 2,
		Gaussian = 3,
		Blackman = 4,
		Hamming = 5
	}
	/// <summary>
	/// Beijing 1954, Xian 1980, WGS 84 UTM and TWD-97 members carry their EPSG code numbers. The
	/// blocks are not contiguous and their order here differs from their numeric order, so check an
	/// outside integer with Enum.IsDefined before casting. default(PrjCoordSysID) is 0, which names
	/// no member, so an unset field is neither User_Defined_Prj nor a known system.
	/// </summary>
	public enum PrjCoordSysID
	{
		/// <summary>
		/// -1 is below every positive code, so it cannot collide with a system ID.
		/// </summary>
		User_Defined_Prj = -1,
		/// <summary>
		/// Six-degree zones have central meridian = 6 × zone − 3, so zone 13 → 75E and zone 23 →
		/// 135E. Plain zones in this block are 21400 + zone (13 → 21413).
		/// </summary>
		Beijing_1954_GK_Zone_13 = 21413,//Gauss-Kruger CM 75E
		Beijing_1954_GK_Zone_14 = 21414,//Gauss-Kruger CM 81E
		Beijing_1954_GK_Zone_15 = 21415,//Gauss-Kruger CM 87E
		Beijing_1954_GK_Zone_16 = 21416,//Gauss-Kruger CM 93E
		Beijing_1954_GK_Zone_17 = 21417,//Gauss-Kruger CM 99E
		Beijing_1954_GK_Zone_18 = 21418,//Gauss-Kruger CM 105E
		Beijing_1954_GK_Zone_19 = 21419,//Gauss-Kruger CM 111E
		Beijing_1954_GK_Zone_20 = 21420,//Gauss-Kruger CM 117E
		Beijing_1954_GK_Zone_21 = 21421,//Gauss-Kruger CM 123E
		Beijing_1954_GK_Zone_22 = 21422,//Gauss-Kruger CM 129E
		Beijing_1954_GK_Zone_23 = 21423,//Gauss-Kruger CM 135E
		/// <summary>
		/// N forms are 21460 + zone (13 → 21473). They share the central meridian of the plain zone
		/// with the same number but are distinct IDs.
		/// </summary>
		Beijing_1954_GK_Zone_13N = 21473,//Gauss-Kruger CM 75E
		Beijing_1954_GK_Zone_14N = 21474,//Gauss-Kruger CM 81E
		Beijing_1954_GK_Zone_15N = 21475,//Gauss-Kruger CM 87E
		Beijing_1954_GK_Zone_16N = 21476,//Gauss-Kruger CM 93E
		Beijing_1954_GK_Zone_17N = 21477,//Gauss-Kruger CM 99E
		Beijing_1954_GK_Zone_18N = 21478,//Gauss-Kruger CM 105E
		Beijing_1954_GK_Zone_19N = 21479,//Gauss-Kruger CM 111E
		Beijing_1954_GK_Zone_20N = 21480,//Gauss-Kruger CM 117E
		Beijing_1954_GK_Zone_21N = 21481,//Gauss-Kruger CM 123E
		Beijing_1954_GK_Zone_22N = 21482,//Gauss-Kruger CM 129E
		Beijing_1954_GK_Zone_23N = 21483,//Gauss-Kruger CM 135E
		
		/// <summary>
		/// Xian 1980 six-degree zones are 2314 + zone (13 → 2327, 23 → 2337).
		/// </summary>
		Xian_1980_GK_Zone_13 = 2327,//Xian 1980 Gauss-Kruger Zone 13
		Xian_1980_GK_Zone_14 = 2328,//Xian 1980 Gauss-Kruger Zone 14
		Xian_1980_GK_Zone_15 = 2329,//Xian 1980 Gauss-Kruger Zone 15
		Xian_1980_GK_Zone_16 = 2330,//Xian 1980 Gauss-Kruger Zone 16
		Xian_1980_GK_Zone_17 = 2331,//Xian 1980 Gauss-Kruger Zone 17
		Xian_1980_GK_Zone_18 = 2332,//Xian 1980 Gauss-Kruger Zone 18
		Xian_1980_GK_Zone_19 = 2333,//Xian 1980 Gauss-Kruger Zone 19
		Xian_1980_GK_Zone_20 = 2334,//Xian 1980 Gauss-Kruger Zone 20
		Xian_1980_GK_Zone_21 = 2335,//Xian 1980 Gauss-Kruger Zone 21
		Xian_1980_GK_Zone_22 = 2336,//Xian 1980 Gauss-Kruger Zone 22
		Xian_1980_GK_Zone_23 = 2337,//Xian 1980 Gauss-Kruger Zone 23
		/// <summary>
		/// N forms are 2325 + zone (13 → 2338). 2348 (zone 23N) is followed directly by 2349, the
		/// first Xian three-degree zone, so range checks need the exact block bounds.
		/// </summary>
		Xian_1980_GK_Zone_13N = 2338,//Xian 1980 Gauss-Kruger zone 13 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_14N = 2339,//Xian 1980 Gauss-Kruger zone 14 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_15N = 2340,//Xian 1980 Gauss-Kruger zone 15 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_16N = 2341,//Xian 1980 Gauss-Kruger zone 16 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_17N = 2342,//Xian 1980 Gauss-Kruger zone 17 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_18N = 2343,//Xian 1980 Gauss-Kruger zone 18 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_19N = 2344,//Xian 1980 Gauss-Kruger zone 19 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_20N = 2345,//Xian 1980 Gauss-Kruger zone 20 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_21N = 2346,//Xian 1980 Gauss-Kruger zone 21 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_22N = 2347,//Xian 1980 Gauss-Kruger zone 22 North (adds 1,000,000 meter offset)
		Xian_1980_GK_Zone_23N = 2348,//Xian 1980 Gauss-Kruger zone 23 North (adds 1,000,000 meter offset)
		
		/// <summary>
		/// North codes are 32600 + zone, with central meridian = 6 × zone − 183 (zone 50 → 117,
		/// zone 1 → -177).
		/// </summary>
		WGS_1984_UTM_Zone_1N = 32601,//Northern Hemisphere (N), Zone 1, Meridian -177
		WGS_1984_UTM_Zone_2N = 32602,//Northern Hemisphere (N), Zone 2, Meridian -171
		WGS_1984_UTM_Zone_3N = 32603,//Northern Hemisphere (N), Zone 3, Meridian -165
		WGS_1984_UTM_Zone_4N = 32604,//Northern Hemisphere (N), Zone 4, Meridian -159
		WGS_1984_UTM_Zone_5N = 32605,//Northern Hemisphere (N), Zone 5, Meridian -153
		WGS_1984_UTM_Zone_6N = 32606,//Northern Hemisphere (N), Zone 6, Meridian -147
		WGS_1984_UTM_Zone_7N = 32607,//Northern Hemisphere (N), Zone 7, Meridian -141
		WGS_1984_UTM_Zone_8N = 32608,//Northern Hemisphere (N), Zone 8, Meridian -135
		WGS_1984_UTM_Zone_9N = 32609,//Northern Hemisphere (N), Zone 9, Meridian -129
		WGS_1984_UTM_Zone_10N = 32610,//Northern Hemisphere (N), Zone 10, Meridian -123
		WGS_1984_UTM_Zone_11N = 32611,//Northern Hemisphere (N), Zone 11, Meridian -117
		WGS_1984_UTM_Zone_12N = 32612,//Northern Hemisphere (N), Zone 12, Meridian -111
		WGS_1984_UTM_Zone_13N = 32613,//Northern Hemisphere (N), Zone 13, Meridian -105
		WGS_1984_UTM_Zone_14N = 32614,//Northern Hemisphere (N), Zone 14, Meridian -99
		WGS_1984_UTM_Zone_15N = 32615,//Northern Hemisphere (N), Zone 15, Meridian -93
		WGS_1984_UTM_Zone_16N = 32616,//Northern Hemisphere (N), Zone 16, Meridian -87
		WGS_1984_UTM_Zone_17N = 32617,//Northern Hemisphere (N), Zone 17, Meridian -81
		WGS_1984_UTM_Zone_18N = 32618,//Northern Hemisphere (N), Zone 18, Meridian -75
		WGS_1984_UTM_Zone_19N = 32619,//Northern Hemisphere (N), Zone 19, Meridian -69
		WGS_1984_UTM_Zone_20N = 32620,//Northern Hemisphere (N), Zone 20, Meridian -63
		WGS_1984_UTM_Zone_21N = 32621,//Northern Hemisphere (N), Zone 21, Meridian -57
		WGS_1984_UTM_Zone_22N = 32622,//Northern Hemisphere (N), Zone 22, Meridian -51
		WGS_1984_UTM_Zone_23N = 32623,//Northern Hemisphere (N), Zone 23, Meridian -45
		WGS_1984_UTM_Zone_24N = 32624,//Northern Hemisphere (N), Zone 24, Meridian -39
		WGS_1984_UTM_Zone_25N = 32625,//Northern Hemisphere (N), Zone 25, Meridian -33
		WGS_1984_UTM_Zone_26N = 32626,//Northern Hemisphere (N), Zone 26, Meridian -27
		WGS_1984_UTM_Zone_27N = 32627,//Northern Hemisphere (N), Zone 27, Meridian -21
		WGS_1984_UTM_Zone_28N = 32628,//Northern Hemisphere (N), Zone 28, Meridian -15
		WGS_1984_UTM_Zone_29N = 32629,//Northern Hemisphere (N), Zone 29, Meridian -9
		WGS_1984_UTM_Zone_30N = 32630,//Northern Hemisphere (N), Zone 30, Meridian -3
		WGS_1984_UTM_Zone_31N = 32631,//Northern Hemisphere (N), Zone 31, Meridian 3
		WGS_1984_UTM_Zone_32N = 32632,//Northern Hemisphere (N), Zone 32, Meridian 9
		WGS_1984_UTM_Zone_33N = 32633,//Northern Hemisphere (N), Zone 33, Meridian 15
		WGS_1984_UTM_Zone_34N = 32634,//Northern Hemisphere (N), Zone 34, Meridian 21
		WGS_1984_UTM_Zone_35N = 32635,//Northern Hemisphere (N), Zone 35, Meridian 27
		WGS_1984_UTM_Zone_36N = 32636,//Northern Hemisphere (N), Zone 36, Meridian 33
		WGS_1984_UTM_Zone_37N = 32637,//Northern Hemisphere (N), Zone 37, Meridian 39
		WGS_1984_UTM_Zone_38N = 32638,//Northern Hemisphere (N), Zone 38, Meridian 45
		WGS_1984_UTM_Zone_39N = 32639,//Northern Hemisphere (N), Zone 39, Meridian 51
		WGS_1984_UTM_Zone_40N = 32640,//Northern Hemisphere (N), Zone 40, Meridian 57
		WGS_1984_UTM_Zone_41N = 32641,//Northern Hemisphere (N), Zone 41, Meridian 63
		WGS_1984_UTM_Zone_42N = 32642,//Northern Hemisphere (N), Zone 42, Meridian 69
		WGS_1984_UTM_Zone_43N = 32643,//Northern Hemisphere (N), Zone 43, Meridian 75
		WGS_1984_UTM_Zone_44N = 32644,//Northern Hemisphere (N), Zone 44, Meridian 81
		WGS_1984_UTM_Zone_45N = 32645,//Northern Hemisphere (N), Zone 45, Meridian 87
		WGS_1984_UTM_Zone_46N = 32646,//Northern Hemisphere (N), Zone 46, Meridian 93
		WGS_1984_UTM_Zone_47N = 32647,//Northern Hemisphere (N), Zone 47, Meridian 99
		WGS_1984_UTM_Zone_48N = 32648,//Northern Hemisphere (N), Zone 48, Meridian 105
		WGS_1984_UTM_Zone_49N = 32649,//Northern Hemisphere (N), Zone 49, Meridian 111
		WGS_1984_UTM_Zone_50N = 32650,//Northern Hemisphere (N), Zone 50, Meridian 117
		WGS_1984_UTM_Zone_51N = 32651,//Northern Hemisphere (N), Zone 51, Meridian 123
		WGS_1984_UTM_Zone_52N = 32652,//Northern Hemisphere (N), Zone 52, Meridian 129
		WGS_1984_UTM_Zone_53N = 32653,//Northern Hemisphere (N), Zone 53, Meridian 135
		WGS_1984_UTM_Zone_54N = 32654,//Northern Hemisphere (N), Zone 54, Meridian 141
		WGS_1984_UTM_Zone_55N = 32655,//Northern Hemisphere (N), Zone 55, Meridian 147
		WGS_1984_UTM_Zone_56N = 32656,//Northern Hemisphere (N), Zone 56, Meridian 153
		WGS_1984_UTM_Zone_57N = 32657,//Northern Hemisphere (N), Zone 57, Meridian 159
		WGS_1984_UTM_Zone_58N = 32658,//Northern Hemisphere (N), Zone 58, Meridian 165
		WGS_1984_UTM_Zone_59N = 32659,//Northern Hemisphere (N), Zone 59, Meridian 171
		WGS_1984_UTM_Zone_60N = 32660,//Northern Hemisphere (N), Zone 60, Meridian 177
		
		/// <summary>
		/// South codes are 32700 + zone, with the same meridian as the north zone of equal number.
		/// </summary>
		WGS_1984_UTM_Zone_1S = 32701,//Southern Hemisphere (S), Zone 1, Meridian -177
		WGS_1984_UTM_Zone_2S = 32702,//Southern Hemisphere (S), Zone 2, Meridian -171
		WGS_1984_UTM_Zone_3S = 32703,//Southern Hemisphere (S), Zone 3, Meridian -165
		WGS_1984_UTM_Zone_4S = 32704,//Southern Hemisphere (S), Zone 4, Meridian -159
		WGS_1984_UTM_Zone_5S = 32705,//Southern Hemisphere (S), Zone 5, Meridian -153
		WGS_1984_UTM_Zone_6S = 32706,//Southern Hemisphere (S), Zone 6, Meridian -147
		WGS_1984_UTM_Zone_7S = 32707,//Southern Hemisphere (S), Zone 7, Meridian -141
		WGS_1984_UTM_Zone_8S = 32708,//Southern Hemisphere (S), Zone 8, Meridian -135
		WGS_1984_UTM_Zone_9S = 32709,//Southern Hemisphere (S), Zone 9, Meridian -129
		WGS_1984_UTM_Zone_10S = 32710,//Southern Hemisphere (S), Zone 10, Meridian -123
		WGS_1984_UTM_Zone_11S = 32711,//Southern Hemisphere (S), Zone 11, Meridian -117
		WGS_1984_UTM_Zone_12S = 32712,//Southern Hemisphere (S), Zone 12, Meridian -111
		WGS_1984_UTM_Zone_13S = 32713,//Southern Hemisphere (S), Zone 13, Meridian -105
		WGS_1984_UTM_Zone_14S = 32714,//Southern Hemisphere (S), Zone 14, Meridian -99
		WGS_1984_UTM_Zone_15S = 32715,//Southern Hemisphere (S), Zone 15, Meridian -93
		WGS_1984_UTM_Zone_16S = 32716,//Southern Hemisphere (S), Zone 16, Meridian -87
		WGS_1984_UTM_Zone_17S = 32717,//Southern Hemisphere (S), Zone 17, Meridian -81
		WGS_1984_UTM_Zone_18S = 32718,//Southern Hemisphere (S), Zone 18, Meridian -75
		WGS_1984_UTM_Zone_19S = 32719,//Southern Hemisphere (S), Zone 19, Meridian -69
		WGS_1984_UTM_Zone_20S = 32720,//Southern Hemisphere (S), Zone 20, Meridian -63
		WGS_1984_UTM_Zone_21S = 32721,//Southern Hemisphere (S), Zone 21, Meridian -57
		WGS_1984_UTM_Zone_22S = 32722,//Southern Hemisphere (S), Zone 22, Meridian -51
		WGS_1984_UTM_Zone_23S = 32723,//Southern Hemisphere (S), Zone 23, Meridian -45
		WGS_1984_UTM_Zone_24S = 32724,//Southern Hemisphere (S), Zone 24, Meridian -39
		WGS_1984_UTM_Zone_25S = 32725,//Southern Hemisphere (S), Zone 25, Meridian -33
		WGS_1984_UTM_Zone_26S = 32726,//Southern Hemisphere (S), Zone 26, Meridian -27
		WGS_1984_UTM_Zone_27S = 32727,//Southern Hemisphere (S), Zone 27, Meridian -21
		WGS_1984_UTM_Zone_28S = 32728,//Southern Hemisphere (S), Zone 28, Meridian -15
		WGS_1984_UTM_Zone_29S = 32729,//Southern Hemisphere (S), Zone 29, Meridian -9
		WGS_1984_UTM_Zone_30S = 32730,//Southern Hemisphere (S), Zone 30, Meridian -3
		WGS_1984_UTM_Zone_31S = 32731,//Southern Hemisphere (S), Zone 31, Meridian 3
		WGS_1984_UTM_Zone_32S = 32732,//Southern Hemisphere (S), Zone 32, Meridian 9
		WGS_1984_UTM_Zone_33S = 32733,//Southern Hemisphere (S), Zone 33, Meridian 15
		WGS_1984_UTM_Zone_34S = 32734,//Southern Hemisphere (S), Zone 34, Meridian 21
		WGS_1984_UTM_Zone_35S = 32735,//Southern Hemisphere (S), Zone 35, Meridian 27
		WGS_1984_UTM_Zone_36S = 32736,//Southern Hemisphere (S), Zone 36, Meridian 33
		WGS_1984_UTM_Zone_37S = 32737,//Southern Hemisphere (S), Zone 37, Meridian 39
		WGS_1984_UTM_Zone_38S = 32738,//Southern Hemisphere (S), Zone 38, Meridian 45
		WGS_1984_UTM_Zone_39S = 32739,//Southern Hemisphere (S), Zone 39, Meridian 51
		WGS_1984_UTM_Zone_40S = 32740,//Southern Hemisphere (S), Zone 40, Meridian 57
		WGS_1984_UTM_Zone_41S = 32741,//Southern Hemisphere (S), Zone 41, Meridian 63
		WGS_1984_UTM_Zone_42S = 32742,//Southern Hemisphere (S), Zone 42, Meridian 69
		WGS_1984_UTM_Zone_43S = 32743,//Southern Hemisphere (S), Zone 43, Meridian 75
		WGS_1984_UTM_Zone_44S = 32744,//Southern Hemisphere (S), Zone 44, Meridian 81
		WGS_1984_UTM_Zone_45S = 32745,//Southern Hemisphere (S), Zone 45, Meridian 87
		WGS_1984_UTM_Zone_46S = 32746,//Southern Hemisphere (S), Zone 46, Meridian 93
		WGS_1984_UTM_Zone_47S = 32747,//Southern Hemisphere (S), Zone 47, Meridian 99
		WGS_1984_UTM_Zone_48S = 32748,//Southern Hemisphere (S), Zone 48, Meridian 105
		WGS_1984_UTM_Zone_49S = 32749,//Southern Hemisphere (S), Zone 49, Meridian 111
		WGS_1984_UTM_Zone_50S = 32750,//Southern Hemisphere (S), Zone 50, Meridian 117
		WGS_1984_UTM_Zone_51S = 32751,//Southern Hemisphere (S), Zone 51, Meridian 123
		WGS_1984_UTM_Zone_52S = 32752,//Southern Hemisphere (S), Zone 52, Meridian 129
		WGS_1984_UTM_Zone_53S = 32753,//Southern Hemisphere (S), Zone 53, Meridian 135
		WGS_1984_UTM_Zone_54S = 32754,//Southern Hemisphere (S), Zone 54, Meridian 141
		WGS_1984_UTM_Zone_55S = 32755,//Southern Hemisphere (S), Zone 55, Meridian 147
		WGS_1984_UTM_Zone_56S = 32756,//Southern Hemisphere (S), Zone 56, Meridian 153
		WGS_1984_UTM_Zone_57S = 32757,//Southern Hemisphere (S), Zone 57, Meridian 159
		WGS_1984_UTM_Zone_58S = 32758,//Southern Hemisphere (S), Zone 58, Meridian 165
		WGS_1984_UTM_Zone_59S = 32759,//Southern Hemisphere (S), Zone 59, Meridian 171
		WGS_1984_UTM_Zone_60S = 32760,//Southern Hemisphere (S), Zone 60, Meridian 177

		// Beijing 54 3-Degree Gauss-Kruger definitions
		Beijing_1954_3_DEGREE_GK_Zone_25 = 2401  , // Beijing_1954_3_DEGREE_GK_Zone_25
		/// <summary>
		/// Three-degree zones have central meridian = 3 × zone, so zone 25 → 75E and zone 45 →
		/// 135E. This block is 2376 + zone (25 → 2401, 45 → 2421).
		/// </summary>
		Beijing_1954_3_DEGREE_GK_Zone_26 = 2402  , // Beijing_1954_3_DEGREE_GK_Zone_26
		Beijing_1954_3_DEGREE_GK_Zone_27 = 2403  , // Beijing_1954_3_DEGREE_GK_Zone_27
		Beijing_1954_3_DEGREE_GK_Zone_28 = 2404  , // Beijing_1954_3_DEGREE_GK_Zone_28
		Beijing_1954_3_DEGREE_GK_Zone_29 = 2405  , // Beijing_1954_3_DEGREE_GK_Zone_29
		Beijing_1954_3_DEGREE_GK_Zone_30 = 2406  , // Beijing_1954_3_DEGREE_GK_Zone_30
		Beijing_1954_3_DEGREE_GK_Zone_31 = 2407  , // Beijing_1954_3_DEGREE_GK_Zone_31
		Beijing_1954_3_DEGREE_GK_Zone_32 = 2408  , // Beijing_1954_3_DEGREE_GK_Zone_32
		Beijing_1954_3_DEGREE_GK_Zone_33 = 2409  , // Beijing_1954_3_DEGREE_GK_Zone_33
		Beijing_1954_3_DEGREE_GK_Zone_34 = 2410  , // Beijing_1954_3_DEGREE_GK_Zone_34
		Beijing_1954_3_DEGREE_GK_Zone_35 = 2411  , // Beijing_1954_3_DEGREE_GK_Zone_35
		Beijing_1954_3_DEGREE_GK_Zone_36 = 2412  , // Beijing_1954_3_DEGREE_GK_Zone_36
		Beijing_1954_3_DEGREE_GK_Zone_37 = 2413  , // Beijing_1954_3_DEGREE_GK_Zone_37
		Beijing_1954_3_DEGREE_GK_Zone_38 = 2414  , // Beijing_1954_3_DEGREE_GK_Zone_38
		Beijing_1954_3_DEGREE_GK_Zone_39 = 2415  , // Beijing_1954_3_DEGREE_GK_Zone_39
		Beijing_1954_3_DEGREE_GK_Zone_40 = 2416  , // Beijing_1954_3_DEGREE_GK_Zone_40
		Beijing_1954_3_DEGREE_GK_Zone_41 = 2417  , // Beijing_1954_3_DEGREE_GK_Zone_41
		Beijing_1954_3_DEGREE_GK_Zone_42 = 2418  , // Beijing_1954_3_DEGREE_GK_Zone_42
		Beijing_1954_3_DEGREE_GK_Zone_43 = 2419  , // Beijing_1954_3_DEGREE_GK_Zone_43
		Beijing_1954_3_DEGREE_GK_Zone_44 = 2420  , // Beijing_1954_3_DEGREE_GK_Zone_44
		Beijing_1954_3_DEGREE_GK_Zone_45 = 2421  , // Beijing_1954_3_DEGREE_GK_Zone_45
		//Northern Hemisphere (N) definitions 
		Beijing_1954_3_DEGREE_GK_Zone_25N = 2422 ,// Northern Hemisphere (N) definitions 
		/// <summary>
		/// N forms are 2397 + zone (25 → 2422, 45 → 2442).
		/// </summary>
		Beijing_1954_3_DEGREE_GK_Zone_26N = 2423 ,
		Beijing_1954_3_DEGREE_GK_Zone_27N = 2424 ,
		Beijing_1954_3_DEGREE_GK_Zone_28N = 2425 ,
		Beijing_1954_3_DEGREE_GK_Zone_29N = 2426 ,
		Beijing_1954_3_DEGREE_GK_Zone_30N = 2427 ,
		Beijing_1954_3_DEGREE_GK_Zone_31N = 2428 ,
		Beijing_1954_3_DEGREE_GK_Zone_32N = 2429 ,
		Beijing_1954_3_DEGREE_GK_Zone_33N = 2430 ,
		Beijing_1954_3_DEGREE_GK_Zone_34N = 2431 ,
		Beijing_1954_3_DEGREE_GK_Zone_35N = 2432 ,
		Beijing_1954_3_DEGREE_GK_Zone_36N = 2433 ,
		Beijing_1954_3_DEGREE_GK_Zone_37N = 2434 ,
		Beijing_1954_3_DEGREE_GK_Zone_38N = 2435 ,
		Beijing_1954_3_DEGREE_GK_Zone_39N = 2436 ,
		Beijing_1954_3_DEGREE_GK_Zone_40N = 2437 ,
		Beijing_1954_3_DEGREE_GK_Zone_41N = 2438 ,
		Beijing_1954_3_DEGREE_GK_Zone_42N = 2439 ,
		Beijing_1954_3_DEGREE_GK_Zone_43N = 2440 ,
		Beijing_1954_3_DEGREE_GK_Zone_44N = 2441 ,
		Beijing_1954_3_DEGREE_GK_Zone_45N = 2442 ,
		//China 2000 GK definitions
		China_2000_GK_Zone_13 = 21513 , // China 2000 GK definitions
		/// <summary>
		/// China 2000 six-degree zones are 21500 + zone (13 → 21513), the Beijing 1954 layout
		/// shifted up by 100.
		/// </summary>
		China_2000_GK_Zone_14 = 21514 ,
		China_2000_GK_Zone_15 = 21515 ,
		China_2000_GK_Zone_16 = 21516 ,
		China_2000_GK_Zone_17 = 21517 ,
		China_2000_GK_Zone_18 = 21518 ,
		China_2000_GK_Zone_19 = 21519 ,
		China_2000_GK_Zone_20 = 21520 ,
		China_2000_GK_Zone_21 = 21521 ,
		China_2000_GK_Zone_22 = 21522 ,
		China_2000_GK_Zone_23 = 21523 ,
		//China 2000 GK Northern Hemisphere (N) definitions 
		China_2000_GK_Zone_13N = 21573 , // China 2000 GK Northern Hemisphere (N) definitions 
		/// <summary>
		/// N forms are 21560 + zone (13 → 21573), the same gap of 60 as in the Beijing block.
		/// </summary>
		China_2000_GK_Zone_14N = 21574 ,
		China_2000_GK_Zone_15N = 21575 ,
		China_2000_GK_Zone_16N = 21576 ,
		China_2000_GK_Zone_17N = 21577 ,
		China_2000_GK_Zone_18N = 21578 ,
		China_2000_GK_Zone_19N = 21579 ,
		China_2000_GK_Zone_20N = 21580 ,
		China_2000_GK_Zone_21N = 21581 ,
		China_2000_GK_Zone_22N = 21582 ,
		China_2000_GK_Zone_23N = 21583 ,
		
		// China 2000 introduced 3-Degree Gauss-Kruger  definitions 
		China_2000_3_DEGREE_GK_Zone_25 = 21625 , // China 2000 introduced 3-Degree Gauss-Kruger  definitions 
		/// <summary>
		/// China 2000 three-degree zones are 21600 + zone (25 → 21625, 45 → 21645).
		/// </summary>
		China_2000_3_DEGREE_GK_Zone_26 = 21626 ,
		China_2000_3_DEGREE_GK_Zone_27 = 21627 ,
		China_2000_3_DEGREE_GK_Zone_28 = 21628 ,
		China_2000_3_DEGREE_GK_Zone_29 = 21629 ,
		China_2000_3_DEGREE_GK_Zone_30 = 21630 ,
		China_2000_3_DEGREE_GK_Zone_31 = 21631 ,
		China_2000_3_DEGREE_GK_Zone_32 = 21632 ,
		China_2000_3_DEGREE_GK_Zone_33 = 21633 ,
		China_2000_3_DEGREE_GK_Zone_34 = 21634 ,
		China_2000_3_DEGREE_GK_Zone_35 = 21635 ,
		China_2000_3_DEGREE_GK_Zone_36 = 21636 ,
		China_2000_3_DEGREE_GK_Zone_37 = 21637 ,
		China_2000_3_DEGREE_GK_Zone_38 = 21638 ,
		China_2000_3_DEGREE_GK_Zone_39 = 21639 ,
		China_2000_3_DEGREE_GK_Zone_40 = 21640 ,
		China_2000_3_DEGREE_GK_Zone_41 = 21641 ,
		China_2000_3_DEGREE_GK_Zone_42 = 21642 ,
		China_2000_3_DEGREE_GK_Zone_43 = 21643 ,
		China_2000_3_DEGREE_GK_Zone_44 = 21644 ,
		China_2000_3_DEGREE_GK_Zone_45 = 21645 ,
		// China 2000 Northern Hemisphere (N) definitions 
		China_2000_3_DEGREE_GK_Zone_25N = 21675 , // China 2000 Northern Hemisphere (N) definitions 
		/// <summary>
		/// N forms are 21650 + zone (25 → 21675). This offset of 50 differs from the 21 used in the
		/// Beijing and Xian three-degree blocks, so zone arithmetic needs a per-block base.
		/// </summary>
		China_2000_3_DEGREE_GK_Zone_26N = 21676 ,
		China_2000_3_DEGREE_GK_Zone_27N = 21677 ,
		China_2000_3_DEGREE_GK_Zone_28N = 21678 ,
		China_2000_3_DEGREE_GK_Zone_29N = 21679 ,
		China_2000_3_DEGREE_GK_Zone_30N = 21680 ,
		China_2000_3_DEGREE_GK_Zone_31N = 21681 ,
		China_2000_3_DEGREE_GK_Zone_32N = 21682 ,
		China_2000_3_DEGREE_GK_Zone_33N = 21683 ,
		China_2000_3_DEGREE_GK_Zone_34N = 21684 ,
		China_2000_3_DEGREE_GK_Zone_35N = 21685 ,
		China_2000_3_DEGREE_GK_Zone_36N = 21686 ,
		China_2000_3_DEGREE_GK_Zone_37N = 21687 ,
		China_2000_3_DEGREE_GK_Zone_38N = 21688 ,
		China_2000_3_DEGREE_GK_Zone_39N = 21689 ,
		China_2000_3_DEGREE_GK_Zone_40N = 21690 ,
		China_2000_3_DEGREE_GK_Zone_41N = 21691 ,
		China_2000_3_DEGREE_GK_Zone_42N = 21692 ,
		China_2000_3_DEGREE_GK_Zone_43N = 21693 ,
		China_2000_3_DEGREE_GK_Zone_44N = 21694 ,
		China_2000_3_DEGREE_GK_Zone_45N = 21695 ,
		
		// Xian 1980 3-Degree Gauss-Kruger (CM 111E) definitions
		Xian_1980_3_DEGREE_GK_Zone_25 = 2349 , // Xian 1980 3-Degree Gauss-Kruger (CM 111E) definitions
		/// <summary>
		/// Xian three-degree zones are 2324 + zone (25 → 2349, 45 → 2369).
		/// </summary>
		Xian_1980_3_DEGREE_GK_Zone_26 = 2350 ,
		Xian_1980_3_DEGREE_GK_Zone_27 = 2351 ,
		Xian_1980_3_DEGREE_GK_Zone_28 = 2352 ,
		Xian_1980_3_DEGREE_GK_Zone_29 = 2353 ,
		Xian_1980_3_DEGREE_GK_Zone_30 = 2354 ,
		Xian_1980_3_DEGREE_GK_Zone_31 = 2355 ,
		Xian_1980_3_DEGREE_GK_Zone_32 = 2356 ,
		Xian_1980_3_DEGREE_GK_Zone_33 = 2357 ,
		Xian_1980_3_DEGREE_GK_Zone_34 = 2358 ,
		Xian_1980_3_DEGREE_GK_Zone_35 = 2359 ,
		Xian_1980_3_DEGREE_GK_Zone_36 = 2360 ,
		Xian_1980_3_DEGREE_GK_Zone_37 = 2361 ,
		Xian_1980_3_DEGREE_GK_Zone_38 = 2362 ,
		Xian_1980_3_DEGREE_GK_Zone_39 = 2363 ,
		Xian_1980_3_DEGREE_GK_Zone_40 = 2364 ,
		Xian_1980_3_DEGREE_GK_Zone_41 = 2365 ,
		Xian_1980_3_DEGREE_GK_Zone_42 = 2366 ,
		Xian_1980_3_DEGREE_GK_Zone_43 = 2367 ,
		Xian_1980_3_DEGREE_GK_Zone_44 = 2368 ,
		Xian_1980_3_DEGREE_GK_Zone_45 = 2369 ,
		//Xian 1980 3-Degree GK North Hemisphere definitions
		Xian_1980_3_DEGREE_GK_Zone_25N = 2370 , //Xian 1980 3-Degree GK North Hemisphere definitions
		/// <summary>
		/// N forms are 2345 + zone (25 → 2370, 45 → 2390).
		/// </summary>
		Xian_1980_3_DEGREE_GK_Zone_26N = 2371 ,
		Xian_1980_3_DEGREE_GK_Zone_27N = 2372 ,
		Xian_1980_3_DEGREE_GK_Zone_28N = 2373 ,
		Xian_1980_3_DEGREE_GK_Zone_29N = 2374 ,
		Xian_1980_3_DEGREE_GK_Zone_30N = 2375 ,
		Xian_1980_3_DEGREE_GK_Zone_31N = 2376 ,
		Xian_1980_3_DEGREE_GK_Zone_32N = 2377 ,
		Xian_1980_3_DEGREE_GK_Zone_33N = 2378 ,
		Xian_1980_3_DEGREE_GK_Zone_34N = 2379 ,
		Xian_1980_3_DEGREE_GK_Zone_35N = 2380 ,
		Xian_1980_3_DEGREE_GK_Zone_36N = 2381 ,
		Xian_1980_3_DEGREE_GK_Zone_37N = 2382 ,
		Xian_1980_3_DEGREE_GK_Zone_38N = 2383 ,
		Xian_1980_3_DEGREE_GK_Zone_39N = 2384 ,
		Xian_1980_3_DEGREE_GK_Zone_40N = 2385 ,
		Xian_1980_3_DEGREE_GK_Zone_41N = 2386 ,
		Xian_1980_3_DEGREE_GK_Zone_42N = 2387 ,
		Xian_1980_3_DEGREE_GK_Zone_43N = 2388 ,
		Xian_1980_3_DEGREE_GK_Zone_44N = 2389 ,
		Xian_1980_3_DEGREE_GK_Zone_45N = 2390 ,

		//Taiwan TWD-97
		TWD_97_Zone_119 = 3825,	// TWD-97 / TM2 zone 119
		/// <summary>
		/// These two zones are numbered 119 and 121 rather than 1 to 60 or 13 to 45, so the
		/// per-zone arithmetic used above does not apply to them.
		/// </summary>
		TWD_97_Zone_121 = 3826  // TWD-97 / TM2 zone 121
	};
	/// <summary>
	/// Distance is 15, not 3, so the values are not a dense 0..n range and cannot index an array
	/// directly. General is 0 and so the default.
	/// </summary>
	public enum QueryType
	{
		General = 0,
		Bounds = 1,
		IDs = 2,
		Distance = 15
	}
	/// <summary>
	/// GPSPoint is 0, so an unset PointType reads as a GPS point.
	/// </summary>
	public enum PointType
	{
		GPSPoint = 0,
		DrawPoint = 1,
	}
	#endregion
	#region structs
	/// <summary>
	/// This is a value type, so assignment copies all ten doubles and changing a copy leaves the
	/// source as it was. A default instance has every field 0, ScaleFactor included, so set each
	/// value the chosen projection uses.
	/// </summary>
	public struct PrjParams
	{
		public double FalseEasting;
		public double FalseNorthing;
		public double CentralMeridian;
		public double CentralParallel;
		public double StandardParallel1;
		public double StandardParallel2;
		public double ScaleFactor;
		public double Azimuth;
		public double FirstPointLongitude;
		public double SecondPointLongitude;
	}
	#endregion
}
