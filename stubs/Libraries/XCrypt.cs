// Stand-in for the XCrypt library. Decrypt hands the text back unchanged: the pattern file ships
// in plain text, and no decryption is written (DEVELOPERS.md, hidden strings).
namespace XCrypt
{
	public class XCryptEngine
	{
		public enum AlgorithmType
		{
			TripleDES
		}

		private AlgorithmType algorithm;
		private string key;

		public string Key
		{
			get{return key;}
			set{key = value;}
		}

		public void InitializeEngine(AlgorithmType algorithm)
		{
			this.algorithm = algorithm;
		}

		public string Decrypt(string text)
		{
			return text;
		}
	}
}
