/*
 * Compression level and direction; each level has two names sharing one value, e.g. DEFAULT and
 * LEVEL6_DEFAULT are both 6.
 */
namespace Ionic.Zlib
{
	internal enum CompressionLevel
	{
		NONE = 0,
		LEVEL0_NONE = 0,
		BEST_SPEED = 1,
		LEVEL1_BEST_SPEED = 1,
		LEVEL2 = 2,
		LEVEL3 = 3,
		LEVEL4 = 4,
		LEVEL5 = 5,
		DEFAULT = 6,
		LEVEL6_DEFAULT = 6,
		LEVEL7 = 7,
		LEVEL8 = 8,
		BEST_COMPRESSION = 9,
		LEVEL9_BEST_COMPRESSION = 9
	}

	internal enum CompressionMode
	{
		Compress = 0,
		Decompress = 1
	}
}
