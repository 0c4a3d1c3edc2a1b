/*
 * The current palette lives in static colours that other code reads. SetSkin copies one row of
 * `skins` into them, and the static constructor picks skin 1 so the colours are set before first
 * use. Row 0 is null, so skins are numbered from 1. Each row holds twelve values in the order
 * given by the comment above the table.
 */
using UnityEngine;

public class Colors
{
	public static Color red, yellow, blue, green, orange, purple;
	public static Color defaultText1, defaultText2, defaultElements, dialogElements, background, shadow;

	// one palette a skin: red yellow blue green orange purple defaultText1 defaultText2 defaultElements dialogElements background shadow
	static readonly uint[][] skins = new uint[][] {
		null,
		new uint[] { 0xE74C3C, 0xF1C40F, 0x3498DB, 0x2ECC71, 0xE67E22, 0x9B59B6, 0x34495E, 0x7F8C8D, 0x95A5A6, 0x3498DB, 0xFFFFFF, 0xD5D8DC },
		new uint[] { 0xFF5252, 0xFFD740, 0x448AFF, 0x69F0AE, 0xFFAB40, 0xE040FB, 0xFFFFFF, 0xB0BEC5, 0xCFD8DC, 0x448AFF, 0x263238, 0x11171A },
		new uint[] { 0xF4A6A6, 0xF9E79F, 0xAED6F1, 0xA9DFBF, 0xF5CBA7, 0xD7BDE2, 0x5D6D7E, 0x85929E, 0xABB2B9, 0xAED6F1, 0xFDF2E9, 0xE5D3C5 },
		new uint[] { 0xC0392B, 0xD4AC0D, 0x2471A3, 0x229954, 0xCA6F1E, 0x7D3C98, 0x4A235A, 0x6C3483, 0x884EA0, 0x2471A3, 0xF5EEF8, 0xD2B4DE },
	};

	static Colors()
	{
		SetSkin(1);
	}

	public static void SetSkin(int skin)
	{
		uint[] p = skins[skin];
		red = rgb(p[0]); yellow = rgb(p[1]); blue = rgb(p[2]); green = rgb(p[3]); orange = rgb(p[4]); purple = rgb(p[5]);
		defaultText1 = rgb(p[6]); defaultText2 = rgb(p[7]); defaultElements = rgb(p[8]); dialogElements = rgb(p[9]);
		background = rgb(p[10]); shadow = rgb(p[11]);
	}

	static Color rgb(uint c)
	{
		// Each 0xRRGGBB value is split into bytes over 255, so 0xFF8000 gives (1, 0.502, 0) with
		// full alpha.
		return new Color(((c >> 16) & 0xFF) / 255f, ((c >> 8) & 0xFF) / 255f, (c & 0xFF) / 255f);
	}
}
