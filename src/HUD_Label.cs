/*
 * Draws numbers, clock-style times and level times as glyphs cut from star_texture, a
 * 256-pixel-square atlas whose source rects sit in the parallel px, py, w and h arrays. When
 * centring is asked for, a string is measured first. Its glyphs are then drawn one by one, with x
 * advancing by each glyph's scaled width. GetCharId maps a one-character string to an index, and
 * DrawImage turns the pixel rect into texture coordinates for GUI.DrawTextureWithTexCoords, which
 * only works inside OnGUI.
 */
using UnityEngine;

public class HUD_Label : MonoBehaviour {
	public Texture2D star_texture;
	
	/// <summary>
	/// Glyph i's source rect in atlas pixels, measured from the top: indices 0 to 9 are the digits
	/// and 10 to 16 are the symbols listed in GetCharId.
	/// </summary>
	private float[] px = new float[] { 52,	99,		134,	0,		40,		87,		127,	0,		42,		90,		137,	0,		176, 176,	201,	225, 225 };
	private float[] py = new float[] { 0,	0,		0,		57,		57,		57,		57,		113,	113,	113,	113,	0,		113, 48,	113,	113, 	0	};
	private float[]	w = new float[] { 47,	35,		40,		39,		49,		38,		47,		41,		44,		47,		39,		51,		25, 49,		24,		27,	29	};
	private float[]	h = new float[] { 56,	56,		56,		56,		56,		55,		56,		56,		56,		56,		56,		56,		56, 65,		56,		65,	56	};
    
    /// <summary>
    /// Every character goes through int.Parse, so str may hold only digits; any other character
    /// throws a FormatException. Returns the total scaled width.
    /// </summary>
    protected int DisplayNumber(string str, int px = 0, int py = 0, float scale = 1, bool center = false, bool verticalCenter = false)
    {
        float x = px;
        float y = py;
        
        float len = 0;
        
        // Calculate len
        foreach(char symbol in str)
        {
            string unicode = char.ConvertFromUtf32(symbol);
            int number = int.Parse(unicode);
            len += w[number]*scale;        
        }

        if(center)
            x -= len / 2f;
        
        foreach(char symbol in str)
        {
            string unicode = char.ConvertFromUtf32(symbol);
            int number = int.Parse(unicode);
            
            // Here py is the centre line and each glyph rises by half its own height, so glyphs of
            // different heights share that centre.
            if(verticalCenter)
                y = py-(h[number]/2)*scale;         

            DrawNumber(number, x, y, scale);
            x += w[number]*scale;
        }
        
        return (int)len;
    }

	protected void DisplayTime(float seconds, int px, int py, float scale, bool hour = false, bool center = false, bool milli = false)
	{
		// With milliseconds the time is rounded to hundredths first, so a fraction that rounds up to
		// a whole second carries into the seconds: 12.996 s shows as 00:13.00.
		if(milli)
			seconds = Mathf.Round(seconds*100)/100;
		// Example: 3725.5 seconds gives hourInt 1, minutes 2 and sec 5, drawn as 01:02:05 with
		// hour set; without hour the hours are dropped, not folded into the minutes.
		int hourInt = Mathf.FloorToInt(seconds/3600);
		int minutes = Mathf.FloorToInt(seconds/60 % 60);
		int sec = Mathf.FloorToInt(seconds % 60);
		// The fraction past whole seconds, in hundredths: 65.25 seconds with milli gives millisec
		// 25 and is drawn as 01:05.25.
		int millisec = (int)(Mathf.Round((seconds-sec-minutes*60-hourInt*60*60)*100)/100*100);
		int x = px;
		int str_len = 0;
		string strTotal = string.Empty;

		if(hour)
		{
			if(hourInt<10)
				strTotal+="0"+hourInt;
			else
				strTotal+=string.Empty+hourInt;
			// hours
			strTotal+=":";
		}

		// minutes
		if(minutes<10)
			strTotal+="0"+minutes;
		else
			strTotal+=string.Empty+minutes;

		// seconds
		strTotal+=":";
		if(sec<10)
			strTotal+="0"+sec;
		else
			strTotal+=string.Empty+sec;

		if(milli)
		{
			string startText;
			// separator
			strTotal+=".";

			if(millisec<10)
				startText="0"+millisec;
			else
				startText=string.Empty+millisec;

			// millisec stays below 100 after the rounding above, so two characters are kept.
			if(startText.Length>2)
				startText = startText.Substring(0, 3);

			strTotal += startText;
		}

		// Calculate len
		if(center)
		{
			foreach(char symbol in strTotal)
			{
				string unicode = char.ConvertFromUtf32(symbol);
				str_len += (int)(w[GetCharId(unicode)]*scale);        
			}
			x -= (int)(str_len / 2f);
		}

		foreach(char symbol in strTotal)
		{
			string unicode = char.ConvertFromUtf32(symbol);
			DrawChar(unicode, x, py, scale);
			x += (int)(w[GetCharId(unicode)]*scale);
		}
	}

	protected void DisplayLevelTime(float seconds, int px, int py, float scale, bool center = false, float zeroNumbers = 3)
	{
		int firstPart = (int)seconds;
		// The fraction is rounded to zeroNumbers digits and keeps its leading zeros: 1.05 gives "1.050s".
		int secondPart = (int)Mathf.Round((seconds-firstPart)*Mathf.Pow(10, zeroNumbers));
		string strTotal = string.Empty + firstPart + "." + secondPart.ToString().PadLeft((int)zeroNumbers, '0') + "s";
		int x = px;
		int str_len = 0;

		// Calculate len
		if(center)
		{
			foreach(char symbol in strTotal)
			{
				string unicode = char.ConvertFromUtf32(symbol);
				str_len += (int)(w[GetCharId(unicode)]*scale);        
			}
			x -= (int)(str_len / 2f);
		}

		foreach(char symbol in strTotal)
		{
			string unicode = char.ConvertFromUtf32(symbol);
			DrawChar(unicode, x, py, scale);
			x += (int)(w[GetCharId(unicode)]*scale);
		}
	}

	protected int DrawChar(string charValue, int x, int y, float scale = 1)
	{
		int id = GetCharId(charValue);
		DrawImage(	x, 
		          	y,
		          	px[id],
		          	py[id],
		          	w[id],
		          	h[id],
		          	scale);
		return (int)(w[id]*scale);
	}

	/// <summary>
	/// Any string not listed, the empty string included, maps to 0 and is drawn and measured as the
	/// 0 glyph.
	/// </summary>
	protected int GetCharId(string charValue)
	{
		int charId = 0;
		if (charValue == "0")
			charId = 0;
		else if (charValue == "1")
			charId = 1;
		else if (charValue == "2")
			charId = 2;
		else if (charValue == "3")
			charId = 3;
		else if (charValue == "4")
			charId = 4;
		else if (charValue == "5")
			charId = 5;
		else if (charValue == "6")
			charId = 6;
		else if (charValue == "7")
			charId = 7;
		else if (charValue == "8")
			charId = 8;
		else if (charValue == "9")
			charId = 9;
		else if (charValue == "+")
			charId = 10;
		else if (charValue == "star")
			charId = 11;
		else if (charValue == ":")
			charId = 12;
		else if (charValue == "clock")
			charId = 13;
		else if (charValue == ".")
			charId = 14;
		else if (charValue == ",")
			charId = 15;
		else if (charValue == "s")
			charId = 16;

		return charId;
	}
    
	protected int DrawNumber(int id, float x, float y, float scale = 1)
	{
		DrawImage(	x, 
		          	y,
		          	px[id],
					py[id],
					w[id],
					h[id],
		          	scale);
        return (int)(w[id]*scale);
	}
	
	private void DrawImage(float px, float py, float tx, float ty, float w, float h, float scale = 1)
	{
        // Pixels become texture coordinates by dividing by 256, with y flipped because texture
        // coordinates start at the bottom: glyph 0 at (52, 0, 47, 56) becomes about (0.203, 0.781,
        // 0.184, 0.219).
        GUI.DrawTextureWithTexCoords(new Rect(px, py, w*scale, h*scale), star_texture, new Rect(tx/256, 1-(h+ty)/256, w/256, h/256));
	}	
}
