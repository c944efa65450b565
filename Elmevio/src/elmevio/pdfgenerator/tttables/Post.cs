/*
 * Derives a font's italic angle in degrees and its fixed-pitch flag from raw 'post' table bytes.
 * Without those bytes it computes the angle from the caret slope and treats the font as
 * proportional.
 */
namespace elmevio.pdfgenerator.tttables
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	using zalvoza.ocean.common;
	
	public class Post
	{
		private const double ITALIC_ANGLE_FACTOR = 65536.0;
		
		private readonly double italicAngle;
		private readonly bool isFixedPitch;
		
		public Post(sbyte[] contents, int caretSlopeRise, int caretSlopeRun)
		{
			if (contents == null)
			{
				isFixedPitch = false;
				// A caret rising straight up (run 0) gives 0 degrees. Rise 1000 with run 200 gives
				// about -11.3, so a slant to the right comes out negative.
				italicAngle = - java.lang.Math.atan2(caretSlopeRun, caretSlopeRise) * 180 / System.Math.PI;
			}
			else
			{
				RandomAccessArrayReader reader = new RandomAccessArrayReader(contents);
				reader.seek(4);
				int ia = reader.readShort();
				// The fraction half is masked so that it is read unsigned, e.g. a stored 0x8000
				// counts as 32768, adding 0.5.
				int ib = reader.readShort() & 0xFFFF;
				// The angle is a 16.16 fixed value; the fraction is divided by 65536 here, e.g. ia
				// -12, ib 0 gives -12.0.
				italicAngle = ib / ITALIC_ANGLE_FACTOR + ia;
				// Skips the four bytes between the angle and the fixed-pitch field.
				reader.skipBytes(4);
				int fixedPitchTmp = reader.readInt();
				// Only the exact value 1 counts as fixed pitch.
				isFixedPitch = fixedPitchTmp == 1;
			}
		}
		
		
		public virtual double getItalicAngle()
		{
			double result = italicAngle;
			return result;
		}
		
		public virtual bool getIsFixedPitch()
		{
			bool result = isFixedPitch;
			return result;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object t = base.MemberwiseClone();
			return t;
		}
		
		public override System.String ToString()
		{
			System.String s = ObjectImpl.jloToString(this);
			return s;
		}
	}
}
