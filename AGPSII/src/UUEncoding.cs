/*
 * Converts between bytes and single uuencoded text lines: one length character (count + 32), then
 * groups of four characters, each carrying six bits of a three-byte group, with zero written as a
 * backtick. A line holding only a backtick stands for zero bytes.
 */
using System;

namespace AGPSII
{
	public class UUEncoding
	{
		public static string EncodeLine(byte[] data, int length)
		{
			if(length < 0 || data.Length < length)
				throw new ArgumentException("Invalid length", "data");

			if(length == 0)
				return "`";

			string ret = System.Text.Encoding.ASCII.GetString(new byte[]{(byte)(length + 32)});
			// Rounds up to whole triplets, capped at 45 bytes; e.g. length 4 gives 6, so two
			// groups with two zero pad bytes.
			int padded = (length + 2) / 3 * 3;
            if (padded > 45)
                padded = 45;

			byte[] triplet = new byte[3];
			byte[] quad = new byte[4];

			for(int i = 0; i < padded; i+=3)
			{
				for(int j = 0; j < triplet.Length; j++)
				{
					if(i + j < length)
						triplet[j] = data[i + j];
					else
						triplet[j] = 0;
				}

				quad[0] = (byte)((triplet[0] >> 2) & 0x3F);
				quad[1] = (byte)((triplet[0] << 4 & 0x30) | (triplet[1] >> 4 & 0x0F));
				quad[2] = (byte)((triplet[1] << 2 & 0x3c) | (triplet[2] >> 6 & 0x03));
				quad[3] = (byte)(triplet[2] & 0x3F);
				
				for(int j = 0; j < quad.Length; j++)
				{
					// Zero becomes a backtick (96); DecodeLine subtracts 32 to get 64, whose low
					// six bits are zero, so after masking it still decodes as zero.
					if(quad[j] == 0)
						quad[j] = (byte)'`';
					else
						quad[j] += 32;
				}

				ret += System.Text.Encoding.ASCII.GetString(quad);
			}

			return ret;
		}

		public static byte[] DecodeLine(string line)
		{
			if(line == string.Empty)
				throw new ArgumentException("Line was empty", "line");

			if(line == "`")
				return new byte[0];
			
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes(line);
			
			// The first character minus 32 is the byte count; each pass reads four characters and
			// writes only the bytes below that count.
			byte[] data = new byte[bytes[0] - 32];

			int bytePos = 1;
			for(int i = 0; i < data.Length; i+=3)
			{
				data[i] = (byte)(((bytes[bytePos] - 32) << 2 & 0xFC) | ((bytes[bytePos+1] - 32) >> 4 & 0x3));
				if(i + 1 < data.Length)
					data[i+1] = (byte)(((bytes[bytePos + 1] - 32) << 4 & 0xF0) | ((bytes[bytePos + 2] - 32) >>2 & 0xF));
				if(i + 2 < data.Length)
					data[i+2] = (byte)(((bytes[bytePos + 2] - 32) << 6 & 0xC0) | ((bytes[bytePos + 3] - 32) & 0x3F));

				bytePos += 4;
			}
			
			return data;
		}

	}
}
