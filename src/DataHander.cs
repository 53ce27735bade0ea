/*
 * Wraps each request as JSON {cmd, data, sn}, leaving data out when it is null, with sn taken from
 * MagicTool.GetCurrentTime(false). Socket payloads are encrypted after encoding and decrypted
 * before parsing. The HTTP path sends and parses plain JSON text, prefixed with "data=" when
 * sending.
 */
using LitJson;

using System;

public class DataHander
{
	const int GROUP_LENGTH = 11;
	
	public DataHander() {
	}

	private static byte[] PASSWORD_BYTES = EncodingTool.GetByteData ("REPLACE_WITH_KEY");
	private static int PASSWORD_LENGTH = PASSWORD_BYTES.Length;

	public JsonData HandleReceiveData(byte[] bytes)
	{
		byte[] finalData = decrypt(bytes);
		JsonData jsonExpr = LitJson.JsonMapper.ToObject(EncodingTool.GetString(finalData));
		return jsonExpr;
	}

	public byte[] HandleSendData(int cmd, JsonData jsonData)
	{
		
		JsonData exp = new JsonData();
		exp["cmd"] = cmd;
		if (jsonData != null) {
			exp["data"] = jsonData;
		}
		exp ["sn"] = getSN ();
		byte[] data = EncodingTool.GetByteData (LitJson.JsonMapper.ToJson(exp));
		return encrypt (data);
	}

	public string HandleSendDataHTTP(int cmd, JsonData jsonData)
	{
		
		JsonData exp = new JsonData();
		exp["cmd"] = cmd;
		if (jsonData != null) {
			exp["data"] = jsonData;
		}
		exp ["sn"] = getSN ();
		return "data="+LitJson.JsonMapper.ToJson(exp);
	}

	public JsonData HandleReceiveData(string strData){
		JsonData jsonExpr = LitJson.JsonMapper.ToObject (strData);
		return jsonExpr;
	}

	private static long getSN(){
		return MagicTool.GetCurrentTime(false);
	}

	/// <summary>
	/// XORs each byte with the key bytes, cycling by j % PASSWORD_LENGTH. Then, in every 11-byte
	/// group, it adds offsets to six index pairs and swaps each pair, working in place.
	/// </summary>
	private static byte[] encrypt (byte[] bytes) {
		
		int length = bytes.Length;
		for (int j = 0; j < length; j++) {
			bytes [j] ^= PASSWORD_BYTES [j % PASSWORD_LENGTH];
		}
		// For example, 25 bytes give Math.Ceiling(25 / 11.0) = 3 groups; in the last group, which
		// starts at 22, only the pair 23 and 24 fits, and exchange skips the others.
		int groupCount = (int)Math.Ceiling (length*1.0 / GROUP_LENGTH);
		for (int j = 0; j < groupCount; j++) {
			int startIndex = j * GROUP_LENGTH;
			exchange (bytes, startIndex, startIndex + 6, 5, -7);
			exchange (bytes, startIndex+1, startIndex + 2, -11, 11+18);
			exchange (bytes, startIndex+3, startIndex + 8, 1, -19);
			exchange (bytes, startIndex+4, startIndex+10, 0, -7);
			exchange (bytes, startIndex+5, startIndex+6, 0, 11+18+30);
			exchange (bytes, startIndex+7, startIndex + 9, -73, 0);
		}
		
		return bytes;
	}
	
	/// <summary>
	/// Undoes encrypt by running the same pairs in reverse order with negated, crossed offsets,
	/// then applying the XOR. The reverse order matters because the pairs 0/6 and 5/6 share index
	/// 6.
	/// </summary>
	public static byte[] decrypt(byte[] bytes) 
	{
		int length = bytes.Length;
		int groupCount = (int)Math.Ceiling (length*1.0 / GROUP_LENGTH);
		for (int j = 0; j < groupCount; j++) {
			int startIndex = j * GROUP_LENGTH;
			exchange (bytes, startIndex+7, startIndex + 9, 0, 73);
			exchange (bytes, startIndex+5, startIndex+6, -(11+18+30), 0);
			exchange (bytes, startIndex+4, startIndex+10, 7, 0);
			exchange (bytes, startIndex+3, startIndex + 8, 19, -1);
			exchange (bytes, startIndex+1, startIndex + 2, -(11+18), GROUP_LENGTH);
			exchange (bytes, startIndex, startIndex + 6, 7, -5);
		}
		
		for (int j = 0; j < length; j++) {
			bytes [j] ^= PASSWORD_BYTES [j % PASSWORD_LENGTH];
		}
		return bytes;
	}

	/// <summary>
	/// Adds the increments with byte wraparound, then swaps the two bytes with three XORs; a pair
	/// that reaches past the end is left alone.
	/// </summary>
	private static void exchange(byte[] bytes, int index1, int index2, int increment1, int increment2){
		if (index1 >= bytes.Length || index2 >= bytes.Length) {
			return;
		}
		bytes[index1]+=(byte)increment1;
		bytes[index2]+=(byte)increment2;
		bytes[index1]^=bytes[index2];
		bytes[index2]=(byte)(bytes[index1]^bytes[index2]);
		bytes[index1]^=bytes[index2];
	}
}
